/*
 * Identifies the person at a vein reader against all active templates and records the match for
 * this workstation, all inside Load of a form with zero opacity. Load creates the reader's COM
 * control from its class ID, checks that a unit answers, and empties the per-workstation table. It
 * then reads every row of 静脈認証マスタ with 使用FLG '1' and asks the control to identify the captured
 * vein against those templates. On a match it inserts that row's employee code, serial and
 * template into the per-workstation table, the same table fm_静脈認証_読み取り reads its employee code
 * from. Whatever happens, the finally block sets an end flag in the ini file and exits the
 * application.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using GarvaRo.Classes;
using System.Runtime.InteropServices;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 静脈認証 照合
    /// </summary>
    public partial class fm_静脈認証_照合 : fm_ベース用フォーム
    {
        #region コンストラクタ
        public fm_静脈認証_照合()
        {
            InitializeComponent();
        }
        #endregion

        #region fm_静脈認証_照合_Load
        private void fm_静脈認証_照合_Load(object sender, EventArgs e)
        {
            // Declared before the try and left null so the catch can still read ErrorMessage and
            // ErrorCode through ?. when creating the control throws.
            JMNAPIXLib.JMXCtrl axJMXCtrl1 = null;

            try
            {
                //静脈認証のオブジェクトの生成 Marshal.GetTypeFromCLSID は, COM コンポーネントの型情報を取得する
                axJMXCtrl1 = (JMNAPIXLib.JMXCtrl)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("B0719926-7977-40BC-A378-808BE243D352")));

                this.TopMost = true;

                //グローバル変数の読込み
                Classes.Global.GetHensuList();

                DataTable dtShiborikomiMeisai = new DataTable();
                List<SqlParameter> paramList = new List<SqlParameter>();

                StringBuilder strSQL = new StringBuilder();

                // The per-workstation table is also cleared before this return, so no earlier rows
                // stay.
                if (!axJMXCtrl1.QueryUnits())
                {
                    // The table name is built from the computer name; for example, a machine named
                    // PC01 uses [静脈認証マスタ_PC01], so each workstation has its own table.
                    strSQL.Append(" DELETE FROM [静脈認証マスタ_" + System.Environment.MachineName + "] ");
                    Utility.UpdateSQL(strSQL, null);
                    MessageBox.Show(String.Format("静脈認証装置の識別に失敗しました。\r\n({0}：{1})\r\nパソコンとの接続を確認し、A\'staff2の再起動を行ってください。",
                        axJMXCtrl1.ErrorMessage, axJMXCtrl1.ErrorCode),
                        "静脈認証");
                    return;
                }

                strSQL = new System.Text.StringBuilder();
                // Cleared on the normal path too, so after Load the table holds at most the one
                // row inserted below, and none when no match is found.
                strSQL.Append(" DELETE FROM [静脈認証マスタ_" + System.Environment.MachineName + "] ");
                Utility.UpdateSQL(strSQL, null);

                axJMXCtrl1.SilentBeep = false;
                axJMXCtrl1.ShowUI = true;
                axJMXCtrl1.ViewStateCapture = JMNAPIXLib.ViewStateEnum.screenCenter;
                axJMXCtrl1.ViewStateConfirm = JMNAPIXLib.ViewStateEnum.clientCenter;
                axJMXCtrl1.CryptKeyIV = "<CRYPT_KEY_IV>";
                axJMXCtrl1.ShowReset = true;
                axJMXCtrl1.SecurityLevel = JMNAPIXLib.SecLvEnum.jmSecLvMiddle;

                // Limits the result to one candidate; only IndexOfCandidates[0] is read after
                // identification.
                axJMXCtrl1.MaxNumberOfCandidates = 1;

                //登録情報を取得
                dtShiborikomiMeisai = new DataTable();
                paramList = new List<SqlParameter>();

                strSQL = new System.Text.StringBuilder();
                // NOLOCK reads without waiting for other transactions' locks; only rows flagged
                // 使用FLG = '1' take part.
                strSQL.Append(" SELECT * FROM 静脈認証マスタ WITH(NOLOCK) WHERE 使用FLG = '1' ");

                Utility.SelectSQL(strSQL, dtShiborikomiMeisai, paramList);

                // With no active templates there is nothing to identify against. The return still
                // runs the finally block, which ends the application.
                if (dtShiborikomiMeisai.Rows.Count == 0)
                {
                    MessageBox.Show("静脈情報が未登録です。\r\n登録情報を確認し、再度照合を行ってください。",
                        "静脈認証", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                //DBに登録した静脈情報と従業者コードの格納
                string[] sKyuin = new string[dtShiborikomiMeisai.Rows.Count];
                // The three arrays are filled in row order, so one index selects the template,
                // employee code and serial of the same row. The code uses the candidate index
                // reported by the control this way below.
                string[] sKyuinCd = new string[dtShiborikomiMeisai.Rows.Count];
                string[] sSiborikomiNo = new string[dtShiborikomiMeisai.Rows.Count];
                for (int i = 0; i < dtShiborikomiMeisai.Rows.Count; i++)
                {
                    sKyuin[i] = dtShiborikomiMeisai.Rows[i]["静脈情報"].ToString();
                    sKyuinCd[i] = dtShiborikomiMeisai.Rows[i]["従業者コード"].ToString();
                    sSiborikomiNo[i] = dtShiborikomiMeisai.Rows[i]["連番"].ToString();
                }

                //静脈データの照合
                bool ret = false;
                // Makes up to three IdentifyEx calls. A failed call stops at once, a success with
                // a nonzero IdentifyResult stops as a match, and only a success with result 0 is
                // retried. Example: three successful calls that each return 0 leave ret true and
                // IdentifyResult 0, which the switch reports as not found.
                for (int j = 0; j < 3; j++)
                {
                    ret = axJMXCtrl1.IdentifyEx(sKyuin);
                    if (ret && axJMXCtrl1.IdentifyResult != 0)
                    {
                        break;
                    }
                    else
                    {
                        if (ret == false)
                        {
                            break;
                        }
                    }
                }
                if (!ret)
                {
                    MessageBox.Show(String.Format("静脈の照合処理に失敗しました。\r\n({0}：{1})\r\n登録情報を確認し、再度照合を行ってください。",
                        axJMXCtrl1.ErrorMessage, axJMXCtrl1.ErrorCode),
                        "静脈認証", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                int ilngTemp = axJMXCtrl1.IdentifyResult;
                switch (ilngTemp)
                {
                    case 0:
                        MessageBox.Show("該当する静脈情報が見つかりませんでした。\r\n登録情報を確認し、再度照合を行ってください。",
                        "静脈認証", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    default:
                        break;
                }

                //対象者のコードを画面の対象者に取得
                for (int i = 0; i < sKyuin.Length; i++)
                {
                    // Compares each index with the candidate value parsed as int. A value outside
                    // 0..Length-1 inserts nothing and shows no message, and a value that cannot be
                    // parsed throws into the catch.
                    if (i == int.Parse(axJMXCtrl1.IndexOfCandidates[0].ToString()))
                    {
                        dtShiborikomiMeisai = new DataTable();
                        paramList = new List<SqlParameter>();

                        strSQL = new System.Text.StringBuilder();
                        strSQL.Append("\n");
                        strSQL.Append("INSERT INTO \n");
                        strSQL.Append("    [静脈認証マスタ_" + System.Environment.MachineName + "] \n");
                        strSQL.Append("(\n");
                        strSQL.Append("    従業者コード,\n");
                        strSQL.Append("    連番,\n");
                        strSQL.Append("    静脈情報\n");
                        strSQL.Append(")\n");
                        strSQL.Append("VALUES\n");
                        strSQL.Append("(\n");
                        strSQL.Append("    @従業者コード,\n");
                        strSQL.Append("    @連番,\n");
                        strSQL.Append("    @静脈情報\n");
                        strSQL.Append(")\n");
                        paramList.Add(Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("従業者コード", System.Data.SqlDbType.VarChar), sKyuinCd[i], 0, 0));
                        paramList.Add(Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("連番", System.Data.SqlDbType.VarChar), sSiborikomiNo[i], 0, 0));
                        paramList.Add(Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("静脈情報", System.Data.SqlDbType.VarChar), sKyuin[i], 0, 0));
                        Utility.UpdateSQL(strSQL, paramList);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is shown first and the exception is logged after it. With a null
                // control, both placeholders are empty.
                MessageBox.Show(String.Format("静脈の照合処理に失敗しました。\r\n({0}：{1})\r\n登録情報を確認し、再度照合を行ってください。",
                    axJMXCtrl1?.ErrorMessage, axJMXCtrl1?.ErrorCode),
                    "静脈認証", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Utility.ErrLog(ex.ToString());
            }
            finally
            {
                //A'staff2の終了フラグをたてる
                Utility.WritePrivateProfileString("INIT", "YoyakuNetEnd", "1", Global.g_IniFilePath + "Astaff2.ini");

                // This runs on every path, including each early return, so the form acts as a
                // single step: the ini flag YoyakuNetEnd is set to 1 and the application is told
                // to exit.
                Application.Exit();
            }
        }
        #endregion


    }
}
