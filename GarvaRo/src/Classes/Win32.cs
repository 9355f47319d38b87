/*
 * Window message and system-command constants, with the standard Windows values, for
 * window-message handling.
 */
namespace GarvaRo.Classes
{
    /// <summary>
    /// ウィンドウメッセージの定数
    /// </summary>
    public static class Win32
    {
        public const int WM_SYSCOMMAND = 0x0112;
        public const int WM_NCLBUTTONDBLCLK = 0x00A3;
        public const int SC_CLOSE = 0xF060;
    }
}
