/*
 * Runs a credit card terminal exchange over a serial port while a panel asks the user to operate
 * the terminal. The constructor turns the requested trade kind into a two-character code. Load
 * builds the COM port name from a stored setting, runs CatProcess, and then always disposes the
 * port and enables the cancel button. CatProcess sends a connection/reset frame and waits for ACK,
 * sends the sales frame and waits for ACK, then sends EOT and reads the terminal's final reply to
 * choose a message. Each framed command is STX, body, ETX and a BCC character from CreateBCC, and
 * each failure shows a message and stops the exchange.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Threading;

namespace GarvaRo.Forms
{
    /// <summary>
    /// CAT端末処理
    /// </summary>
    public partial class fm_CAT処理 : fm_ベース用フォーム
    {
        #region Private変数
        //取引区分
        private string p_TradingType = "";
        //シリアルポート
        private SerialPort p_Port = null;
        /// <summary>
        /// Default only; Load overwrites it before CatProcess opens the port. For example, a stored
        /// port value of "3" gives "COM3".
        /// </summary>
        private string p_ComPort = "COM1";
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="Type">取引種別</param>
        public fm_CAT処理(string Type)
        {
            InitializeComponent();

            // Only "URI" and "CANCEL" are matched exactly; any other value, null included, falls
            // to default and selects "21". The chosen code fills the trade-type field of the sales
            // frame.
            switch (Type)
            {
                case "URI":
                    p_TradingType = "10";   //売上
                    break;
                case "CANCEL":
                    p_TradingType = "20";   //取消
                    break;
                default:
                    p_TradingType = "21";   //部分取消
                    break;
            }
        }
        #endregion

        #region fm_CAT処理_Load
        private void fm_CAT処理_Load(object sender, EventArgs e)
        {
            string strPortNo = "";
            // An empty stored value falls back to "1", so the port becomes COM1.
            strPortNo = Global.getdata_managementTable("CATポート");
            if (strPortNo == "")
            {
                strPortNo = "1";
            }

            // Runs synchronously on the UI thread. Each reply wait below can sleep for about 5 s,
            // so the exchange can block for about 15 s. When it ends, the cancel button closes the
            // dialog, also after a failed connection.
            p_ComPort = "COM" + strPortNo;
            try
            {
                CatProcess();
            }
            finally
            {
                // CatProcess sets p_Port as soon as it constructs the port, so a created port is
                // released here on every exit path, including early returns and an exception
                // thrown while parsing the reply. Nulling the field stops a second dispose through
                // it.
                if (p_Port != null)
                {
                    p_Port.Dispose();
                    p_Port = null;
                }
                btnCancel.Enabled = true;
            }
        }
        #endregion

        #region CatProcess
        private void CatProcess()
        {
            // This two-character value fills the leading port-number field of both the reset frame
            // and the sales frame. It is "11" unless the setting read with key 90028 is "1", which
            // selects "10".
            string strPortNo = "11";
            if (Global.GetHensuData("90028") == "1")
            {
                strPortNo = "10";
            }

            // Fixed value; only the part kept in strSlipID goes on the wire, in the slip ID field
            // of the sales frame.
            string strDate = "201702160001"; //取引伝票ID

            string strSlipID = VBStrings.Right(strDate, 4);

            //ポートオブジェクトを初期化
            SerialPort sPort = p_Port = new SerialPort(p_ComPort, 4800, Parity.None, 8, StopBits.One);
            // Code page 932 (Shift_JIS) is used by both WriteLine and ReadExisting, so ASCII frame
            // characters go out as single bytes and replies are decoded the same way.
            sPort.Encoding = System.Text.Encoding.GetEncoding(932);
            //ポートが開いている場合は閉じる
            if (sPort.IsOpen == true)
            {
                sPort.Close();
            }

            //ポートを開く
            try
            {
                // An open failure ends CatProcess here; Load's finally still disposes the port and
                // enables cancel so the user can close the dialog.
                sPort.Open();
            }
            catch (Exception ex)
            {
                Utility.ErrLog(ex.ToString());
                MessageBox.Show("クレジット端末へ接続ができませんでした。\r\nケーブルを確認し、抜き差しを行って再度お試しください。",
                                "ERROR",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }

            //===========================================
            //接続確認コマンド
            //(パソコン→クレジット端末)
            //===========================================
            sPort.DiscardInBuffer();
            // Both buffers are cleared before each send so that leftover bytes are not read as the
            // reply to the next command.
            sPort.DiscardOutBuffer();

            int codeStx = 0x02;
            string stxString = "";
            // STX is never appended to the builder, so it stays outside the BCC; it is prepended
            // only when the frame is written.
            stxString = ((char)codeStx).ToString();

            int codeEtx = 0x03;
            string etxString = "";
            etxString = ((char)codeEtx).ToString();

            char chBCC;
            // The reset body is 16 characters (2 port + 1 + 2 + 2 + 4 + 3 + 1 + 1), followed by
            // ETX and the BCC. The written frame is therefore 19 characters plus the port's
            // newline.
            StringBuilder senddata = new StringBuilder();
            senddata.Append(strPortNo); //ポート番号（共通）
            senddata.Append("6");       //処理区分（共通）
            senddata.Append("00");      //クレジット端末コード（共通）
            senddata.Append("10");      //通信種別（接続確認00・リセット10）
            senddata.Append("0000");    //送信データ座標（0000固定）
            senddata.Append("000");
            senddata.Append("0");       //CAT端末通信速度（0：4800bps）
            senddata.Append("0");       //クレジット端末コード（共通）
            senddata.Append(etxString); //制御文字（EXT：0003Hをアスキー変換した文字）
            // The BCC covers every body character and the ETX just appended, so ETX must be added
            // before this call and the BCC after it.
            chBCC = CreateBCC(senddata.ToString()); //ＢＣＣ計算
            senddata.Append(chBCC);     //ＢＣＣ（SUMチェック値の計算（STX（制御文字）、ETX（制御文字）と１つ前の文字までの演算結果））
            try
            {
                sPort.DiscardInBuffer();
                sPort.DiscardOutBuffer();

                // WriteLine appends the port's NewLine after the BCC, so the terminal receives
                // STX, body, ETX, BCC and a line ending.
                sPort.WriteLine(stxString + senddata.ToString());
            }
            catch (System.Exception ex)
            {
                Utility.ErrLog(ex.ToString());
                MessageBox.Show("クレジット端末へ接続ができませんでした。\r\nケーブルを確認し、抜き差しを行って再度お試しください。",
                                "ERROR",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }

            bool rec;
            string str;

            rec = false;
            str = "";
            // Polls up to five times and sleeps one second only after an empty read, so the wait
            // ends at the first non-empty read or after about 5 s. Only that first chunk is kept,
            // so a reply arriving over two reads is judged on its first part.
            for (int i = 0; i < 5; i++)
            {
                str = sPort.ReadExisting();
                if (str != "")
                {
                    rec = true;
                    break;
                }
                System.Threading.Thread.Sleep(1000);
            }

            // Nothing arrived within the wait. The method then falls through to its end, because
            // the later commands exist only in the ACK branch.
            if (rec == false)
            {
                //応答が受信できなかった
                Utility.ErrLog("接続確認コマンド：送信");
                MessageBox.Show("クレジット端末へ接続ができませんでした。\r\nケーブルを確認し、抜き差しを行って再度お試しください。",
                                "ERROR",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            else if (str != ((char)0x06).ToString())
            {
                //受信したデータがコントロールコード"ACK"ではない場合、エラーメッセージを表示
                Utility.ErrLog("接続確認コマンド:応答");
                // The reply must be exactly one ACK character (0x06); ACK followed by any extra
                // byte, or any other character, ends here.
                MessageBox.Show("クレジット端末へ接続ができませんでした。\r\nケーブルを確認し、抜き差しを行って再度お試しください。",
                                "ERROR",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            else
            {
                // The cancel button is enabled here once the terminal has answered ACK to the
                // connection check, and by Load when the exchange ends without one.
                btnCancel.Enabled = true;
                System.Text.StringBuilder sendData = new System.Text.StringBuilder();

                // When g_TreatKind is "OBRENIA", the exchange stops after the connection check.
                // The cancel button is already enabled, and Load still releases the port.
                if (Global.g_TreatKind == "OBRENIA")
                {//クレジットを使わないので、以降の処理を行わない
                    return;
                }


                //===========================================
                //売上データ送信コマンド
                //(パソコン→クレジット端末)
                //===========================================
                sendData.Append(strPortNo);         //ポート番号（共通）
                // The sales body is the port number, "1", the trade code from the constructor
                // ("10", "20" or "21"), "11", the slip ID, "001", "00" and "1". ETX and the BCC
                // are then added in the same way as for the reset frame.
                sendData.Append("1");               //処理区分（共通）
                sendData.Append(p_TradingType);     //取引区分
                sendData.Append("11");              //クレジット営業所コード（共通）
                sendData.Append(strSlipID);         //取引伝票ID（取引伝票ID：11～14桁)
                sendData.Append("001");             //支払い回数(001~999)
                sendData.Append("00");              //支払い方法(0:一括払い・01:分割払い・02:リボ払い)
                sendData.Append("1");               //現金支払い(0:現金支払いなし、1:現金支払いあり固定）
                sendData.Append(etxString);         //制御文字（EXT：0003Hをアスキー変換した文字）
                chBCC = CreateBCC(sendData.ToString()); //ＢＣＣ計算
                sendData.Append(chBCC);             //ＢＣＣ（SUMチェック値の計算（STX（制御文字）、ETX（制御文字）と１つ前の文字までの演算結果））
                try
                {
                    sPort.DiscardInBuffer();
                    sPort.DiscardOutBuffer();

                    // Same framing as the reset frame: STX written in front, the newline after the
                    // BCC.
                    sPort.WriteLine(stxString + sendData.ToString());
                }
                catch (System.Exception ex)
                {
                    Utility.ErrLog(ex.ToString());
                    MessageBox.Show("クレジット端末へ接続ができませんでした。\r\nケーブルを確認し、抜き差しを行って再度お試しください。",
                                    "ERROR",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return;
                }

                rec = false;
                str = "";
                // Same five-read wait as the connection check; again, only an exact single ACK
                // lets the exchange go on.
                for (int i = 0; i < 5; i++)
                {
                    str = sPort.ReadExisting();
                    if (str != "")
                    {
                        rec = true;
                        break;
                    }
                    System.Threading.Thread.Sleep(1000);
                }

                if (rec == false)
                {
                    //応答が受信できなかった
                    Utility.ErrLog("売上データ送信コマンド：送信");
                    MessageBox.Show("クレジット端末へ接続ができませんでした。\r\nケーブルを確認し、抜き差しを行って再度お試しください。",
                                    "ERROR",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
                else if (str != ((char)0x06).ToString())
                {
                    //受信したデータがコントロールコード"ACK"ではない場合、エラーメッセージを表示
                    Utility.ErrLog("売上データ送信コマンド：受信");
                    MessageBox.Show("クレジット端末へ接続ができませんでした。\r\nケーブルを確認し、抜き差しを行って再度お試しください。",
                                    "エラー",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
                else
                {
                    //===========================================
                    //売上データ送信完了コマンド
                    //(パソコン→クレジット端末)
                    //===========================================
                    try
                    {
                        sPort.DiscardInBuffer();
                        sPort.DiscardOutBuffer();

                        // The completion signal is a lone EOT (0x04) plus the newline, with no
                        // STX, ETX or BCC around it.
                        sPort.WriteLine(((char)0x04).ToString());
                    }
                    catch (System.Exception ex)
                    {
                        Utility.ErrLog(ex.ToString());
                        MessageBox.Show("クレジット端末へ接続ができませんでした。\r\nケーブルを確認し、抜き差しを行って再度お試しください。",
                                        "エラー",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        return;
                    }

                    rec = false;
                    str = "";
                    // Unlike the two earlier waits, any non-empty reply is accepted here and
                    // parsed below instead of being compared with ACK.
                    for (int i = 0; i < 5; i++)
                    {
                        str = sPort.ReadExisting();
                        if (str != "")
                        {
                            rec = true;
                            break;
                        }
                        System.Threading.Thread.Sleep(1000);
                    }

                    // No reply within about 5 s; this branch shows the message without writing to
                    // the error log.
                    if (rec == false)
                    {
                        //応答が受信できなかった
                        //接続確認コマンド(端末→パソコン)
                        MessageBox.Show("クレジット端末へ接続ができませんでした。\r\nケーブルを確認し、抜き差しを行って再度お試しください。",
                                        "ERROR",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
                    else
                    {
                        //受信した文字列にSTX,ETXが含まれているか
                        if (str.Contains(((char)0x02).ToString()))
                        {
                            // Replace removes every STX and ETX, not just the outer pair. The BCC
                            // character that followed ETX stays at the end, so offsets counted
                            // from the start are not affected by it.
                            str = str.Replace(((char)0x02).ToString(), "");
                        }
                        if (str.Contains(((char)0x03).ToString()))
                        {
                            str = str.Replace(((char)0x03).ToString(), "");
                        }

                        // Index 3–4 equal to "40" marks an error reply, whose code is at index
                        // 17–20. Both offsets are counted on the reply without STX and ETX. A reply
                        // too short for these offsets makes Substring throw.
                        if (str.Substring(3, 2) == "40")
                        {
                            //エラー処理
                            switch (str.Substring(17, 4))
                            {
                                // Only codes 1010, 1020 and 1040 have messages; any other error
                                // code under "40" ends the method silently. Example: a reply with
                                // "40" at indexes 3–4 and "1020" at 17–20 shows the BUSY message
                                // asking for a terminal reset.
                                case "1010":
                                    MessageBox.Show("エラーが発生しました。\r\n恐れ入りますが「サンプル販売」までご連絡ください。",
                                                    "ERROR",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
                                    break;
                                case "1020":
                                    MessageBox.Show("クレジット端末がBUSYです。\r\n端末のリセットを押してください。",
                                                    "ERROR",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
                                    break;
                                case "1040":
                                    MessageBox.Show("設定モードが正しくありません。\r\nクレジット端末のモードを「業務」モードに設定してください。",
                                                    "ERROR",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
                                    break;
                            }
                        }
                        else if (str.Substring(0, 2) == "40" || str.Substring(0, 2) == "41")
                        {
                            // This is reached when indexes 3–4 are not "40" but the reply starts
                            // with "40" or "41". Any other reply ends the exchange without a
                            // message. The first check already needed at least five characters, so
                            // these two-character reads cannot throw.
                            MessageBox.Show("クレジット端末によってキャンセルされました。",
                                            "Information",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                        }
                    }
                }
            }
        }
        #endregion

        #region protected override void Dispose(bool disposing)
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">マネージドリソースを解放する場合はtrue</param>
        protected override void Dispose(bool disposing)
        {
            //マネージドおよびアンマネージドリソースがあれば解放
            if (disposing && components != null)
            {
                // Only designer components are released here; Load's finally disposes the serial
                // port, not this method.
                components.Dispose();
            }

            //システムコンポーネントを解除します
            base.Dispose(disposing);
        }
        #endregion

        #region Commメソッド
        #region CreateBCC
        /// <summary>
        /// ＢＣＣ算出
        /// </summary>
        /// <param name="sendtxt">算出元文字列</param>
        /// <returns>算出後文字列</returns>
        /// <remarks>
        /// ＢＣＣコードは、送信データの各文字をＸＯＲ演算したコードです
        /// A'staff STX=0x02 ETX=0x03　XOR=0x01
        /// サンプル STX=0x04 ETX=0x05 XOR=0x01
        /// サンプルの送信データ：<STX>00DCADDRCRDLBLATRNVDNFRPATDMNPJCD
        /// のBCC値は→R(0x52)
        /// </remarks>
        private char CreateBCC(string sendtxt)
        {
            // XORs the code of every character in sendtxt and returns the result as a char; an
            // empty string gives (char)0. Example: "AB" followed by ETX gives 0x41 ^ 0x42 = 0x03,
            // then 0x03 ^ 0x03 = 0x00, so the BCC can itself be a control character. For ASCII
            // input the result stays below 0x80.
            int XorCode = 0;
            string targetString = sendtxt;
            for (int i = 0; i < targetString.Length; i++)
            {
                XorCode = XorCode ^ (int)targetString.Substring(i, 1)[0];
            }

            return (char)XorCode;
        }
        #endregion
        #endregion
    }
}
