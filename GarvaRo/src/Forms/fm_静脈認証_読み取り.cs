/*
 * Enrolls a new vein template for the employee code left in the per-workstation table, all inside
 * Load of a form with zero opacity. Load creates the reader's COM control, checks for a unit,
 * reads the employee code from [静脈認証マスタ_<machine name>] and then empties that table. After Enroll
 * succeeds, it compares the new template with every active template in 静脈認証マスタ at a lowered
 * security level. It stores the new template with the employee code in the per-workstation table
 * only when no template exists or none matches. The finally block always sets the end flag in the
 * ini file and exits the application.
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
    /// 静脈認証 読み取り
    /// </summary>
    public partial class fm_静脈認証_読み取り : fm_ベース用フォーム
    {
        #region コンストラクタ
        public fm_静脈認証_読み取り()
        {
            InitializeComponent();
        }
        #endregion

        #region fm_静脈認証_読み取り_Load
        private void fm_静脈認証_読み取り_Load(object sender, EventArgs e)
        {
            // Left null before the try so the catch can read the control's error through ?. when
            // creation throws.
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

                // Unlike the matching form, this early return leaves the per-workstation table as
                // it is, because its delete comes only after the code is read.
                if (!axJMXCtrl1.QueryUnits())
                {
                    MessageBox.Show(String.Format("静脈認証装置の識別に失敗しました。\r\n({0}：{1})\r\nパソコンとの接続を確認し、A\'staff2の再起動を行ってください。",
                        axJMXCtrl1.ErrorMessage, axJMXCtrl1.ErrorCode),
                        "静脈認証", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                //照合用データを取得し、登録されているデータかチェック
                strSQL.Append(" SELECT 従業者コード FROM [静脈認証マスタ_" + System.Environment.MachineName + "] WITH(NOLOCK) ");
                // Only the first row's code is used and any further rows are ignored. When the
                // table is empty, the method stops before anything is deleted or enrolled.
                string strKyuinCd = "";
                Utility.SelectSQL(strSQL, dtShiborikomiMeisai, paramList);
                if (dtShiborikomiMeisai.Rows.Count > 0)
                {
                    strKyuinCd = dtShiborikomiMeisai.Rows[0]["従業者コード"].ToString();
                }
                else
                {
                    MessageBox.Show("従業者コードの取得に失敗しました。\r\n従業者が正しく登録されているかを確認して、A\'staff2を再起動してください。",
                        "静脈認証", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                strSQL = new System.Text.StringBuilder();
                strSQL.Append(" DELETE FROM [静脈認証マスタ_" + System.Environment.MachineName + "] ");
                // Emptied after the code is read and before enrolling. On every later failure
                // path, including a duplicate finger, the table ends empty; it holds the single
                // row inserted below only on success.
                Utility.UpdateSQL(strSQL, null);

                axJMXCtrl1.SilentBeep = false;
                axJMXCtrl1.ShowUI = true;
                axJMXCtrl1.ViewStateCapture = JMNAPIXLib.ViewStateEnum.screenCenter;
                axJMXCtrl1.ViewStateConfirm = JMNAPIXLib.ViewStateEnum.clientCenter;
                axJMXCtrl1.CryptKeyIV = "<CRYPT_KEY_IV>";
                axJMXCtrl1.ShowReset = true;
                // Enrollment runs at the middle level; the duplicate check below lowers the same
                // control to Low.
                axJMXCtrl1.SecurityLevel = JMNAPIXLib.SecLvEnum.jmSecLvMiddle;

                //3回まで登録する
                if (axJMXCtrl1.Enroll(3))
                {
                    //静脈データの読み込み
                    dtShiborikomiMeisai = new DataTable();
                    paramList = new List<SqlParameter>();

                    strSQL = new System.Text.StringBuilder();
                    // Only 静脈情報 is used from this result; the employee codes read here are not
                    // compared with strKyuinCd.
                    strSQL.Append(" SELECT 従業者コード, 静脈情報 FROM 静脈認証マスタ WITH(NOLOCK) WHERE 使用FLG = '1' ");

                    Utility.SelectSQL(strSQL, dtShiborikomiMeisai, paramList);

                    //登録されている静脈情報がなかったら
                    if (dtShiborikomiMeisai.Rows.Count == 0)
                    {
                        //insert
                        dtShiborikomiMeisai = new DataTable();
                        paramList = new List<SqlParameter>();

                        strSQL = new System.Text.StringBuilder();
                        strSQL.Append("\n");
                        strSQL.Append("INSERT INTO \n");
                        strSQL.Append("    [静脈認証マスタ_" + System.Environment.MachineName + "] \n");
                        strSQL.Append("(\n");
                        strSQL.Append("    従業者コード,\n");
                        strSQL.Append("    静脈情報\n");
                        strSQL.Append(")\n");
                        strSQL.Append("VALUES\n");
                        strSQL.Append("(\n");
                        strSQL.Append("    @従業者コード,\n");
                        strSQL.Append("    @静脈情報\n");
                        strSQL.Append(")\n");
                        paramList.Add(Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("従業者コード", System.Data.SqlDbType.VarChar), strKyuinCd, 0, 0));
                        // NewStoredTemplate is the value saved, while the duplicate check below
                        // passes NewMatchingTemplate from the same enrollment.
                        paramList.Add(Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("静脈情報", System.Data.SqlDbType.VarChar), axJMXCtrl1.NewStoredTemplate, 0, 0));
                        Utility.UpdateSQL(strSQL, paramList);
                    }
                    else
                    {
                        //一件でもデータがあったら、登録してある指かのチェックをかける
                        //登録してあるデータをlist分
                        string[] sKyuin = new string[dtShiborikomiMeisai.Rows.Count];
                        for (int i = 0; i < dtShiborikomiMeisai.Rows.Count; i++)
                        {
                            sKyuin[i] = dtShiborikomiMeisai.Rows[i]["静脈情報"].ToString();
                        }

                        //静脈認証の識別レベルを下げて処理実行
                        //識別レベルの変更
                        axJMXCtrl1.SecurityLevel = JMNAPIXLib.SecLvEnum.jmSecLvLow;
                        // MatchEx compares the new template with every active one. On success,
                        // IdentifyResult 0 means no match and the template is stored; any other
                        // value means this finger is already registered and nothing is inserted.
                        if (axJMXCtrl1.MatchEx(axJMXCtrl1.NewMatchingTemplate, sKyuin))
                        {
                            //登録済の指かどうかをチェック
                            if (axJMXCtrl1.IdentifyResult == 0)
                            {
                                //insert
                                dtShiborikomiMeisai = new DataTable();
                                paramList = new List<SqlParameter>();

                                strSQL = new System.Text.StringBuilder();
                                strSQL.Append("\n");
                                strSQL.Append("INSERT INTO \n");
                                strSQL.Append("    [静脈認証マスタ_" + System.Environment.MachineName + "] \n");
                                strSQL.Append("(\n");
                                strSQL.Append("    従業者コード,\n");
                                strSQL.Append("    静脈情報\n");
                                strSQL.Append(")\n");
                                strSQL.Append("VALUES\n");
                                strSQL.Append("(\n");
                                strSQL.Append("    @従業者コード,\n");
                                strSQL.Append("    @静脈情報\n");
                                strSQL.Append(")\n");
                                paramList.Add(Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("従業者コード", System.Data.SqlDbType.VarChar), strKyuinCd, 0, 0));
                                paramList.Add(Utility.SqlParameterCreate(new System.Data.SqlClient.SqlParameter("静脈情報", System.Data.SqlDbType.VarChar), axJMXCtrl1.NewStoredTemplate, 0, 0));
                                Utility.UpdateSQL(strSQL, paramList);
                            }
                            else
                            {
                                MessageBox.Show("この指は既に登録済です。\r\n別の指を登録してください。",
                                "静脈認証", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        else
                        {
                            // MatchEx returned false, so nothing is inserted and the table stays
                            // empty; the message carries the control's last error.
                            MessageBox.Show(String.Format("指の登録チェックに失敗しました。\r\n説明書の通りに指を置いてください。\r\n({0}：{1})",
                                axJMXCtrl1.ErrorMessage, axJMXCtrl1.ErrorCode),
                                "静脈認証", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
                else
                {
                    // Enroll failed after the table was emptied, so no template and no employee
                    // code remain for this workstation.
                    MessageBox.Show(String.Format("指の登録に失敗しました。\r\n説明書の通りに指を置いて登録を行ってください。\r\n({0}：{1})",
                        axJMXCtrl1.ErrorMessage, axJMXCtrl1.ErrorCode),
                        "静脈認証", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception)
            {
                // The exception object is not kept; only the control's last error is shown, with
                // empty placeholders when the control is null.
                MessageBox.Show(String.Format("例外：登録処理に失敗しました。\r\n説明書の通りに指を置いて登録を行ってください。\r\n({0}：{1})",
                    axJMXCtrl1?.ErrorMessage, axJMXCtrl1?.ErrorCode),
                    "静脈認証", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                //A'staff2の終了フラグをたてる
                Utility.WritePrivateProfileString("INIT", "YoyakuNetEnd", "1", Global.g_IniFilePath + "Astaff2.ini");

                // This runs after every path, including the early returns, so enrollment is a
                // single step: the ini flag YoyakuNetEnd is set to 1 and the application is told
                // to exit.
                Application.Exit();
            }
        }
        #endregion
    }
}
