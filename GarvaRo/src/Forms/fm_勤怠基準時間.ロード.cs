/*
 * Fills twenty fixed rows of input controls from the 勤怠基準時間マスタ table when the form loads, and asks
 * for confirmation before the back button leaves with unsaved edits. The load handler first sets
 * every no box to checked. It then runs one unparameterized SELECT, and the order of its results
 * decides which record lands in which slot. Each record's abbreviation, start and end hour and
 * minute, and use flag go into the controls numbered for that slot. When
 * Classes.Global.g_TreatKind is TIPTOP, every slot control and the register button are disabled
 * afterwards. Only then is _dirtyTracker_ built over pnl and marked clean, and btnCancel_Click
 * depends on that field being assigned because it reads IsDirty before closing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WinformsDirtyTracking;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 勤怠基準時間
    /// </summary>
    public partial class fm_勤怠基準時間 : fm_ベース用フォーム
    {
        #region ロードメッソド

        /// <summary>
        /// ロード時
        /// </summary>
        private void fm_勤怠基準時間_Load(object sender, EventArgs e)
        {
            //共通
            no01.Checked = true;
            // Together with no01 on the line above, this puts each of the twenty slots on its no
            // choice before any data is read. A slot with no matching row, or a row whose flag is
            // not True, therefore shows no.
            no02.Checked = true;
            no03.Checked = true;
            no04.Checked = true;
            no05.Checked = true;
            no06.Checked = true;
            no07.Checked = true;
            no08.Checked = true;
            no09.Checked = true;
            no10.Checked = true;
            no11.Checked = true;
            no12.Checked = true;
            no13.Checked = true;
            no14.Checked = true;
            no15.Checked = true;
            no16.Checked = true;
            no17.Checked = true;
            no18.Checked = true;
            no19.Checked = true;
            no20.Checked = true;

            // dt receives the query result. Its row order is the only link between a master record
            // and a screen slot, because the loop below picks the slot purely by row index.
            DataTable dt = new DataTable();
            // The ORDER BY pads one-character codes outside the A to J range with a leading zero
            // so that numeric codes sort by value. Codes 1, 2 and 10 become 01, 02 and 10, which
            // puts 2 before 10, where plain text order would give 1, 10, 2. Codes that fall
            // BETWEEN 'A' AND 'J' in string order keep their own text as the sort key. The NOLOCK
            // table hint lets the select read without waiting on locks held by other sessions.
            StringBuilder strSQL = new StringBuilder();
            // The statement has no parameters, so pList is handed to SelectSQL empty.
            List<System.Data.SqlClient.SqlParameter> pList =
                   new List<System.Data.SqlClient.SqlParameter>();

            //略称取得
            strSQL.Append(@"
SELECT 
        * 
    FROM 
        勤怠基準時間マスタ WITH(NOLOCK) 
    ORDER BY 
        CASE 
            WHEN 
                基準時間コード BETWEEN 'A' AND 'J' THEN 基準時間コード 
            WHEN 
                LEN(基準時間コード) = 1 THEN '0' + 基準時間コード 
            ELSE 
                基準時間コード END ASC 
                            ");

            // Classes.Utility.SelectSQL is given the query, the target table and the empty
            // parameter list. dt is read straight afterwards, so everything below depends on the
            // rows being in dt once this returns.
            Classes.Utility.SelectSQL(strSQL, dt, pList);

            // An empty master leaves the slots with their blank fields and the "no" defaults set
            // above; the TIPTOP lock-down and the _dirtyTracker_ setup below still run.

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // A chain of separate if tests maps each row index to one fixed slot: row 0 goes
                // to the 01 controls, row 1 to 02, and so on up to row 19 in the 20 controls. With
                // more than twenty rows the loop still visits every row, but indexes 20 and up
                // match no test and are not shown. With fewer rows the remaining slots keep their
                // defaults.
                if (i == 0)
                {
                    // DBNull.ToString() returns an empty string, so a null abbreviation leaves s01
                    // empty instead of throwing.
                    s01.Text = dt.Rows[i]["略称"].ToString();
                    // A null start time also reads as an empty string and skips the parse, leaving
                    // sh01 and sm01 untouched. Any non-empty text must be something DateTime.Parse
                    // accepts under the current culture, or a FormatException leaves the load
                    // handler at this point.
                    if (dt.Rows[i]["基準時間_開始"].ToString() != "")
                    {
                        // HH gives the two-digit 24-hour hour and mm the two-digit minute, both
                        // taken from the same text. For example, 17:05:00 yields 17 in sh01 and 05
                        // in sm01, and any date part in the value is dropped. The text is parsed
                        // separately for each of the two boxes.
                        sh01.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("HH");
                        sm01.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("mm");

                    }
                    // The end time follows the same rule as the start time but is checked on its
                    // own, so a row can fill the start boxes while leaving eh01 and em01
                    // untouched, or the reverse.
                    if (dt.Rows[i]["基準時間_終了"].ToString() != "")
                    {
                        eh01.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("HH"); ;
                        em01.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("mm");

                    }
                    // The flag is compared as text. A bool column converts to True or False, so
                    // only a stored true selects yes01, while False, null (empty text) or any
                    // other text falls through to no01.
                    if (dt.Rows[i]["使用_flg"].ToString() == "True")
                    {
                        yes01.Checked = true;
                    }
                    else
                    {
                        // no01 is already checked from the defaults at the top, so this branch
                        // only reasserts that state.
                        no01.Checked = true;
                    }
                }
                // From here each block repeats the row 0 logic for the next row index and the next
                // numbered set of s, sh, sm, eh, em, yes and no controls. A change to how one slot
                // is read has to be made in all twenty blocks to keep them alike.
                if (i == 1)
                {
                    // With codes 1, 2 and 10, the padded ordering above puts the code 2 row at
                    // index 1, so it is shown here. A new master code that sorts earlier moves
                    // every later row down one slot.
                    s02.Text = dt.Rows[i]["略称"].ToString();
                    if (dt.Rows[i]["基準時間_開始"].ToString() != "")
                    {
                        sh02.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("HH");
                        sm02.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["基準時間_終了"].ToString() != "")
                    {
                        eh02.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("HH"); ;
                        em02.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["使用_flg"].ToString() == "True")
                    {
                        yes02.Checked = true;
                    }
                    else
                    {
                        no02.Checked = true;
                    }
                }
                if (i == 2)
                {
                    s03.Text = dt.Rows[i]["略称"].ToString();
                    if (dt.Rows[i]["基準時間_開始"].ToString() != "")
                    {
                        sh03.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("HH");
                        sm03.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["基準時間_終了"].ToString() != "")
                    {
                        eh03.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("HH"); ;
                        em03.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["使用_flg"].ToString() == "True")
                    {
                        yes03.Checked = true;
                    }
                    else
                    {
                        no03.Checked = true;
                    }
                }
                if (i == 3)
                {
                    s04.Text = dt.Rows[i]["略称"].ToString();
                    if (dt.Rows[i]["基準時間_開始"].ToString() != "")
                    {
                        sh04.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("HH");
                        sm04.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["基準時間_終了"].ToString() != "")
                    {
                        eh04.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("HH"); ;
                        em04.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["使用_flg"].ToString() == "True")
                    {
                        yes04.Checked = true;
                    }
                    else
                    {
                        no04.Checked = true;
                    }
                }
                if (i == 4)
                {
                    s05.Text = dt.Rows[i]["略称"].ToString();
                    if (dt.Rows[i]["基準時間_開始"].ToString() != "")
                    {
                        sh05.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("HH");
                        sm05.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["基準時間_終了"].ToString() != "")
                    {
                        eh05.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("HH"); ;
                        em05.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["使用_flg"].ToString() == "True")
                    {
                        yes05.Checked = true;
                    }
                    else
                    {
                        no05.Checked = true;
                    }
                }
                if (i == 5)
                {
                    s06.Text = dt.Rows[i]["略称"].ToString();
                    if (dt.Rows[i]["基準時間_開始"].ToString() != "")
                    {
                        sh06.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("HH");
                        sm06.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["基準時間_終了"].ToString() != "")
                    {
                        eh06.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("HH");
                        em06.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["使用_flg"].ToString() == "True")
                    {
                        yes06.Checked = true;
                    }
                    else
                    {
                        no06.Checked = true;
                    }
                }
                if (i == 6)
                {
                    s07.Text = dt.Rows[i]["略称"].ToString();
                    if (dt.Rows[i]["基準時間_開始"].ToString() != "")
                    {
                        sh07.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("HH");
                        sm07.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["基準時間_終了"].ToString() != "")
                    {
                        eh07.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("HH");
                        em07.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["使用_flg"].ToString() == "True")
                    {
                        yes07.Checked = true;
                    }
                    else
                    {
                        no07.Checked = true;
                    }
                }
                if (i == 7)
                {
                    s08.Text = dt.Rows[i]["略称"].ToString();
                    if (dt.Rows[i]["基準時間_開始"].ToString() != "")
                    {
                        sh08.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("HH");
                        sm08.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["基準時間_終了"].ToString() != "")
                    {
                        eh08.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("HH");
                        em08.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["使用_flg"].ToString() == "True")
                    {
                        yes08.Checked = true;
                    }
                    else
                    {
                        no08.Checked = true;
                    }
                }
                if (i == 8)
                {
                    s09.Text = dt.Rows[i]["略称"].ToString();
                    if (dt.Rows[i]["基準時間_開始"].ToString() != "")
                    {
                        sh09.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("HH");
                        sm09.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["基準時間_終了"].ToString() != "")
                    {
                        eh09.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("HH");
                        em09.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["使用_flg"].ToString() == "True")
                    {
                        yes09.Checked = true;
                    }
                    else
                    {
                        no09.Checked = true;
                    }
                }
                if (i == 9)
                {
                    s10.Text = dt.Rows[i]["略称"].ToString();
                    if (dt.Rows[i]["基準時間_開始"].ToString() != "")
                    {
                        sh10.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("HH");
                        sm10.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["基準時間_終了"].ToString() != "")
                    {
                        eh10.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("HH");
                        em10.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["使用_flg"].ToString() == "True")
                    {
                        yes10.Checked = true;
                    }
                    else
                    {
                        no10.Checked = true;
                    }
                }
                if (i == 10)
                {
                    s11.Text = dt.Rows[i]["略称"].ToString();
                    if (dt.Rows[i]["基準時間_開始"].ToString() != "")
                    {
                        sh11.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("HH");
                        sm11.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["基準時間_終了"].ToString() != "")
                    {
                        eh11.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("HH");
                        em11.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["使用_flg"].ToString() == "True")
                    {
                        yes11.Checked = true;
                    }
                    else
                    {
                        no11.Checked = true;
                    }
                }
                if (i == 11)
                {
                    s12.Text = dt.Rows[i]["略称"].ToString();
                    if (dt.Rows[i]["基準時間_開始"].ToString() != "")
                    {
                        sh12.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("HH");
                        sm12.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["基準時間_終了"].ToString() != "")
                    {
                        eh12.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("HH");
                        em12.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["使用_flg"].ToString() == "True")
                    {
                        yes12.Checked = true;
                    }
                    else
                    {
                        no12.Checked = true;
                    }
                }
                if (i == 12)
                {
                    s13.Text = dt.Rows[i]["略称"].ToString();
                    if (dt.Rows[i]["基準時間_開始"].ToString() != "")
                    {
                        sh13.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("HH");
                        sm13.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["基準時間_終了"].ToString() != "")
                    {
                        eh13.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("HH");
                        em13.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["使用_flg"].ToString() == "True")
                    {
                        yes13.Checked = true;
                    }
                    else
                    {
                        no13.Checked = true;
                    }
                }
                if (i == 13)
                {
                    s14.Text = dt.Rows[i]["略称"].ToString();
                    if (dt.Rows[i]["基準時間_開始"].ToString() != "")
                    {
                        sh14.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("HH");
                        sm14.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["基準時間_終了"].ToString() != "")
                    {
                        eh14.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("HH");
                        em14.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["使用_flg"].ToString() == "True")
                    {
                        yes14.Checked = true;
                    }
                    else
                    {
                        no14.Checked = true;
                    }
                }

                // Row index 14 fills the 15 controls. The blocks are independent ifs, so for a
                // given row only the one whose index matches i runs.
                if (i == 14)
                {
                    s15.Text = dt.Rows[i]["略称"].ToString();
                    if (dt.Rows[i]["基準時間_開始"].ToString() != "")
                    {
                        sh15.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("HH");
                        sm15.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["基準時間_終了"].ToString() != "")
                    {
                        eh15.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("HH");
                        em15.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["使用_flg"].ToString() == "True")
                    {
                        yes15.Checked = true;
                    }
                    else
                    {
                        no15.Checked = true;
                    }
                }
                if (i == 15)
                {
                    s16.Text = dt.Rows[i]["略称"].ToString();
                    if (dt.Rows[i]["基準時間_開始"].ToString() != "")
                    {
                        sh16.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("HH");
                        sm16.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["基準時間_終了"].ToString() != "")
                    {
                        eh16.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("HH");
                        em16.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["使用_flg"].ToString() == "True")
                    {
                        yes16.Checked = true;
                    }
                    else
                    {
                        no16.Checked = true;
                    }
                }
                if (i == 16)
                {
                    s17.Text = dt.Rows[i]["略称"].ToString();
                    if (dt.Rows[i]["基準時間_開始"].ToString() != "")
                    {
                        sh17.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("HH");
                        sm17.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["基準時間_終了"].ToString() != "")
                    {
                        eh17.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("HH");
                        em17.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["使用_flg"].ToString() == "True")
                    {
                        yes17.Checked = true;
                    }
                    else
                    {
                        no17.Checked = true;
                    }
                }
                if (i == 17)
                {
                    s18.Text = dt.Rows[i]["略称"].ToString();
                    if (dt.Rows[i]["基準時間_開始"].ToString() != "")
                    {
                        sh18.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("HH");
                        sm18.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["基準時間_終了"].ToString() != "")
                    {
                        eh18.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("HH");
                        em18.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["使用_flg"].ToString() == "True")
                    {
                        yes18.Checked = true;
                    }
                    else
                    {
                        no18.Checked = true;
                    }
                }
                if (i == 18)
                {
                    s19.Text = dt.Rows[i]["略称"].ToString();
                    if (dt.Rows[i]["基準時間_開始"].ToString() != "")
                    {
                        sh19.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("HH");
                        sm19.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["基準時間_終了"].ToString() != "")
                    {
                        eh19.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("HH");
                        em19.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["使用_flg"].ToString() == "True")
                    {
                        yes19.Checked = true;
                    }
                    else
                    {
                        no19.Checked = true;
                    }
                }
                // Row index 19 is the last index with controls; this block fills slot 20, the
                // final slot on the form.
                if (i == 19)
                {
                    s20.Text = dt.Rows[i]["略称"].ToString();
                    if (dt.Rows[i]["基準時間_開始"].ToString() != "")
                    {
                        sh20.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("HH");
                        sm20.Text = DateTime.Parse(dt.Rows[i]["基準時間_開始"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["基準時間_終了"].ToString() != "")
                    {
                        eh20.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("HH");
                        em20.Text = DateTime.Parse(dt.Rows[i]["基準時間_終了"].ToString()).ToString("mm");

                    }
                    if (dt.Rows[i]["使用_flg"].ToString() == "True")
                    {
                        yes20.Checked = true;
                    }
                    else
                    {
                        // After the loop ends, each slot either holds a row's values or still has
                        // the blank fields and the no default set before the query.
                        no20.Checked = true;
                    }
                }
            }

            //TipTop
            if (Classes.Global.g_TreatKind == "TIPTOP")
            {
                // The TIPTOP check is an exact, case-sensitive string comparison against
                // Classes.Global.g_TreatKind. It runs after the rows are copied, so in that mode
                // the loaded values stay visible but cannot be edited. Disabling btnRegist removes
                // the register button's use on this screen.
                btnRegist.Enabled = false;
                // The abbreviation boxes for all twenty slots are disabled first.
                s01.Enabled = false;
                s02.Enabled = false;
                s03.Enabled = false;
                s04.Enabled = false;
                s05.Enabled = false;
                s06.Enabled = false;
                s07.Enabled = false;
                s08.Enabled = false;
                s09.Enabled = false;
                s10.Enabled = false;
                s11.Enabled = false;
                s12.Enabled = false;
                s13.Enabled = false;
                s14.Enabled = false;
                s15.Enabled = false;
                s16.Enabled = false;
                s17.Enabled = false;
                s18.Enabled = false;
                s19.Enabled = false;
                s20.Enabled = false;
                // The time boxes are disabled in four runs of twenty: start hour, start minute,
                // end hour and end minute. Each run must cover 01 to 20, or a slot would stay
                // editable in this mode.
                sh01.Enabled = false;
                sh02.Enabled = false;
                sh03.Enabled = false;
                sh04.Enabled = false;
                sh05.Enabled = false;
                sh06.Enabled = false;
                sh07.Enabled = false;
                sh08.Enabled = false;
                sh09.Enabled = false;
                sh10.Enabled = false;
                sh11.Enabled = false;
                sh12.Enabled = false;
                sh13.Enabled = false;
                sh14.Enabled = false;
                sh15.Enabled = false;
                sh16.Enabled = false;
                sh17.Enabled = false;
                sh18.Enabled = false;
                sh19.Enabled = false;
                sh20.Enabled = false;
                sm01.Enabled = false;
                sm02.Enabled = false;
                sm03.Enabled = false;
                sm04.Enabled = false;
                sm05.Enabled = false;
                sm06.Enabled = false;
                sm07.Enabled = false;
                sm08.Enabled = false;
                sm09.Enabled = false;
                sm10.Enabled = false;
                sm11.Enabled = false;
                sm12.Enabled = false;
                sm13.Enabled = false;
                sm14.Enabled = false;
                sm15.Enabled = false;
                sm16.Enabled = false;
                sm17.Enabled = false;
                sm18.Enabled = false;
                sm19.Enabled = false;
                sm20.Enabled = false;
                eh01.Enabled = false;
                eh02.Enabled = false;
                eh03.Enabled = false;
                eh04.Enabled = false;
                eh05.Enabled = false;
                eh06.Enabled = false;
                eh07.Enabled = false;
                eh08.Enabled = false;
                eh09.Enabled = false;
                eh10.Enabled = false;
                eh11.Enabled = false;
                eh12.Enabled = false;
                eh13.Enabled = false;
                eh14.Enabled = false;
                eh15.Enabled = false;
                eh16.Enabled = false;
                eh17.Enabled = false;
                eh18.Enabled = false;
                eh19.Enabled = false;
                eh20.Enabled = false;
                em01.Enabled = false;
                em02.Enabled = false;
                em03.Enabled = false;
                em04.Enabled = false;
                em05.Enabled = false;
                em06.Enabled = false;
                em07.Enabled = false;
                em08.Enabled = false;
                em09.Enabled = false;
                em10.Enabled = false;
                em11.Enabled = false;
                em12.Enabled = false;
                em13.Enabled = false;
                em14.Enabled = false;
                em15.Enabled = false;
                em16.Enabled = false;
                em17.Enabled = false;
                em18.Enabled = false;
                em19.Enabled = false;
                em20.Enabled = false;
                // Both the yes and the no boxes are disabled, so the use flag loaded above cannot
                // be switched in this mode.
                yes01.Enabled = false;
                yes02.Enabled = false;
                yes03.Enabled = false;
                yes04.Enabled = false;
                yes05.Enabled = false;
                yes06.Enabled = false;
                yes07.Enabled = false;
                yes08.Enabled = false;
                yes09.Enabled = false;
                yes10.Enabled = false;
                yes11.Enabled = false;
                yes12.Enabled = false;
                yes13.Enabled = false;
                yes14.Enabled = false;
                yes15.Enabled = false;
                yes16.Enabled = false;
                yes17.Enabled = false;
                yes18.Enabled = false;
                yes19.Enabled = false;
                yes20.Enabled = false;
                no01.Enabled = false;
                no02.Enabled = false;
                no03.Enabled = false;
                no04.Enabled = false;
                no05.Enabled = false;
                no06.Enabled = false;
                no07.Enabled = false;
                no08.Enabled = false;
                no09.Enabled = false;
                no10.Enabled = false;
                no11.Enabled = false;
                no12.Enabled = false;
                no13.Enabled = false;
                no14.Enabled = false;
                no15.Enabled = false;
                no16.Enabled = false;
                no17.Enabled = false;
                no18.Enabled = false;
                no19.Enabled = false;
                // no20 is the last of the 140 slot controls disabled here: seven kinds of control
                // for each of the twenty slots.
                no20.Enabled = false;
            }

            // btnCancel_Click reads this field, so the back button depends on the load handler
            // having reached this point.
            _dirtyTracker_ = new SlightlyMoreSophisticatedDirtyTracker(pnl);
            // MarkAsClean is called after everything above has set the controls, which makes the
            // loaded values the state that IsDirty is measured against later.
            _dirtyTracker_.MarkAsClean();
        }

        #endregion

        #region ボタンメッソド

        /// <summary>
        /// 戻るボタン
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // When nothing has changed since MarkAsClean, the prompt is skipped and the form
            // closes directly.
            if (_dirtyTracker_.IsDirty)
            {
                // The Yes/No prompt says the screen has unregistered changes and asks whether to
                // leave without registering. MessageBoxDefaultButton.Button2 makes No the default,
                // so pressing Enter keeps the form open.
                DialogResult ret =
                    MessageBox.Show(
                        "画面情報が変更されていますが未登録です。" + "\r\n" + "登録せずに終了してよろしいですか？",
                        "勤怠基準時間",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Asterisk,
                        MessageBoxDefaultButton.Button2);

                // Any answer other than Yes keeps the form open with the edits still in place.
                if (ret != DialogResult.Yes)
                {
                    // If the button carries a DialogResult of its own, WinForms has already copied
                    // it to the form before Click is raised, and a modal form would close after
                    // this handler. Resetting the form's DialogResult to None cancels that close.
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            // Reached when nothing changed or the user chose Yes; any unregistered edits are
            // dropped with the form.
            Close();
        }

        #endregion
    }
}
