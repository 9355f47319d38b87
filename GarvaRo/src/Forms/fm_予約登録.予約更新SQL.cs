/*
 * Builds, without running it, a parameterised UPDATE for one row of 予約テーブル. The row is found by
 * the current booking code p_RsvCode, and its key can be moved to strNewRsvCode. Values come from
 * the form's controls, its p_ fields, button colours that hold toggle states, and the six slots of
 * p_StaffList. The statement text and the parameter list go back to the caller through the two ref
 * arguments. The p_ClmChk flags switch optional column groups on, and each flag decides both the
 * SET text and its parameters, so the two must change together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;


namespace GarvaRo.Forms
{
	public partial class fm_予約登録 : Forms.fm_ベース用フォーム
	{

		/// <summary>
		/// Both ref outputs are replaced with new objects, so anything passed in is discarded. The
		/// caller can tell success only from the return value; on false the outputs may hold a
		/// partly built statement and list.
		/// </summary>
		private bool Update予約テーブル_SQL(string strNewRsvCode, ref StringBuilder strSQL, ref List<System.Data.SqlClient.SqlParameter> spc)
		{
			try
			{
				strSQL = new StringBuilder();
				spc = new List<System.Data.SqlClient.SqlParameter>();

				DataTable dt = new DataTable();
				StringBuilder strSQLwk = new StringBuilder();
				List<System.Data.SqlClient.SqlParameter> spcwk = new List<System.Data.SqlClient.SqlParameter>();
				DataTable dtRsv = new DataTable();
				// Reads the stored row under the old code before anything is built. Here p_RsvCode
				// is sent as VarChar, while the UPDATE's WHERE sends it as Char.
				spcwk.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("予約コード", System.Data.SqlDbType.VarChar), p_RsvCode, 0, 0));
				strSQLwk.Append(" SELECT * FROM 予約テーブル WITH(NOLOCK) WHERE 予約コード = @予約コード ");
				Classes.Utility.SelectSQL(strSQLwk, dtRsv, spcwk);

				// When the row exists, p_RsvCusID takes its stored 予約者ID, which is later written
				// back to 予約者ID, so that column keeps its value. When no row matches, p_RsvCusID
				// keeps whatever it held before the call. Only the first returned row is read.
				if (dtRsv.Rows.Count > 0) {
					p_RsvCusID = dtRsv.Rows[0]["予約者ID"].ToString();
				}

				// Each @ placeholder is the prefix Update予約テーブル_SQL_ plus the column name, and a
				// parameter with that exact name must be added below. グループ and WEB送信日 are set to
				// NULL and every 枠 column to 1 on each update, with no parameters. The fragment
				// ends with a comma so the next fragment can follow.
				strSQL.Append(@"
UPDATE
    予約テーブル
SET
    予約コード        = @Update予約テーブル_SQL_新予約コード,
    顧客コード        = @Update予約テーブル_SQL_顧客コード,
    顧客名            = @Update予約テーブル_SQL_顧客名,
    カナ名            = @Update予約テーブル_SQL_カナ名,
    電話番号          = @Update予約テーブル_SQL_電話番号,
    予約日            = @Update予約テーブル_SQL_予約日,
    来店時間          = @Update予約テーブル_SQL_来店時間,
    開始時間          = @Update予約テーブル_SQL_開始時間,
    新規区分          = @Update予約テーブル_SQL_新規区分,
    指名区分          = @Update予約テーブル_SQL_指名区分,
    予約区分          = @Update予約テーブル_SQL_予約区分,
    反響顧客コード    = @Update予約テーブル_SQL_反響顧客コード,
    来店動機          = @Update予約テーブル_SQL_来店動機,
    お直しFLG         = @Update予約テーブル_SQL_お直しFLG,
    メモ              = @Update予約テーブル_SQL_メモ,
    コメント          = @Update予約テーブル_SQL_コメント,
    グループ          = NULL,
    受付者コード      = @Update予約テーブル_SQL_受付者コード,
    紹介者コード      = @Update予約テーブル_SQL_紹介者コード,
    紹介者            = @Update予約テーブル_SQL_紹介者,
    仮売上_FLG        = @Update予約テーブル_SQL_仮売上_FLG,
    早予約FLG         = @Update予約テーブル_SQL_早予約FLG,
    誕生年            = @Update予約テーブル_SQL_誕生年,
    誕生月            = @Update予約テーブル_SQL_誕生月,
    誕生日            = @Update予約テーブル_SQL_誕生日,
    WEB送信日         = NULL,
    予約時間          = @Update予約テーブル_SQL_予約時間,
    予約時間_sub      = @Update予約テーブル_SQL_予約時間_sub,
    予約時間_sub2     = @Update予約テーブル_SQL_予約時間_sub2,
    予約時間_sub3     = @Update予約テーブル_SQL_予約時間_sub3,
    予約時間_sub4     = @Update予約テーブル_SQL_予約時間_sub4,
    予約時間_sub5     = @Update予約テーブル_SQL_予約時間_sub5,
    予約分数          = @Update予約テーブル_SQL_予約分数,
    予約分数_sub      = @Update予約テーブル_SQL_予約分数_sub,
    予約分数_sub2     = @Update予約テーブル_SQL_予約分数_sub2,
    予約分数_sub3     = @Update予約テーブル_SQL_予約分数_sub3,
    予約分数_sub4     = @Update予約テーブル_SQL_予約分数_sub4,
    予約分数_sub5     = @Update予約テーブル_SQL_予約分数_sub5,
    技術者コード      = @Update予約テーブル_SQL_技術者コード,
    技術者コード_sub  = @Update予約テーブル_SQL_技術者コード_sub,
    技術者コード_sub2 = @Update予約テーブル_SQL_技術者コード_sub2,
    技術者コード_sub3 = @Update予約テーブル_SQL_技術者コード_sub3,
    技術者コード_sub4 = @Update予約テーブル_SQL_技術者コード_sub4,
    技術者コード_sub5 = @Update予約テーブル_SQL_技術者コード_sub5,
    技術コード        = @Update予約テーブル_SQL_技術コード,
    技術コード_sub    = @Update予約テーブル_SQL_技術コード_sub,
    技術コード_sub2   = @Update予約テーブル_SQL_技術コード_sub2,
    技術コード_sub3   = @Update予約テーブル_SQL_技術コード_sub3,
    技術コード_sub4   = @Update予約テーブル_SQL_技術コード_sub4,
    技術コード_sub5   = @Update予約テーブル_SQL_技術コード_sub5,
    枠                = 1,
    枠1               = 1,
    枠2               = 1,
    枠3               = 1,
    枠4               = 1,
    枠5               = 1,
    男女指名          = @Update予約テーブル_SQL_男女指名,
    男女指名1         = @Update予約テーブル_SQL_男女指名1,
    男女指名2         = @Update予約テーブル_SQL_男女指名2,
    男女指名3         = @Update予約テーブル_SQL_男女指名3,
    男女指名4         = @Update予約テーブル_SQL_男女指名4,
    男女指名5         = @Update予約テーブル_SQL_男女指名5,
    椅子コード        = @Update予約テーブル_SQL_椅子コード,
    椅子コード_sub    = @Update予約テーブル_SQL_椅子コード_sub,
    椅子コード_sub2   = @Update予約テーブル_SQL_椅子コード_sub2,
    椅子コード_sub3   = @Update予約テーブル_SQL_椅子コード_sub3,
    椅子コード_sub4   = @Update予約テーブル_SQL_椅子コード_sub4,
    椅子コード_sub5   = @Update予約テーブル_SQL_椅子コード_sub5,
    予約施術          = @Update予約テーブル_SQL_予約施術,
    予約施術1         = @Update予約テーブル_SQL_予約施術1,
    予約施術2         = @Update予約テーブル_SQL_予約施術2,
    予約施術3         = @Update予約テーブル_SQL_予約施術3,
    予約施術4         = @Update予約テーブル_SQL_予約施術4,
    予約施術5         = @Update予約テーブル_SQL_予約施術5,");

				// The six 家族情報 columns are written only when this flag is on. The staff loop adds
				// their six parameters under the same flag, which keeps placeholders and
				// parameters paired. The trailing comma is needed because 付箋FLG follows.
				if (p_ClmChk_予約テーブル_家族情報)
				{
					strSQL.Append(@"
    家族情報 = @Update予約テーブル_SQL_家族情報,
    家族情報_sub = @Update予約テーブル_SQL_家族情報_sub,
    家族情報_sub2 = @Update予約テーブル_SQL_家族情報_sub2,
    家族情報_sub3 = @Update予約テーブル_SQL_家族情報_sub3,
    家族情報_sub4 = @Update予約テーブル_SQL_家族情報_sub4,
    家族情報_sub5 = @Update予約テーブル_SQL_家族情報_sub5,
");
				}

				// 予約者ID is the last fixed SET column and has no trailing comma. Any column
				// appended after it must start with its own comma, as the かんざしログID line does.
				strSQL.Append(@"
    付箋FLG           = @Update予約テーブル_SQL_付箋FLG,
    付箋内容          = @Update予約テーブル_SQL_付箋内容,
    顧客性別          = @Update予約テーブル_SQL_顧客性別,
    予約者ID          = @Update予約テーブル_SQL_予約者ID
");

				// かんざしログID は強制的にNULLにしてごまかす
				if (p_ClmChk_予約テーブル_かんざしログID)
				{
					strSQL.Append(" ,かんざしログID = NULL");
				}

				// WHERE matches the old code, while SET 予約コード takes the new one, so the row can be
				// given a new key. When the two codes are equal, the key stays the same.
				strSQL.Append(@"
WHERE
    予約コード = @Update予約テーブル_SQL_予約コード
");

				// SqlClient binds parameters by name, so the order of additions need not follow
				// the SET list, but every name must match a placeholder.
				spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_新予約コード", System.Data.SqlDbType.Char), strNewRsvCode, 0, 0));
				// Precedence flips with p_ManualNumber. For example, with lblNewCode "A" and
				// txtCusCode "B", automatic numbering stores "A" and manual numbering stores "B".
				// With both empty, either mode stores "新規".
				if (p_ManualNumber == false)
				{
					if (lblNewCode.Text != "")
					{
						spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_顧客コード", System.Data.SqlDbType.Char), lblNewCode.Text, 0, 0));
					}
					else if (txtCusCode.Text != "")
					{
						spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_顧客コード", System.Data.SqlDbType.Char), txtCusCode.Text, 0, 0));
					}
					else
					{
						spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_顧客コード", System.Data.SqlDbType.Char), "新規", 0, 0));
					}
				}
				else
				{
					// In manual mode lblNewCode is used only when txtCusCode is empty. A non-empty
					// txtCusCode always wins.
					if (txtCusCode.Text == "" && lblNewCode.Text == "")
					{
						spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_顧客コード", System.Data.SqlDbType.Char), "新規", 0, 0));
					}
					else if (txtCusCode.Text == "" && lblNewCode.Text != "")
					{
						spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_顧客コード", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(lblNewCode.Text), 0, 0));
					}
					else
					{
						spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_顧客コード", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(txtCusCode.Text), 0, 0));
					}
				}
				spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_顧客名", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(txtCusName.Text), 0, 0));
				spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_カナ名", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(txtKana.Text), 0, 0));

				// When the phone box is hidden, p_TelHidden is stored instead of the box text.
				if (txtTel.Visible)
				{
					spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_電話番号", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(txtTel.Text), 0, 0));
				}
				else
				{
					spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_電話番号", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(p_TelHidden), 0, 0));
				}

				// The booking date is passed as is, without DbNullChk.
				spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_予約日", System.Data.SqlDbType.Char), p_RsvDate, 0, 0));

				// The time is built as a string with no zero padding. For example, hour 9 and
				// minute 5 give "1900/01/01 9:5:00". Both columns get the same value. A negative
				// hour or minute counts as no time, and both get DbNullChk("").
				if (p_ComingHour >= 0 && p_ComingMinute >= 0)
				{
					spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_来店時間", System.Data.SqlDbType.Char), "1900/01/01 " + p_ComingHour.ToString() + ":" + p_ComingMinute.ToString() + ":00", 0, 0));
					spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_開始時間", System.Data.SqlDbType.Char), "1900/01/01 " + p_ComingHour.ToString() + ":" + p_ComingMinute.ToString() + ":00", 0, 0));
				}
				else
				{
					spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_来店時間", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
					spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_開始時間", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
				}

				// This and the next two selections follow one pattern: "1" when the option is
				// checked, otherwise the empty string through DbNullChk.
				if (rdoNew.Checked == true)
				{
					spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_新規区分", System.Data.SqlDbType.Char), "1", 0, 0));
				}
				else
				{
					spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_新規区分", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
				}

				if (rdoDesignationYes.Checked == true)
				{
					spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_指名区分", System.Data.SqlDbType.Char), "1", 0, 0));
				}
				else
				{
					spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_指名区分", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
				}

				if (rdoReservationYes.Checked == true)
				{
					spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_予約区分", System.Data.SqlDbType.Char), "1", 0, 0));
				}
				else
				{
					spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_予約区分", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
				}

				// The reaction customer code is taken straight from the label text, without
				// DbNullChk.
				spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_反響顧客コード", System.Data.SqlDbType.Char), lblCusHankyo.Text, 0, 0));
				spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_来店動機", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(p_ComingCode), 0, 0));

				// The repair state is held in the button's text colour: red writes "1", and any
				// other colour writes empty.
				if (btnRepair.ForeColor == Color.Red)
				{
					spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_お直しFLG", System.Data.SqlDbType.Char), "1", 0, 0));
				}
				else
				{
					spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_お直しFLG", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
				}

				spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_メモ", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(txtMemo.Text), 0, 0));
				spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_コメント", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(txtComment.Text), 0, 0));
				spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_受付者コード", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(p_ReceptionCode), 0, 0));

				// p_RsvScreenSize chooses which of the two introducer code boxes is read.
				if (p_RsvScreenSize)
				{
					spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_紹介者コード", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(txtIntroducerCodeW.Text), 0, 0));
				}
				else
				{
					spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_紹介者コード", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(txtIntroducerCode.Text), 0, 0));
				}
				spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_紹介者", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(p_IntroducerName), 0, 0));

				// The provisional sales flag can only be set under the DORRIRIA treatment kind,
				// and only while the visit button is shown in red.
				if (Classes.Global.g_TreatKind == "DORRIRIA" && btnComing.ForeColor == Color.Red)
				{
					spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_仮売上_FLG", System.Data.SqlDbType.Char), "1", 0, 0));
				}
				else
				{
					spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_仮売上_FLG", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
				}

				// Both conditions are needed. If the yes option is checked while the title label
				// is hidden, the flag is still stored as empty.
				if (lblEarlyDiscountTitle.Visible && rdoEarlyDiscountYes.Checked)
				{
					spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_早予約FLG", System.Data.SqlDbType.Char), "1", 0, 0));
				}
				else
				{
					spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_早予約FLG", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
				}

				// SetYear runs just before the three birth combo boxes are read. Keep that order
				// so their text is taken after the call.
				SetYear();

				spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_誕生年", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(cmbBirthYear.Text), 0, 0));
				spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_誕生月", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(cmbBirthMonth.Text), 0, 0));
				spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_誕生日", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(cmbBirthDay.Text), 0, 0));

				// The loop covers slots 0 to 5 and indexes p_StaffList[i] directly, so the list
				// must hold at least six entries. Each pass adds the full set of parameters for
				// one slot.
				for (int i = 0; i < 6; ++i)
				{
					string strHour = "";
					string strMinute = "";
					string strStaff = "";
					string strMenuCode = "";
					string strManMNG = "";
					string strJutu = "";
					string strChair = "";
					string strFamily = "";

					// Builds the column name suffixes for slot i. Slot 0 uses the base names. Slot
					// 1 uses "_sub" without a digit, but "男女指名1" and "予約施術1" with one. For slots 2
					// to 5 the digit is appended: i = 3 gives 予約時間_sub3, 男女指名3, 予約施術3 and
					// 椅子コード_sub3.
					switch (i)
					{
						case 1:
							strHour = "予約時間_sub";
							strMinute = "予約分数_sub";
							strStaff = "技術者コード_sub"; ;
							strMenuCode = "技術コード_sub";
							strManMNG = "男女指名1"; ;
							strJutu = "予約施術1";
							strChair = "椅子コード_sub";

							if (p_ClmChk_予約テーブル_家族情報)
							{
								strFamily = "家族情報_sub";
							}

							break;
						case 2:
						case 3:
						case 4:
						case 5:
							strHour = "予約時間_sub" + i;
							strMinute = "予約分数_sub" + i;
							strStaff = "技術者コード_sub" + i;
							strMenuCode = "技術コード_sub" + i;
							strManMNG = "男女指名" + i;
							strJutu = "予約施術" + i;
							strChair = "椅子コード_sub" + i;

							if (p_ClmChk_予約テーブル_家族情報)
							{
								strFamily = "家族情報_sub" + i;
							}

							break;
						default:
							strHour = "予約時間";
							strMinute = "予約分数";
							strStaff = "技術者コード";
							strMenuCode = "技術コード";
							strManMNG = "男女指名";
							strJutu = "予約施術";
							strChair = "椅子コード";

							if (p_ClmChk_予約テーブル_家族情報)
							{
								strFamily = "家族情報";
							}

							break;
					}

					// A slot counts as used only when its staff Code is non-empty. Otherwise every
					// column of the slot is written empty.
					if (p_StaffList[i].Code != "")
					{
						// The slot's Hour and Minute are inserted as they stand, in the same
						// "1900/01/01 h:m:00" form as the visit time. Time becomes the minutes
						// column.
						spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_" + strHour, System.Data.SqlDbType.Char), Classes.Utility.DbNullChk("1900/01/01 " + p_StaffList[i].Hour + ":" + p_StaffList[i].Minute + ":00"), 0, 0));
						spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_" + strMinute, System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(p_StaffList[i].Time.ToString()), 0, 0));
						spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_" + strStaff, System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(p_StaffList[i].Code), 0, 0));
						spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_" + strManMNG, System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(p_StaffList[i].GenderHope), 0, 0));
						// 技術コード holds only the first menu code. When the slot has no menu codes,
						// p_DefaultMenuCode is used instead.
						if (p_StaffList[i].MenuCode.Count > 0)
						{
							spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_" + strMenuCode, System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(p_StaffList[i].MenuCode[0]), 0, 0));
						}
						else
						{
							spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_" + strMenuCode, System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(p_DefaultMenuCode), 0, 0));
						}
						// All of the slot's menu codes are joined with commas. For example, M1, M2
						// and M3 give "M1,M2,M3", and an empty list gives "".
						string strMenus = "";
						for (int j = 0; j < p_StaffList[i].MenuCode.Count; ++j)
						{
							if (j != 0) strMenus = strMenus + ",";
							strMenus = strMenus + p_StaffList[i].MenuCode[j];
						}
						spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_" + strJutu, System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(strMenus), 0, 0));
						spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_" + strChair, System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(p_StaffList[i].ChairCode), 0, 0));

						// The family number is added only under the same flag that added the 家族情報
						// columns to the SET text.
						if (p_ClmChk_予約テーブル_家族情報)
						{
							spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_" + strFamily, System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(p_StaffList[i].FamilyNo), 0, 0));
						}
					}
					else
					{
						// An unused slot still gets every one of its parameters, each as
						// DbNullChk(""), so that all of its placeholders are bound.
						spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_" + strHour, System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
						spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_" + strMinute, System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
						spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_" + strStaff, System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
						spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_" + strMenuCode, System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
						spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_" + strManMNG, System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
						spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_" + strJutu, System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
						spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_" + strChair, System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));

						if (p_ClmChk_予約テーブル_家族情報)
						{
							// This uses the same flag as the used-slot branch, so the optional
							// column is also bound when the slot is empty.
							spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_" + strFamily, System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
						}
					}
				}

				// Maps the note colour to the digit the booking's read shows: red 0, orange 1,
				// yellow 2, green 3, blue 4 and purple 5. No note (white) is stored as NULL.
				switch (FusenColor)
				{
					case Classes.Global.enumFusenColor.red:
						spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_付箋FLG", System.Data.SqlDbType.Char), "0", 0, 0));
						break;
					case Classes.Global.enumFusenColor.Orange:
						spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_付箋FLG", System.Data.SqlDbType.Char), "1", 0, 0));
						break;
					case Classes.Global.enumFusenColor.yellow:
						spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_付箋FLG", System.Data.SqlDbType.Char), "2", 0, 0));
						break;
					case Classes.Global.enumFusenColor.green:
						spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_付箋FLG", System.Data.SqlDbType.Char), "3", 0, 0));
						break;
					case Classes.Global.enumFusenColor.blue:
						spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_付箋FLG", System.Data.SqlDbType.Char), "4", 0, 0));
						break;
					case Classes.Global.enumFusenColor.purple:
						spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_付箋FLG", System.Data.SqlDbType.Char), "5", 0, 0));
						break;
					default:
						spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_付箋FLG", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
						break;
				}
				// The note text is stored whatever the colour, including when no colour case
				// matched.
				spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_付箋内容", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(p_FusenText), 0, 0));

				// Gender is read from the button background colours, and the man button is checked
				// first. If both are highlighted, "1" is stored.
				if (btnMan.BackColor == Color.LightSkyBlue)
				{
					spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_顧客性別", System.Data.SqlDbType.Char), "1", 0, 0));
				}
				else if (btnWoman.BackColor == Color.Pink)
				{
					spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_顧客性別", System.Data.SqlDbType.Char), "0", 0, 0));
				}
				else if (p_GenderSelectMust)
				{
					spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_顧客性別", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(""), 0, 0));
				}
				else
				{
					spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_顧客性別", System.Data.SqlDbType.Char), "0", 0, 0));
				}
				// The value read from the stored row near the top of the method, or the earlier
				// value of p_RsvCusID when no row was found.
				spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_予約者ID", System.Data.SqlDbType.Char), Classes.Utility.DbNullChk(p_RsvCusID), 0, 0));
				// The old code binds the WHERE placeholder, so the row is found by the key it had
				// before any renaming.
				spc.Add(Classes.Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("Update予約テーブル_SQL_予約コード", System.Data.SqlDbType.Char), p_RsvCode, 0, 0));

				// Nothing has been sent to the database at this point. The caller runs the
				// statement with the returned parameters.
				return true;
			}
			catch (Exception ex)
			{
				// The full exception text is logged, and false tells the caller not to rely on the
				// ref outputs.
				Classes.Utility.ErrLog(ex.ToString());
				return false;
			}
		}
	}
}
