/*
 * Startup entry point: it reads the settings folder from a fixed INI, then reads the KindNet key
 * from Astaff2.ini in that folder. A named mutex stops a second instance, except when KindNet
 * names a vein-authentication or インクリーズカルテ mode. A non-empty "Return" config value then overrides
 * KindNet, and the switch picks the form to run. After that form's loop ends, "Return" is cleared
 * and the mutex is released if this process holds it.
 */
using System;
using System.Windows.Forms;
using GarvaRo.Forms;
using System.Diagnostics;
using GarvaRo.Classes;
using System.Text;

namespace GarvaRo
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.High;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //iniファイルのパス
            string inipath = "";
            StringBuilder kn = new StringBuilder(256);
            // The result is later joined directly to "Astaff2.ini", so it needs a trailing
            // backslash, as the default has.
            Utility.GetPrivateProfileString("INIT", "IniFilePath", "", kn, kn.Capacity, "C:\\front\\astaff2\\Astaff2.ini");
            // An empty result, from a missing key or file, falls back to the default folder.
            if (kn.Length > 0)
            {
                inipath = kn.ToString();
            }
            else
            {
                inipath = "C:\\front\\astaff2\\";
            }
            //iniファイルのパス格納
            Global.g_IniFilePath = inipath;

            //設定ファイル読み込み
            string kindnet = "";
            kn = new StringBuilder(256);
            Utility.GetPrivateProfileString("INIT", "KindNet", "", kn, kn.Capacity, Global.g_IniFilePath + "Astaff2.ini");
            if (kn.Length > 0)
            {
                kindnet = kn.ToString();
            }

            //Mutex生成
            System.Threading.Mutex mutex = new System.Threading.Mutex(false, "GarvaRo");
            // A zero timeout tests ownership without blocking; false means another process already
            // holds the "GarvaRo" mutex.
            bool ownsMutex = mutex.WaitOne(0, false);

            //二重起動の場合（静脈認証機能を除く。外部連携は二重起動あり）
            if (!ownsMutex &&
                kindnet.Contains("静脈認証") == false &&
                kindnet.Contains("インクリーズカルテ") == false)
            {
                // Ends a duplicate launch unless KindNet contains one of the two exempt mode
                // names.
                return;
            }

            // The duplicate check above used the INI value, so a Return override never changes
            // whether a second instance may start.
            if (Global.ReadConfig("Return", "") != "")
            {
                kindnet = Global.ReadConfig("Return", "");
            }

            //設定ファイルによって起動するフォームを切り替え
            switch (kindnet)
            {
                case "予約一覧":
                    // 一覧は他のプログラムから戻るたびに新しいホストで開き直す：最後のホストが閉じるまで続ける
                    fm_GarvaRo.Run(Global.enumUc.Conchar);
                    break;
                case "来店サイクルグラフ":
                    Application.Run(new fm_GarvaRo(Global.enumUc.RaitenCycleGraph));
                    break;
                case "曜日別時間帯別グラフ":
                    Application.Run(new fm_GarvaRo(Global.enumUc.WeekTimeGraph));
                    break;
                case "インクリーズカルテ":
                    Application.Run(new fm_GarvaRo(Global.enumUc.Spons));
                    break;
                case "静脈認証_読み取り":
                    Application.Run(new fm_静脈認証_読み取り());
                    break;
                case "静脈認証_照合":
                    Application.Run(new fm_静脈認証_照合());
                    break;
                case "かんざし管理画面呼び出し":
                    Application.Run(new fm_かんざし管理画面呼び出し());
                    break;
                case "売上ABC分析":
                    Application.Run(new fm_GarvaRo(Global.enumUc.ABCKANALYSIS));
                    break;
                case "勤怠シフト":
                    Application.Run(new fm_GarvaRo(Global.enumUc.staff));
                    break;
                case "初回起動":
                    Application.Run(new fm_GarvaRo(Global.enumUc.Init));
                    break;
                case "検索履歴一覧":
                    Application.Run(new fm_GarvaRo(Global.enumUc.History));
                    break;
                #region v.2.11.8
                case "勤怠シフト_DORRIRIA":
                    Application.Run(new fm_GarvaRo(Global.enumUc.KinTai));
                    break;
                #endregion v.2.11.8

                // An unknown or empty KindNet opens the same Init screen as 初回起動.
                default: // 通常起動
                    Application.Run(new fm_GarvaRo(Global.enumUc.Init));
                    break;
            }

            // Runs only after the chosen form's loop returns, so the override normally applies to
            // one launch.
            Global.RewriteConfig("Return", "");

            // Mutex解放
            if (ownsMutex)
            {
                // Only an owner may release; a permitted duplicate never acquired the mutex.
                mutex.ReleaseMutex();
            }
        }
    }
}
