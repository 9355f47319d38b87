/*
 * The settings class, with no properties of its own; Default returns a single instance wrapped by
 * ApplicationSettingsBase.Synchronized, which locks access.
 */
using System.Configuration;

namespace GarvaRo.Properties
{
    /// <summary>
    /// アプリケーション設定（設定項目なし。設定は Global.ReadConfig と ini ファイルで扱う）
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }
    }
}
