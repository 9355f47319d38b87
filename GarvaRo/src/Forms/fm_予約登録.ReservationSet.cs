/*
 * Restores a reservation entry screen from a snapshot row kept per machine, and builds the hour
 * list that the hour combo boxes match against. ReservationSet reads the 予約登録_画面情報 row whose PC名
 * equals Environment.MachineName. It copies each column into combo boxes, radio buttons, labels
 * and the form's p_ fields, where p_StaffList entries 0 to 5 hold the main slot and five sub
 * slots. It resolves stored codes to names with further queries, runs RsvRegCheck_DataSet, and
 * then deletes the row. SetTimeList returns 24 hour strings that start five hours before the
 * opening time and carry a "翌 " or "前 " prefix where they cross midnight; these are the prefixes
 * that ReservationSet strips when it compares a stored hour.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GarvaRo.Classes;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;

namespace GarvaRo.Forms
{
    public partial class fm_予約登録 : fm_ベース用フォーム
    {
        // 指定した日時をセットする関数
        #region 指定した日時をセットする関数
        /// <summary>
        /// 指定した日時をセットする関数
        /// </summary>
        private void ReservationSet()
        {
            // sb, prm and dtb are replaced with new objects before each later query, so one
            // query's text, parameters or rows never carry into the next. dtb2 keeps the snapshot
            // row for the whole method.
            StringBuilder sb = new StringBuilder();
            DataTable dtb = new DataTable();
            DataTable dtb2 = new DataTable();
            List<SqlParameter> prm = new List<SqlParameter>();

            #region 予約登録の画面情報テーブルから、該当する画面情報を取得する
            // The snapshot is keyed by machine name, so each workstation restores only the screen
            // it saved. WITH(NOLOCK) reads the table without taking shared locks.
            sb.Append(" SELECT * FROM [予約登録_画面情報] WITH(NOLOCK) WHERE PC名 = @PC名 ");
            prm.Add(Utility.SqlParameterCreate(new SqlParameter("PC名", SqlDbType.VarChar), Environment.MachineName, 0, 0));
            Utility.SelectSQL(sb, dtb2, prm);
            // With no row the form is left untouched and no DELETE runs. When several rows exist
            // only Rows[0] is read below, but the closing DELETE removes every row for this
            // machine.
            if (dtb2.Rows.Count == 0)
                return;
            #endregion

            #region 戻ってきた情報を追加していく
            #region 付箋色
            // Any colour text other than the seven listed, including an empty one, leaves
            // FusenColor and the post-it image as they were.
            switch (dtb2.Rows[0]["付箋_色"].ToString())
            {
                case "白":
                    this.FusenColor = Global.enumFusenColor.白色;
                    picPostit.Image = Properties.Resources.付箋_白;
                    break;
                case "赤":
                    this.FusenColor = Global.enumFusenColor.赤色;
                    picPostit.Image = Properties.Resources.付箋_赤;
                    break;
                case "橙":
                    this.FusenColor = Global.enumFusenColor.橙色;
                    picPostit.Image = Properties.Resources.付箋_橙;
                    break;
                case "黄":
                    this.FusenColor = Global.enumFusenColor.黄色;
                    picPostit.Image = Properties.Resources.付箋_黄;
                    break;
                case "緑":
                    this.FusenColor = Global.enumFusenColor.緑色;
                    picPostit.Image = Properties.Resources.付箋_緑;
                    break;
                case "青":
                    this.FusenColor = Global.enumFusenColor.青色;
                    picPostit.Image = Properties.Resources.付箋_青;
                    break;
                case "紫":
                    this.FusenColor = Global.enumFusenColor.紫色;
                    picPostit.Image = Properties.Resources.付箋_紫;
                    break;
                case "":
                default:
                    break;
            }
            #endregion
            #region 付箋内容
            // The text is only kept in the field; no control is filled from it here.
            p_FusenText = dtb2.Rows[0]["付箋_内容"].ToString();
            #endregion
            #region 来店動機

            #region 来店動機コード変数に保存
            p_ComingCode = dtb2.Rows[0]["来店動機コード"].ToString();
            #endregion
            #region 来店動機コンボボックスの中に、登録(保存したコード)を選択
            // An empty code skips the search. A code that matches no item Id also leaves the
            // selection unchanged. The cast expects every item to be a ComboBoxItem2 and throws
            // InvalidCastException for any other item type.
            if (p_ComingCode != "")
            {
                for (int i = 0; i < cmbComingIncentive.Items.Count; i++)
                {
                    ComboBoxItem2 cbi = (ComboBoxItem2)cmbComingIncentive.Items[i];
                    if (cbi.Id == p_ComingCode)
                    {
                        cmbComingIncentive.SelectedIndex = i;
                        break;
                    }
                }
            }
            #endregion

            #endregion
            #region 受付者コード
            p_ReceptionCode = dtb2.Rows[0]["受付者コード"].ToString();
            // p_ReceptionCode always takes the stored code. The name label is set only when that
            // code is non-empty and found in 従業者マスタ; otherwise lblReceptionName keeps its current
            // text.
            if (p_ReceptionCode != "")
            {
                sb = new StringBuilder();
                prm = new List<SqlParameter>();
                dtb = new DataTable();

                sb.Append(" select 呼名 from 従業者マスタ WITH(NOLOCK) where 従業者コード = @従業者コード ");
                prm.Add(Utility.SqlParameterCreate(new SqlParameter("従業者コード", SqlDbType.VarChar), p_ReceptionCode, 0, 0));
                Utility.SelectSQL(sb, dtb, prm);
                if (dtb.Rows.Count > 0)
                    this.lblReceptionName.Text = dtb.Rows[0]["呼名"].ToString();
            }
            #endregion
            #region 早割
            // Only "1" and "0" check a radio. Any other value leaves both early-discount radios
            // unchanged.
            switch (dtb2.Rows[0]["早割"].ToString())
            {
                case "1":
                    rdoEarlyDiscountYes.Checked = true;
                    break;
                case "0":
                    rdoEarlyDiscountNo.Checked = true;
                    break;
                default:
                    break;
            }
            #endregion
            #region お直し
            // Stored "1" turns the repair button red and bold. "0" does not reset it, so a button
            // already highlighted stays highlighted.
            switch (dtb2.Rows[0]["お直し"].ToString())
            {
                case "1":
                    btnRepair.ForeColor = Color.Red;
                    btnRepair.Font = new Font("Meiryo UI", 9, FontStyle.Bold);
                    break;
                case "0":
                    break;
                default:
                    break;
            }
            #endregion

            #region 予約日
            // The date is only kept as text in p_RsvDate; no date control is set from it here.
            p_RsvDate = dtb2.Rows[0]["予約日"].ToString();
            #endregion
            #region 主_予約時間
            // 時
            for (int i = 0; i < cmbRsvHourMain.Items.Count; i++)
            {
                // Items may carry the "翌 " or "前 " prefix from SetTimeList, while the stored hour
                // is bare. Stripping both prefixes lets item "翌 1" match a stored "1". In a list
                // built by SetTimeList each hour from 0 to 23 appears once, so the first match is
                // the only one. If nothing matches, the current selection stays.
                if (cmbRsvHourMain.Items[i].ToString().Replace("翌 ", "").Replace("前 ", "") == dtb2.Rows[0]["主_予約時間_時"].ToString())
                {
                    cmbRsvHourMain.SelectedIndex = i;
                    break;
                }
            }
            // 分
            cmbRsvMinuteMain.Text = dtb2.Rows[0]["主_予約時間_分"].ToString();
            #endregion
            #region 主_予約技術コード
            // MenuCode is cleared before it is filled, so codes from an earlier load do not pile
            // up. The text is split on ',' and empty pieces are dropped, so "A01,B02," yields A01
            // and B02.
            p_StaffList[0].MenuCode.Clear();
            string[] mainmenu = dtb2.Rows[0]["主_予約技術コード"].ToString().Split(',');
            foreach (string s in mainmenu)
            {
                if (s != "")
                    p_StaffList[0].MenuCode.Add(s);
            }

            // Each code is looked up with its own query. A code with no row stays in MenuCode but
            // adds nothing to MenuName, so the two lists can differ in length and their indexes
            // may not line up.
            StringBuilder sData = new StringBuilder();
            p_StaffList[0].MenuName.Clear();
            for (int p = 0; p < p_StaffList[0].MenuCode.Count; p++)
            {
                sb = new StringBuilder();
                sb.Append(" SELECT 技術商品名 FROM 予約技術商品マスタ WITH(NOLOCK) WHERE 技術商品コード = @技術商品コード ");
                prm = new List<SqlParameter>();
                prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術商品コード", SqlDbType.VarChar), p_StaffList[0].MenuCode[p], 0, 0));

                dtb = new DataTable();
                Utility.SelectSQL(sb, dtb, prm);
                if (dtb.Rows.Count > 0)
                {
                    p_StaffList[0].MenuName.Add(dtb.Rows[0]["技術商品名"].ToString());
                    sData.Append(dtb.Rows[0]["技術商品名"].ToString() + ",");
                }
            }
            // Each name was appended with a trailing comma, so the last character is removed;
            // "Cut,Color," becomes "Cut,Color". When no name was found, lblMenuMainName keeps its
            // previous text.
            if (sData.Length != 0)
                if (sData.ToString().Length == 0)
                {
                    this.lblMenuMainName.Text = sData.ToString();
                }
                else
                {
                    this.lblMenuMainName.Text = sData.ToString().Remove(sData.Length - 1, 1);
                }
            #endregion
            #region 主_分数
            // The minutes are copied as text, with no check that they are numeric.
            txtTimeMain.Text = dtb2.Rows[0]["主_分数"].ToString();
            #endregion
            #region 施術明細

            #region 施術明細_コード
            // These detail lists are rebuilt from the snapshot on every call by clearing them
            // first, in the same way as the main menu codes.
            p_MenuDetailCode.Clear();
            string[] menu = dtb2.Rows[0]["施術明細_コード"].ToString().Split(',');
            foreach (string s in menu)
            {
                if (s != "")
                    p_MenuDetailCode.Add(s);
            }
            #endregion
            #region 施術明細_名称
            p_MenuDetailName.Clear();
            sData = new StringBuilder();
            for (int p = 0; p < p_MenuDetailCode.Count; p++)
            {
                sb = new StringBuilder();
                // Detail names come from 技術商品マスタ, not from the 予約技術商品マスタ used for the staff menus,
                // and this query carries no NOLOCK hint.
                sb.Append("select 技術商品名 from 技術商品マスタ where 技術商品コード = @技術商品コード");
                prm = new List<SqlParameter>();
                prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術商品コード", SqlDbType.VarChar), p_MenuDetailCode[p], 0, 0));

                dtb = new DataTable();
                Utility.SelectSQL(sb, dtb, prm);
                if (dtb.Rows.Count > 0)
                {
                    p_MenuDetailName.Add(dtb.Rows[0]["技術商品名"].ToString());
                    sData.Append(dtb.Rows[0]["技術商品名"].ToString() + ",");
                }
            }
            // Unlike the main menu label, an empty result here clears lblMenuDetailName instead of
            // leaving its old text.
            if (sData.Length == 0)
            {
                this.lblMenuDetailName.Text = sData.ToString();
            }
            else
            {
                this.lblMenuDetailName.Text = sData.ToString().Remove(sData.Length - 1, 1);
            }
            #endregion
            #region 施術明細_行No
            p_MenuDetailNum.Clear();

            // Empty pieces are not filtered here, so an empty column splits into a single ""
            // element and p_MenuDetailNum gets one entry even when there are no codes. The two
            // set-code lists below behave the same way. Count, unit price and amount skip empty
            // pieces, so these parallel lists can end up with different lengths.
            string[] num = dtb2.Rows[0]["施術明細_行No"].ToString().Split(',');
            foreach (string s in num)
            {
                p_MenuDetailNum.Add(s);
            }
            #endregion
            #region 施術明細_数量
            p_MenuDetailCount.Clear();

            // int.Parse throws FormatException or OverflowException on bad text. Such an exception
            // leaves the method before the DELETE at the end, so the snapshot row stays in the
            // table.
            string[] count = dtb2.Rows[0]["施術明細_数量"].ToString().Split(',');
            foreach (string s in count)
            {
                if (s != "")
                    p_MenuDetailCount.Add(int.Parse(s));
            }
            #endregion
            #region 施術明細_単価
            p_MenuDetailUnitPrice.Clear();

            // Each piece is parsed with the current culture. Because the column is split on ','
            // first, a single piece never contains that character.
            string[] up = dtb2.Rows[0]["施術明細_単価"].ToString().Split(',');
            foreach (string s in up)
            {
                if (s != "")
                    p_MenuDetailUnitPrice.Add(decimal.Parse(s));
            }
            #endregion
            #region 施術明細_セットコード
            p_MenuDetailSetCode.Clear();
            string[] setcode = dtb2.Rows[0]["施術明細_セットコード"].ToString().Split(',');
            foreach (string s in setcode)
            {
                p_MenuDetailSetCode.Add(s);
            }
            #endregion
            #region 施術明細_セットコード番号
            p_MenuDetailSetNum.Clear();
            string[] setnum = dtb2.Rows[0]["施術明細_セットコード番号"].ToString().Split(',');
            foreach (string s in setnum)
            {
                p_MenuDetailSetNum.Add(s);
            }
            #endregion
            #region 施術明細_金額
            p_MenuDetailPrice.Clear();
            // NumberStyles.Currency also accepts the current culture's currency symbol and
            // parentheses for negative values, so "(500)" parses to -500.
            string[] price = dtb2.Rows[0]["施術明細_金額"].ToString().Split(',');
            foreach (string s in price)
            {
                if (s != "")
                    p_MenuDetailPrice.Add(decimal.Parse(s, NumberStyles.Currency));
            }
            #endregion

            #endregion
            #region 予約有無
            // Stored "0" checks the Yes radio and "1" checks the No radio. Any other value leaves
            // both radios unchanged.
            switch (dtb2.Rows[0]["予約有無"].ToString())
            {
                case "0":
                    rdoReservationYes.Checked = true;
                    break;
                case "1":
                    rdoReservationNo.Checked = true;
                    break;
                default:
                    break;
            }
            #endregion
            #region 指名有無
            // Uses the same 0-to-Yes mapping as the reservation radios above.
            switch (dtb2.Rows[0]["指名有無"].ToString())
            {
                case "0":
                    rdoDesignationYes.Checked = true;
                    break;
                case "1":
                    rdoDesignationNo.Checked = true;
                    break;
                default:
                    break;
            }
            #endregion

            #region 主_男女希望
            // "0" checks the woman radio and "1" the man radio; each sub slot below uses the same
            // mapping.
            switch (dtb2.Rows[0]["主_男女希望"].ToString())
            {
                case "0":
                    this.rdoGenderWomanMain.Checked = true;
                    break;
                case "1":
                    this.rdoGenderManMain.Checked = true;
                    break;
                default:
                    break;
            }
            #endregion

            #region 主_担当者コード
            // Index 0 is the main slot and indexes 1 to 5 are the sub slots, so p_StaffList must
            // hold at least six entries or this block and the sub blocks throw. The name returned
            // by StaffSearch is written to the label and copied back into the list, so the two
            // always agree.
            p_StaffList[0].Code = dtb2.Rows[0]["主_担当者コード"].ToString();
            this.lblStaffMainNameR.Text = Global.StaffSearch(p_StaffList[0].Code, true);
            p_StaffList[0].Name = this.lblStaffMainNameR.Text;

            #endregion

            #region 主_椅子コード
            // The chair name follows the same pattern: the lookup result goes to the label and is
            // then copied into ChairName.
            p_StaffList[0].ChairCode = dtb2.Rows[0]["主_椅子コード"].ToString();
            this.lblChairMainName.Text = Global.SelectChairYobina(p_StaffList[0].ChairCode);
            p_StaffList[0].ChairName = this.lblChairMainName.Text;
            #endregion

            #region 主_家族情報
            // The check result is stored in the field and reused by all five sub slots, so the
            // family columns are read only when it returned true. Each label uses whatever
            // customer code txtCusCode holds at this point.
            p_ClmChk_予約登録_画面情報_家族情報 = Global.ColumnChk("予約登録_画面情報", "主_家族情報");
            if (p_ClmChk_予約登録_画面情報_家族情報)
            {
                p_StaffList[0].FamilyNo = dtb2.Rows[0]["主_家族情報"].ToString();
                label153.Text = Global.SelectDogNameBreed(this.txtCusCode.Text, p_StaffList[0].FamilyNo, 0);
            }
            #endregion

            #region サブ1_予約時間
            // 時
            for (int i = 0; i < cmbRsvHourSub1.Items.Count; i++)
            {
                // Same prefix stripping as the main hour, applied to the sub 1 combo.
                if (cmbRsvHourSub1.Items[i].ToString().Replace("翌 ", "").Replace("前 ", "") == dtb2.Rows[0]["サブ1_予約時間_時"].ToString())
                {
                    cmbRsvHourSub1.SelectedIndex = i;
                    break;
                }
            }
            // 分
            cmbRsvMinuteSub1.Text = dtb2.Rows[0]["サブ1_予約時間_分"].ToString();

            #endregion
            #region サブ1_予約技術コード
            // Unlike the main slot, every piece is sent to a lookup, including an empty one. The
            // names go only to the label; p_StaffList[1].MenuName is not rebuilt here.
            string[] sub1menu = dtb2.Rows[0]["サブ1_予約技術コード"].ToString().Split(',');
            p_StaffList[1].MenuCode.Clear();
            sData = new StringBuilder();
            foreach (string s in sub1menu)
            {
                if (s != "")
                    p_StaffList[1].MenuCode.Add(s);
                sb = new StringBuilder();
                dtb = new DataTable();
                prm = new List<SqlParameter>();

                sb.Append(" SELECT 技術商品名 FROM 予約技術商品マスタ WITH(NOLOCK) WHERE 技術商品コード = @技術商品コード ");
                prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術商品コード", SqlDbType.VarChar), s, 0, 0));
                Utility.SelectSQL(sb, dtb, prm);
                if (dtb.Rows.Count > 0)
                    sData.Append(dtb.Rows[0]["技術商品名"].ToString() + ",");
            }
            // The trailing comma is removed as for the main label, but an empty result clears the
            // label instead of keeping its old text.
            if (sData.ToString().Length == 0)
            {
                this.lblMenuSub1Name.Text = sData.ToString();
            }
            else
            {
                this.lblMenuSub1Name.Text = sData.ToString().Remove(sData.ToString().Length - 1, 1);
            }
            #endregion

            #region サブ1_分数
            txtTimeSub1.Text = dtb2.Rows[0]["サブ1_分数"].ToString();
            #endregion
            #region サブ1_男女希望
            switch (dtb2.Rows[0]["サブ1_男女希望"].ToString())
            {
                case "0":
                    this.rdoGenderWomanSub1.Checked = true;
                    break;
                case "1":
                    this.rdoGenderManSub1.Checked = true;
                    break;
                default:
                    break;
            }
            #endregion

            #region サブ1_担当者コード
            // The sub slot name is resolved the same way as the main slot, with StaffSearch, and
            // then copied into p_StaffList[1].
            p_StaffList[1].Code = dtb2.Rows[0]["サブ1_担当者コード"].ToString();
            this.lblStaffSub1NameR.Text = Global.StaffSearch(p_StaffList[1].Code, true);
            p_StaffList[1].Name = this.lblStaffSub1NameR.Text;

            #endregion

            #region サブ1_椅子コード
            p_StaffList[1].ChairCode = dtb2.Rows[0]["サブ1_椅子コード"].ToString();
            this.lblChairSub1Name.Text = Global.SelectChairYobina(p_StaffList[1].ChairCode);
            p_StaffList[1].ChairName = this.lblChairSub1Name.Text;

            #endregion

            #region サブ1_家族情報
            // Reuses the flag set in the main family block, so no new column check is made.
            if (p_ClmChk_予約登録_画面情報_家族情報)
            {
                p_StaffList[1].FamilyNo = dtb2.Rows[0]["サブ1_家族情報"].ToString();
                label97.Text = Global.SelectDogNameBreed(this.txtCusCode.Text, p_StaffList[1].FamilyNo, 0);
            }
            #endregion

            #region サブ2_予約時間
            // 時
            for (int i = 0; i < cmbRsvHourSub2.Items.Count; i++)
            {
                if (cmbRsvHourSub2.Items[i].ToString().Replace("翌 ", "").Replace("前 ", "") == dtb2.Rows[0]["サブ2_予約時間_時"].ToString())
                {
                    cmbRsvHourSub2.SelectedIndex = i;
                    break;
                }
            }
            #endregion
            #region サブ2_予約技術コード
            p_StaffList[2].MenuCode.Clear();
            // The sub 2 minute is set inside the menu block here; the blocks for subs 3 to 5 use
            // the same order. The hour and minute are separate combos, so this order has no effect
            // on the result.
            cmbRsvMinuteSub2.Text = dtb2.Rows[0]["サブ2_予約時間_分"].ToString();
            string[] sub2menu = dtb2.Rows[0]["サブ2_予約技術コード"].ToString().Split(',');
            sData = new StringBuilder();
            // The lookup and label building are the same as for sub 1: every piece is queried, and
            // only non-empty pieces enter MenuCode.
            foreach (string s in sub2menu)
            {
                if (s != "")
                    p_StaffList[2].MenuCode.Add(s);
                sb = new StringBuilder();
                sb.Append(" select 技術商品名 from 予約技術商品マスタ WITH(NOLOCK) where 技術商品コード = @技術商品コード ");
                dtb = new DataTable();
                prm = new List<SqlParameter>();
                prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術商品コード", SqlDbType.VarChar), s, 0, 0));
                Utility.SelectSQL(sb, dtb, prm);
                if (dtb.Rows.Count > 0)
                    sData.Append(dtb.Rows[0]["技術商品名"].ToString() + ",");
            }
            if (sData.ToString().Length == 0)
            {
                this.lblMenuSub2Name.Text = sData.ToString();
            }
            else
            {
                this.lblMenuSub2Name.Text = sData.ToString().Remove(sData.ToString().Length - 1, 1);
            }
            #endregion
            #region サブ2_分数
            txtTimeSub2.Text = dtb2.Rows[0]["サブ2_分数"].ToString();
            #endregion
            #region サブ2_男女希望
            switch (dtb2.Rows[0]["サブ2_男女希望"].ToString())
            {
                case "0":
                    this.rdoGenderWomanSub2.Checked = true;
                    break;
                case "1":
                    this.rdoGenderManSub2.Checked = true;
                    break;
                default:
                    break;
            }
            #endregion

            #region サブ2_担当者コード
            // Index 2 holds sub 2, so the code, the resolved name and the label stay paired for
            // this slot.
            p_StaffList[2].Code = dtb2.Rows[0]["サブ2_担当者コード"].ToString();
            this.lblStaffSub2NameR.Text = Global.StaffSearch(p_StaffList[2].Code, true);
            p_StaffList[2].Name = this.lblStaffSub2NameR.Text;
            #endregion

            #region サブ2_椅子コード
            p_StaffList[2].ChairCode = dtb2.Rows[0]["サブ2_椅子コード"].ToString();
            this.lblChairSub2Name.Text = Global.SelectChairYobina(p_StaffList[2].ChairCode);
            p_StaffList[2].ChairName = this.lblChairSub2Name.Text;
            #endregion

            #region サブ2_家族情報
            if (p_ClmChk_予約登録_画面情報_家族情報)
            {
                p_StaffList[2].FamilyNo = dtb2.Rows[0]["サブ2_家族情報"].ToString();
                label5.Text = Global.SelectDogNameBreed(this.txtCusCode.Text, p_StaffList[2].FamilyNo, 0);
            }
            #endregion

            #region サブ3_予約時間
            // 時
            for (int i = 0; i < cmbRsvHourSub3.Items.Count; i++)
            {
                // Same prefix stripping as for the other hour combos; if no item matches, the sub
                // 3 hour selection is left unchanged.
                if (cmbRsvHourSub3.Items[i].ToString().Replace("翌 ", "").Replace("前 ", "") == dtb2.Rows[0]["サブ3_予約時間_時"].ToString())
                {
                    cmbRsvHourSub3.SelectedIndex = i;
                    break;
                }
            }
            #endregion
            #region サブ3_予約技術コード
            p_StaffList[3].MenuCode.Clear();
            cmbRsvMinuteSub3.Text = dtb2.Rows[0]["サブ3_予約時間_分"].ToString();
            string[] sub3menu = dtb2.Rows[0]["サブ3_予約技術コード"].ToString().Split(',');
            sData = new StringBuilder();
            // Builds the sub 3 label the same way as sub 1, so names of codes not found in
            // 予約技術商品マスタ are simply left out.
            foreach (string s in sub3menu)
            {
                if (s != "")
                    p_StaffList[3].MenuCode.Add(s);
                sb = new StringBuilder();
                sb.Append(" select 技術商品名 from 予約技術商品マスタ WITH(NOLOCK) where 技術商品コード = @技術商品コード ");
                dtb = new DataTable();
                prm = new List<SqlParameter>();
                prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術商品コード", SqlDbType.VarChar), s, 0, 0));
                Utility.SelectSQL(sb, dtb, prm);
                if (dtb.Rows.Count > 0)
                    sData.Append(dtb.Rows[0]["技術商品名"].ToString() + ",");
            }
            if (sData.ToString().Length == 0)
            {
                this.lblMenuSub3Name.Text = sData.ToString();
            }
            else
            {
                this.lblMenuSub3Name.Text = sData.ToString().Remove(sData.ToString().Length - 1, 1);
            }
            #endregion

            #region サブ3_分数
            txtTimeSub3.Text = dtb2.Rows[0]["サブ3_分数"].ToString();
            #endregion
            #region サブ3_男女希望
            switch (dtb2.Rows[0]["サブ3_男女希望"].ToString())
            {
                case "0":
                    this.rdoGenderWomanSub3.Checked = true;
                    break;
                case "1":
                    this.rdoGenderManSub3.Checked = true;
                    break;
                default:
                    break;
            }
            #endregion

            #region サブ3_担当者コード
            // Index 3 holds sub 3; its name is resolved with StaffSearch and copied back into the
            // list.
            p_StaffList[3].Code = dtb2.Rows[0]["サブ3_担当者コード"].ToString();
            this.lblStaffSub3NameR.Text = Global.StaffSearch(p_StaffList[3].Code, true);
            p_StaffList[3].Name = this.lblStaffSub3NameR.Text;
            #endregion

            #region サブ3_椅子コード
            p_StaffList[3].ChairCode = dtb2.Rows[0]["サブ3_椅子コード"].ToString();
            this.lblChairSub3Name.Text = Global.SelectChairYobina(p_StaffList[3].ChairCode);
            p_StaffList[3].ChairName = this.lblChairSub3Name.Text;
            #endregion

            #region サブ3_家族情報
            // Reuses the flag from the main family block for the sub 3 family column.
            if (p_ClmChk_予約登録_画面情報_家族情報)
            {
                p_StaffList[3].FamilyNo = dtb2.Rows[0]["サブ3_家族情報"].ToString();
                label44.Text = Global.SelectDogNameBreed(this.txtCusCode.Text, p_StaffList[3].FamilyNo, 0);
            }
            #endregion

            #region サブ4_予約時間
            // 時
            for (int i = 0; i < cmbRsvHourSub4.Items.Count; i++)
            {
                if (cmbRsvHourSub4.Items[i].ToString().Replace("翌 ", "").Replace("前 ", "") == dtb2.Rows[0]["サブ4_予約時間_時"].ToString())
                {
                    cmbRsvHourSub4.SelectedIndex = i;
                    break;
                }
            }
            #endregion
            #region サブ4_予約技術コード
            p_StaffList[4].MenuCode.Clear();
            cmbRsvMinuteSub4.Text = dtb2.Rows[0]["サブ4_予約時間_分"].ToString();
            string[] sub4menu = dtb2.Rows[0]["サブ4_予約技術コード"].ToString().Split(',');
            sData = new StringBuilder();
            // Same lookup loop for sub 4; an empty column still runs one query for the single
            // empty piece.
            foreach (string s in sub4menu)
            {
                if (s != "")
                    p_StaffList[4].MenuCode.Add(s);
                sb = new StringBuilder();
                sb.Append(" select 技術商品名 from 予約技術商品マスタ WITH(NOLOCK) where 技術商品コード = @技術商品コード ");
                dtb = new DataTable();
                prm = new List<SqlParameter>();
                prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術商品コード", SqlDbType.VarChar), s, 0, 0));
                Utility.SelectSQL(sb, dtb, prm);
                if (dtb.Rows.Count > 0)
                    sData.Append(dtb.Rows[0]["技術商品名"].ToString() + ",");
            }
            if (sData.ToString().Length == 0)
            {
                this.lblMenuSub4Name.Text = sData.ToString();
            }
            else
            {
                this.lblMenuSub4Name.Text = sData.ToString().Remove(sData.ToString().Length - 1, 1);
            }
            #endregion

            #region サブ4_分数
            txtTimeSub4.Text = dtb2.Rows[0]["サブ4_分数"].ToString();
            #endregion
            #region サブ4_男女希望
            switch (dtb2.Rows[0]["サブ4_男女希望"].ToString())
            {
                case "0":
                    this.rdoGenderWomanSub4.Checked = true;
                    break;
                case "1":
                    this.rdoGenderManSub4.Checked = true;
                    break;
                default:
                    break;
            }
            #endregion

            #region サブ4_担当者コード
            // Index 4 holds sub 4, filled the same way as the other slots.
            p_StaffList[4].Code = dtb2.Rows[0]["サブ4_担当者コード"].ToString();
            this.lblStaffSub4NameR.Text = Global.StaffSearch(p_StaffList[4].Code, true);
            p_StaffList[4].Name = this.lblStaffSub4NameR.Text;
            #endregion

            #region サブ4_椅子コード
            p_StaffList[4].ChairCode = dtb2.Rows[0]["サブ4_椅子コード"].ToString();
            this.lblChairSub4Name.Text = Global.SelectChairYobina(p_StaffList[4].ChairCode);
            p_StaffList[4].ChairName = this.lblChairSub4Name.Text;
            #endregion

            #region サブ4_家族情報
            if (p_ClmChk_予約登録_画面情報_家族情報)
            {
                p_StaffList[4].FamilyNo = dtb2.Rows[0]["サブ4_家族情報"].ToString();
                label25.Text = Global.SelectDogNameBreed(this.txtCusCode.Text, p_StaffList[4].FamilyNo, 0);
            }
            #endregion

            #region サブ5_予約時間
            // 時
            for (int i = 0; i < cmbRsvHourSub5.Items.Count; i++)
            {
                if (cmbRsvHourSub5.Items[i].ToString().Replace("翌 ", "").Replace("前 ", "") == dtb2.Rows[0]["サブ5_予約時間_時"].ToString())
                {
                    cmbRsvHourSub5.SelectedIndex = i;
                    break;
                }
            }
            #endregion
            #region サブ5_予約技術コード
            p_StaffList[5].MenuCode.Clear();
            cmbRsvMinuteSub5.Text = dtb2.Rows[0]["サブ5_予約時間_分"].ToString();
            string[] sub5menu = dtb2.Rows[0]["サブ5_予約技術コード"].ToString().Split(',');
            sData = new StringBuilder();
            // Same lookup loop for sub 5, the last slot, at index 5.
            foreach (string s in sub5menu)
            {
                if (s != "")
                    p_StaffList[5].MenuCode.Add(s);
                sb = new StringBuilder();
                sb.Append(" select 技術商品名 from 予約技術商品マスタ WITH(NOLOCK) where 技術商品コード = @技術商品コード ");
                dtb = new DataTable();
                prm = new List<SqlParameter>();
                prm.Add(Utility.SqlParameterCreate(new SqlParameter("技術商品コード", SqlDbType.VarChar), s, 0, 0));
                Utility.SelectSQL(sb, dtb, prm);
                if (dtb.Rows.Count > 0)
                    sData.Append(dtb.Rows[0]["技術商品名"].ToString() + ",");
            }
            if (sData.ToString().Length == 0)
            {
                this.lblMenuSub5Name.Text = sData.ToString();
            }
            else
            {
                this.lblMenuSub5Name.Text = sData.ToString().Remove(sData.ToString().Length - 1, 1);
            }
            #endregion

            #region サブ5_分数
            txtTimeSub5.Text = dtb2.Rows[0]["サブ5_分数"].ToString();
            #endregion
            #region サブ5_男女希望
            switch (dtb2.Rows[0]["サブ5_男女希望"].ToString())
            {
                case "0":
                    this.rdoGenderWomanSub5.Checked = true;
                    break;
                case "1":
                    this.rdoGenderManSub5.Checked = true;
                    break;
                default:
                    break;
            }
            #endregion

            #region サブ5_担当者コード
            p_StaffList[5].Code = dtb2.Rows[0]["サブ5_担当者コード"].ToString();
            this.lblStaffSub5NameR.Text = Global.StaffSearch(p_StaffList[5].Code, true);
            p_StaffList[5].Name = this.lblStaffSub5NameR.Text;
            #endregion

            #region サブ5_椅子コード
            p_StaffList[5].ChairCode = dtb2.Rows[0]["サブ5_椅子コード"].ToString();
            this.lblChairSub5Name.Text = Global.SelectChairYobina(p_StaffList[5].ChairCode);
            p_StaffList[5].ChairName = this.lblChairSub5Name.Text;
            #endregion

            #region サブ5_家族情報
            // The last family label, for sub 5, is gated by the same stored flag.
            if (p_ClmChk_予約登録_画面情報_家族情報)
            {
                p_StaffList[5].FamilyNo = dtb2.Rows[0]["サブ5_家族情報"].ToString();
                label35.Text = Global.SelectDogNameBreed(this.txtCusCode.Text, p_StaffList[5].FamilyNo, 0);
            }
            #endregion

            // DogFontSize runs only when GetHensuData("90274") returns "1". It is placed after
            // every family label has been set.
            if (Global.GetHensuData("90274") == "1")
            {
                DogFontSize();
            }
            #region 来店
            // Stored "1" marks the arrival button and enables payment and arrival-time entry. The
            // bold font is 15.75 points when p_RsvScreenSize is true and 9 points otherwise. "0"
            // leaves these controls as they are instead of disabling them.
            switch (dtb2.Rows[0]["来店"].ToString())
            {
                case "1":
                    btnComing.ForeColor = Color.Red;
                    if (!p_RsvScreenSize)
                        btnComing.Font = new Font("Meiryo UI", 9, FontStyle.Bold);
                    else
                        btnComing.Font = new Font("Meiryo UI", 15.75f, FontStyle.Bold);
                    btnPayment.Enabled = true;                              // 会計ボタンをEnabledにする
                    cmbComingHour.Enabled = true;                           // 来店時間(時)を選択可能にする
                    cmbComingMinute.Enabled = true;                         // 来店時間(分)を選択可能にする
                    break;
                case "0":
                    break;
                default:
                    break;
            }
            #endregion
            #region 来店_時
            for (int i = 0; i < cmbComingHour.Items.Count; i++)
            {
                // The arrival hour is matched with the same prefix stripping, whatever the arrival
                // flag holds.
                if (cmbComingHour.Items[i].ToString().Replace("翌 ", "").Replace("前 ", "") == dtb2.Rows[0]["来店時間_時"].ToString())
                {
                    cmbComingHour.SelectedIndex = i;
                    break;
                }
            }
            #endregion
            #region 来店_分
            cmbComingMinute.Text = dtb2.Rows[0]["来店時間_分"].ToString();
            #endregion
            #region 新規既存
            // Only "0" checks rdoNew. "1" checks nothing, so whichever radio was already checked
            // stays checked.
            switch (dtb2.Rows[0]["新規既存"].ToString())
            {
                case "0":
                    rdoNew.Checked = true;
                    break;
                case "1":
                    break;
                default:
                    break;
            }
            #endregion
            #region 初来店日
            // Year, month and day go into their combos' Text separately, with no check that
            // together they form a valid date.
            this.cmbFirstComingYear.Text = dtb2.Rows[0]["初来店日_年"].ToString();
            this.cmbFirstComingMonth.Text = dtb2.Rows[0]["初来店日_月"].ToString();
            this.cmbFirstComingDay.Text = dtb2.Rows[0]["初来店日_日"].ToString();
            #endregion
            #region メモ情報
            txtMemo.Text = dtb2.Rows[0]["メモ"].ToString();
            #endregion
            #region コメント情報
            txtComment.Text = dtb2.Rows[0]["コメント"].ToString();
            #endregion

            #region 各項目チェック
            // Runs after every control and field above is filled, so it works on the restored
            // state.
            RsvRegCheck_DataSet();
            #endregion

            #region 変更チェック
            // Only raises the change flag, after RsvRegCheck_DataSet has run. Any other value
            // leaves RsvRegCheck_ChangeCheck as it is, so a true value set earlier is not cleared.
            if (dtb2.Rows[0]["変更FLG"].ToString() == "1")
            {
                this.RsvRegCheck_ChangeCheck = true;

            }
            #endregion

            #endregion

            #region 画面情報を削除
            // Deletes the snapshot once it has been applied, so a later call finds no row and
            // returns at the early exit.
            sb = new StringBuilder();
            prm = new List<SqlParameter>();
            sb.Append(" DELETE FROM [予約登録_画面情報] WHERE PC名 = @PC名 ");
            prm.Add(Utility.SqlParameterCreate(new SqlParameter("PC名", SqlDbType.VarChar), Environment.MachineName, 0, 0));
            Utility.UpdateSQL(sb, prm);
            #endregion
        }
        #endregion

        // 時間のリスト作成
        #region  時間のリスト作成
        /// <summary>
        /// 時間のリスト作成
        /// </summary>
        /// <returns></returns>
        private List<string> SetTimeList()
        {
            // Returns 24 hour labels starting five hours before the opening time. When the start
            // falls on the opening day, hours after midnight get "翌 ". When the start falls on the
            // previous day, the hours before midnight get "前 " and the rest are bare. Any
            // exception, such as an opening value that cannot be parsed, is logged and null is
            // returned, so callers must handle null.
            try
            {
                List<string> lst = new List<string>();
                // Doji becomes true once hour 23 has been added; every hour after that lies past
                // midnight.
                bool Doji = false;
                // Flg marks a start time that lies on the day before opening.
                bool Flg = false;
                string a;
                // The management value is an hour without minutes, so "10" becomes "10:00". An
                // empty value falls back to 9:00.
                string b = Global.getdata_managementTable("開店時間");
                if (b != "")
                {
                    b = b + ":00";
                }
                else
                {
                    b = "9:00";
                }
                DateTime dt = DateTime.Parse(b);
                // Subtracts five hours, so an opening of 10:00 gives a start of 05:00.
                dt = dt.AddHours(-5);
                a = dt.ToString("HH:mm");

                // When opening is between 0:00 and 4:00, the start five hours earlier falls on the
                // previous day, so it is marked "昨 "; its hour items get "前 ", the prefix that the
                // callers strip. For example, 3:00 starts at 前 22.
                if (b == "4:00" || b == "3:00" || b == "2:00" || b == "1:00" || b == "0:00")
                {
                    // t marks the start as the previous day. The marker is removed again before
                    // each parse in the loop, so only the time is parsed.
                    string t = "昨 ";
                    dt = DateTime.Parse(b);
                    dt = dt.AddHours(-5);
                    a = t + dt.ToString("HH:mm");
                    Flg = true;
                }

                // Example for opening at 10: steps i=0 to 18 give bare hours 5 to 23, with 23
                // added before Doji takes effect, and steps i=19 to 23 give 翌 0 to 翌 4. An opening
                // at 5:00 starts at 0:00 and yields 0 to 23 with no prefix.
                if (Flg == false)
                {
                    for (int i = 0; 24 > i; i++)
                    {
                        if (Doji == false)
                        {
                            dt = DateTime.Parse(a);
                            dt = dt.AddHours(i);
                            // This comparison relies on the current culture's short time format
                            // producing "23:00" for that hour.
                            if (dt.ToShortTimeString() == "23:00")
                            {
                                Doji = true;
                            }
                            lst.Add(dt.Hour.ToString());
                        }
                        else
                        {
                            dt = DateTime.Parse(a);
                            dt = dt.AddHours(i);
                            lst.Add("翌 " + dt.Hour.ToString());
                        }
                    }
                }
                else
                {
                    // Example for opening at 3:00: the start is 22:00, which gives 前 22 and 前 23,
                    // then bare hours 0 to 21. DateTime.Parse attaches today's date, and adding
                    // hours past midnight rolls into the next day, so Hour wraps back to 0.
                    for (int i = 0; 24 > i; i++)
                    {
                        if (Doji == false)
                        {
                            dt = DateTime.Parse(a.Replace("昨 ", ""));
                            dt = dt.AddHours(i);
                            if (dt.ToShortTimeString() == "23:00")
                            {
                                Doji = true;
                            }
                            // Only the hours up to and including 23 get "前 "; later hours are on
                            // the opening day and stay bare.
                            lst.Add("前 " + dt.Hour.ToString());
                        }
                        else
                        {
                            dt = DateTime.Parse(a.Replace("昨 ", ""));
                            dt = dt.AddHours(i);
                            lst.Add(dt.Hour.ToString());
                        }
                    }
                }

                return lst;
            }
            catch (Exception ex)
            {
                Classes.Utility.ErrLog(ex.ToString());
                return null;
            }
        }
        #endregion
    }
}
