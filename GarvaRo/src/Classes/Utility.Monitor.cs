/*
 * Blocks the calling thread while another program named in Astaff2.ini has the screen. Monitor and
 * Monitor_ReserveList each name an [INIT] key, and WaitCleared polls that key through
 * ReadAstaff2Ini until its value becomes empty or "0", or until the token is cancelled.
 * FlushMemory forces a full garbage collection and has nothing to do with the waiting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace GarvaRo.Classes
{
    public static partial class Utility
    {
        #region 他プログラムの終了待ち
        /// <summary>
        /// 他のプログラム（Astaff2.ini の YoyakuNet）に切り替えた後、戻ってくるまで待つ。
        /// 呼び出し元が NetScreen に "1"/"2" を書いてから呼ぶ。切り替え先が終わって NetScreen を
        /// 空（または"0"）にしたら戻る。0.3秒ごとに確認し、キャンセルされても戻る。
        /// </summary>
        public static void Monitor(CancellationTokenSource cts)
        {
            WaitCleared("NetScreen", cts);
        }

        /// <summary>
        /// 予約一覧から他のプログラムに切り替えた後、戻ってくるまで待つ（YoyakuListNetEnd が空か"0"になるまで）
        /// </summary>
        public static void Monitor_ReserveList(CancellationTokenSource cts)
        {
            WaitCleared("YoyakuListNetEnd", cts);
        }

        /// <summary>
        /// The value is checked once at once, then every 300 ms. WaitOne returns true as soon as
        /// cts is cancelled, which ends the loop. A null value, from a missing key or an
        /// IOException, is neither "" nor "0", so the wait goes on.
        /// </summary>
        private static void WaitCleared(string key, CancellationTokenSource cts)
        {
            do
            {
                string value = ReadAstaff2Ini(key);
                if (value == "" || value == "0") return;
            } while (!cts.Token.WaitHandle.WaitOne(300));
        }

        /// <summary>
        /// Astaff2.ini の [INIT] の値を読む（書き込み中でも妨げない。キーが無い・読めないときはnull）
        /// </summary>
        private static string ReadAstaff2Ini(string key)
        {
            try
            {
                string text;
                // FileShare.ReadWrite | FileShare.Delete lets the read go ahead while the other
                // program holds the file open for writing or replaces it. A missing file raises
                // FileNotFoundException, which is an IOException and so yields null.
                using (FileStream fs = new FileStream(MapPath(Global.g_IniFilePath + "Astaff2.ini"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                using (StreamReader sr = new StreamReader(fs, IniEncoding))
                {
                    text = sr.ReadToEnd();
                }
                // Splitting on '\n' alone leaves a trailing '\r' on CRLF lines. FindKey trims
                // lines before comparing and the value is trimmed below, so both line endings
                // work.
                List<string> lines = new List<string>(text.Split('\n'));
                int index = FindKey(lines, "INIT", key);
                return index < 0 ? null : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
            }
            catch (IOException)
            {
                return null;
            }
        }
        #endregion

        #region メモリ
        /// <summary>
        /// 使い終わったメモリを解放する
        /// </summary>
        public static void FlushMemory()
        {
            // The second Collect reclaims the objects whose finalizers ran during
            // WaitForPendingFinalizers.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
        #endregion
    }
}
