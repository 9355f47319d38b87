/*
 * Holds shared settings such as the ini folder, the first-start flag and the list of screens
 * fm_GarvaRo can show. It also has helpers that read and write appSettings in the executable's own
 * config file. Each helper opens the config again, so values saved by RewriteConfig or ConfigReset
 * are seen by the next ReadConfig.
 */
using System.Configuration;

namespace GarvaRo.Classes
{
    /// <summary>
    /// 共通変数・共通処理
    /// </summary>
    public static partial class Global
    {
        #region 変数
        /// <summary>iniファイルのフォルダ（末尾は\）</summary>
        public static string g_IniFilePath = "C:\\front\\astaff2\\";

        /// <summary>初回起動（エラー時はメッセージを出さずに終了する）</summary>
        public static bool StartFLG = false;

        /// <summary>fm_GarvaRoに表示する画面</summary>
        public enum enumUc
        {
            Init,
            Conchar,
            予約一覧,
            予約一覧_サロン別,
            uc_予約一覧,
            RaitenCycleGraph,
            WeekTimeGraph,
            Spons,
            ABCKANALYSIS,
            staff,
            KinTai,
            History,
        }
        #endregion

        #region コンフィグ（GarvaRo.exe.config の appSettings）
        private static Configuration OpenConfig()
        {
            // The config file is found from the location of the assembly containing Global.
            return ConfigurationManager.OpenExeConfiguration(typeof(Global).Assembly.Location);
        }

        /// <summary>
        /// コンフィグの値を読み込む（キーが無ければ既定値）
        /// </summary>
        public static string ReadConfig(string key, string defaultValue)
        {
            KeyValueConfigurationElement element = OpenConfig().AppSettings.Settings[key];
            return element == null ? defaultValue : element.Value;
        }

        /// <summary>
        /// コンフィグの値を書き換える
        /// </summary>
        public static void RewriteConfig(string key, string value)
        {
            Configuration config = OpenConfig();
            // Removing before adding both replaces an existing key and creates a missing one. A
            // null value is written as "".
            config.AppSettings.Settings.Remove(key);
            config.AppSettings.Settings.Add(key, value ?? "");
            config.Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// コンフィグの値をすべて空にする
        /// </summary>
        public static void ConfigReset()
        {
            Configuration config = OpenConfig();
            foreach (KeyValueConfigurationElement element in config.AppSettings.Settings)
            {
                // The keys stay and only their values become "", so afterwards ReadConfig returns
                // "" rather than its default value.
                element.Value = "";
            }
            config.Save(ConfigurationSaveMode.Modified);
        }
        #endregion
    }
}
