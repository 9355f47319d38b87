/*
 * Provides the screen images as generated 16x16 solid bitmaps instead of stored files. Each
 * property passes a color to Plain, and Plain builds that bitmap once per property name and caches
 * it in a static dictionary. Every read after that returns the same Bitmap instance.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace GarvaRo.Properties
{
    /// <summary>
    /// 画面で使う画像（16x16の無地。色の名前の画像はその色、半透明は半透明の黒、ほかは透明）
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Holds one bitmap per property name for the life of the process; the instances are
        /// shared, so a caller that disposes one breaks every later reader.
        /// </summary>
        private static readonly Dictionary<string, Bitmap> images = new Dictionary<string, Bitmap>();

        /// <summary>
        /// 無地の画像を返す（名前ごとに一度だけ作る）
        /// </summary>
        private static Bitmap Plain(Color color, [CallerMemberName] string name = "")
        {
            Bitmap bmp;
            if (!images.TryGetValue(name, out bmp))
            {
                bmp = new Bitmap(16, 16);
                // The Graphics object is disposed right after the fill; the bitmap itself stays
                // alive in the cache.
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(color);
                images[name] = bmp;
            }
            return bmp;
        }

        /// <summary>
        /// Alpha 128 of 255 makes this roughly half-opaque black.
        /// </summary>
        internal static Bitmap 半透明 { get { return Plain(Color.FromArgb(128, Color.Black)); } }
        internal static Bitmap 付箋_白 { get { return Plain(Color.White); } }
        internal static Bitmap 付箋_赤 { get { return Plain(Color.Red); } }
        internal static Bitmap 付箋_橙 { get { return Plain(Color.Orange); } }
        internal static Bitmap 付箋_黄 { get { return Plain(Color.Yellow); } }
        internal static Bitmap 付箋_緑 { get { return Plain(Color.LimeGreen); } }
        internal static Bitmap 付箋_青 { get { return Plain(Color.DeepSkyBlue); } }
        internal static Bitmap 付箋_紫 { get { return Plain(Color.MediumPurple); } }
        internal static Bitmap 赤 { get { return Plain(Color.Red); } }
        internal static Bitmap 青 { get { return Plain(Color.Blue); } }
        internal static Bitmap 黄 { get { return Plain(Color.Yellow); } }
        internal static Bitmap ボタン既読 { get { return Plain(Color.LightGray); } }
        internal static Bitmap ボタン未読 { get { return Plain(Color.OrangeRed); } }
        /// <summary>
        /// From here on, every image is fully transparent, so it shows whatever lies behind it.
        /// </summary>
        internal static Bitmap 矢印_右 { get { return Plain(Color.Transparent); } }
        internal static Bitmap 矢印_左 { get { return Plain(Color.Transparent); } }
        internal static Bitmap APPCODE { get { return Plain(Color.Transparent); } }
        internal static Bitmap APPCODE_Rec { get { return Plain(Color.Transparent); } }
        internal static Bitmap ペン { get { return Plain(Color.Transparent); } }
        internal static Bitmap 拡大 { get { return Plain(Color.Transparent); } }
        internal static Bitmap 縮小 { get { return Plain(Color.Transparent); } }
        internal static Bitmap 更新 { get { return Plain(Color.Transparent); } }
        internal static Bitmap 誕生日 { get { return Plain(Color.Transparent); } }
    }
}
