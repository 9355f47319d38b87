/*
 * Holds one set of calendar-month colors (background and foreground for weekdays, Saturdays and
 * Sundays) plus one font, and exposes them as designer-visible properties. Each property setter
 * stores the value, marks a matching modified flag, and raises one of three parameterless internal
 * events, so a subscriber can redraw. The private ResetX and ShouldSerializeX methods follow the
 * System.ComponentModel naming pattern, which property descriptors find by reflection to support a
 * Reset command and to decide what gets serialized. The instance owns the Font it holds and
 * releases it in Dispose.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace CyroTix.Win.Control
{
    /// <summary>
    /// 月内の曜日のスタイルを定義します。
    /// </summary>
    [TypeConverter(typeof(WeekStyleConverter))]
    [Serializable]
    public class WeekStyle : IDisposable
    {
        /// <summary>
        /// ChangePropertyBackColor イベントが発生する場合（プロパティの変更時に発生）に
        /// 呼び出されるメソッドを表します。
        /// </summary>
        internal delegate void ChangePropertyBackColorEventHandler();

        /// <summary>
        /// ChangePropertyForeColor イベントが発生する場合（プロパティの変更時に発生）に
        /// 呼び出されるメソッドを表します。
        /// </summary>
        internal delegate void ChangePropertyForeColorEventHandler();

        /// <summary>
        /// ChangePropertyFont イベントが発生する場合（プロパティの変更時に発生）に
        /// 呼び出されるメソッドを表します。
        /// </summary>
        internal delegate void ChangePropertyFontEventHandler();

        // 各プロパティの値を保持する変数
        private System.Drawing.Color _backColorWeekday = Color.Gray;
        /// <summary>
        /// These initializers and the literals in the matching Reset methods define the same
        /// defaults in two places. If one is changed without the other, Reset restores a value
        /// different from the one a new instance starts with.
        /// </summary>
        private System.Drawing.Color _backColorSaturday = Color.Blue;
        private System.Drawing.Color _backColorSunday = Color.Red;
        private System.Drawing.Color _foreColorWeekday = Color.White;
        private System.Drawing.Color _foreColorSaturday = Color.White;
        private System.Drawing.Color _foreColorSunday = Color.White;
        /// <summary>
        /// Each instance creates its own Font here. Because Dispose releases whatever Font is held
        /// at the time, sharing this object across instances would dispose it more than once.
        /// </summary>
        private System.Drawing.Font _font = new System.Drawing.Font("Meiryo UI", 9f);

        /// <summary>
        /// The events carry no arguments, and all three background properties raise the same
        /// ChangePropertyBackColor event. A handler therefore cannot tell which day changed and
        /// must re-read every background color; the same holds for the foreground event.
        /// </summary>
        internal event ChangePropertyBackColorEventHandler ChangePropertyBackColor;
        internal event ChangePropertyForeColorEventHandler ChangePropertyForeColor;
        internal event ChangePropertyFontEventHandler ChangePropertyFont;

        // プロパティの値が変更されたかを保持する変数
        private Boolean _backColorWeekdayModified;
        /// <summary>
        /// Each flag is set by its setter on any assignment, even one that assigns the default
        /// (setting BackColorWeekday to Color.Gray still yields true). Only the matching Reset
        /// method clears it. So serialization tracks whether a setter ran, not whether the value
        /// differs from the default.
        /// </summary>
        private Boolean _backColorSaturdayModified;
        private Boolean _backColorSundayModified;
        private Boolean _foreColorWeekdayModified;
        private Boolean _foreColorSaturdayModified;
        private Boolean _foreColorSundayModified;
        private Boolean _fontModified;

        /// <summary>
        /// 月内の曜日のスタイルを定義する WeekStyleを初期化します。
        /// </summary>
        public WeekStyle()
        {
            // nop
        }

        /// <summary>
        /// WeekStyle.Dispose()の実装です。
        /// </summary>
        /// <param name="disposing">disposeリソースの指定</param>
        private void Dispose(Boolean disposing)
        {
            // When disposing is false nothing is released, since the only managed resource here is
            // the Font.
            if (disposing)
            {
                // This disposes the Font currently held, including one assigned from outside
                // through the Font setter, so a caller that passed its own Font must not use it
                // after this object is disposed.
                _font.Dispose();
            }
        }

        #region IDisposable メンバ

        /// <summary>
        /// WeekStyleオブジェクトのリソースを解放します。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Called after the release so the garbage collector skips finalization for an object
            // already cleaned up explicitly.
            GC.SuppressFinalize(this);
        }

        #endregion

        #region プロパティ

        // 平日の背景色
        /// <summary>
        /// 月内の平日の背景色を取得または設定します。
        /// </summary>


        [CategoryAttribute("表示"),
        DescriptionAttribute("月内の平日の背景色です。")]
        public System.Drawing.Color BackColorWeekday
        {
            get { return this._backColorWeekday; }
            set
            {
                // The value is stored before the event fires, so a handler reading the property
                // sees the new color.
                this._backColorWeekday = value;
                this._backColorWeekdayModified = true;
                // The null check covers the case of no subscribers. The event fires on every
                // assignment, even when the new value equals the old one.
                if (ChangePropertyBackColor != null)
                {
                    ChangePropertyBackColor();
                }
            }
        }
        /// <summary>
        /// 月内の平日の背景色をリセットします。
        /// </summary>
        private void ResetBackColorWeekday()
        {
            // Restores the same default as the field initializer and clears the flag, so
            // ShouldSerializeBackColorWeekday then returns false. The event still fires so the
            // display refreshes to the default.
            this._backColorWeekday = Color.Gray;
            this._backColorWeekdayModified = false;
            if (ChangePropertyBackColor != null)
            {
                ChangePropertyBackColor();
            }
        }
        /// <summary>
        /// デフォルト値以外の場合、月内の平日の背景色を
        /// 初期化するコードのシリアライズが必要であることを示します。
        /// </summary>
        /// <returns>値が変更されている場合はtrue。</returns>
        private Boolean ShouldSerializeBackColorWeekday()
        {
            // Returns the modified flag directly rather than comparing against Color.Gray (see the
            // flag rules above the field declarations).
            return this._backColorWeekdayModified;
        }

        // 土曜日の背景色
        /// <summary>
        /// 月内の土曜日の背景色を取得または設定します。
        /// </summary>
        [CategoryAttribute("表示"),
        DescriptionAttribute("月内の土曜日の背景色です。")]
        public System.Drawing.Color BackColorSaturday
        {
            get { return this._backColorSaturday; }
            set
            {
                this._backColorSaturday = value;
                this._backColorSaturdayModified = true;
                if (ChangePropertyBackColor != null)
                {
                    ChangePropertyBackColor();
                }
            }
        }
        /// <summary>
        /// 月内の土曜日の背景色をリセットします。
        /// </summary>
        private void ResetBackColorSaturday()
        {
            // Default Blue must match the initializer of _backColorSaturday.
            this._backColorSaturday = Color.Blue;
            this._backColorSaturdayModified = false;
            if (ChangePropertyBackColor != null)
            {
                ChangePropertyBackColor();
            }
        }
        /// <summary>
        /// デフォルト値以外の場合、月内の土曜日の背景色を
        /// 初期化するコードのシリアライズが必要であることを示します。
        /// </summary>
        /// <returns>値が変更されている場合はtrue。</returns>
        private Boolean ShouldSerializeBackColorSaturday()
        {
            // True only after the setter ran and before any Reset.
            return this._backColorSaturdayModified;
        }

        // 日曜日の背景色
        /// <summary>
        /// 月内の日曜日の背景色を取得または設定します。
        /// </summary>
        [CategoryAttribute("表示"),
        DescriptionAttribute("月内の日曜日の背景色です。")]
        public System.Drawing.Color BackColorSunday
        {
            get { return this._backColorSunday; }
            set
            {
                this._backColorSunday = value;
                this._backColorSundayModified = true;
                if (ChangePropertyBackColor != null)
                {
                    ChangePropertyBackColor();
                }
            }
        }
        /// <summary>
        /// 月内の日曜日の背景色をリセットします。
        /// </summary>
        private void ResetBackColorSunday()
        {
            // Default Red must match the initializer of _backColorSunday. Like the other
            // background resets, this raises the shared background event.
            this._backColorSunday = Color.Red;
            this._backColorSundayModified = false;
            if (ChangePropertyBackColor != null)
            {
                ChangePropertyBackColor();
            }

        }
        /// <summary>
        /// デフォルト値以外の場合、月内の日曜日の背景色を
        /// 初期化するコードのシリアライズが必要であることを示します。
        /// </summary>
        /// <returns>値が変更されている場合はtrue。</returns>
        private Boolean ShouldSerializeBackColorSunday()
        {
            // True only after the setter ran and before any Reset.
            return this._backColorSundayModified;
        }

        // 平日の前景色
        /// <summary>
        /// 月内の平日の前景色を取得または設定します。
        /// </summary>
        [CategoryAttribute("表示"),
        DescriptionAttribute("月内の平日の前景色です。")]
        public System.Drawing.Color ForeColorWeekday
        {
            get { return this._foreColorWeekday; }
            set
            {
                // Same pattern as the background setters, but this raises the shared
                // ChangePropertyForeColor event used by all three foreground properties.
                this._foreColorWeekday = value;
                this._foreColorWeekdayModified = true;
                if (ChangePropertyForeColor != null)
                {
                    ChangePropertyForeColor();
                }
            }
        }
        /// <summary>
        /// 月内の平日の前景色をリセットします。
        /// </summary>
        private void ResetForeColorWeekday()
        {
            // Default White must match the initializer of _foreColorWeekday.
            this._foreColorWeekday = Color.White;
            this._foreColorWeekdayModified = false;
            if (ChangePropertyForeColor != null)
            {
                ChangePropertyForeColor();
            }
        }
        /// <summary>
        /// デフォルト値以外の場合、月内の平日の前景色を
        /// 初期化するコードのシリアライズが必要であることを示します。
        /// </summary>
        /// <returns>値が変更されている場合はtrue。</returns>
        private Boolean ShouldSerializeForeColorWeekday()
        {
            // True only after the setter ran and before any Reset.
            return this._foreColorWeekdayModified;
        }

        // 土曜日の前景色
        /// <summary>
        /// 月内の土曜日の前景色を取得または設定します。
        /// </summary>
        [CategoryAttribute("表示"),
        DescriptionAttribute("月内の土曜日の前景色です。")]
        public System.Drawing.Color ForeColorSaturday
        {
            get { return this._foreColorSaturday; }
            set
            {
                this._foreColorSaturday = value;
                this._foreColorSaturdayModified = true;
                if (ChangePropertyForeColor != null)
                {
                    ChangePropertyForeColor();
                }
            }
        }
        /// <summary>
        /// 月内の土曜日の前景色をリセットします。
        /// </summary>
        private void ResetForeColorSaturday()
        {
            // Default White must match the initializer of _foreColorSaturday.
            this._foreColorSaturday = Color.White;
            this._foreColorSaturdayModified = false;
            if (ChangePropertyForeColor != null)
            {
                ChangePropertyForeColor();
            }
        }
        /// <summary>
        /// デフォルト値以外の場合、月内の土曜日の前景色を
        /// 初期化するコードのシリアライズが必要であることを示します。
        /// </summary>
        /// <returns>値が変更されている場合はtrue。</returns>
        private Boolean ShouldSerializeForeColorSaturday()
        {
            // True only after the setter ran and before any Reset.
            return this._foreColorSaturdayModified;
        }

        // 日曜日の前景色
        /// <summary>
        /// 月内の日曜日の前景色を取得または設定します。
        /// </summary>
        [CategoryAttribute("表示"),
        DescriptionAttribute("月内の日曜日の前景色です。")]
        public System.Drawing.Color ForeColorSunday
        {
            get { return this._foreColorSunday; }
            set
            {
                this._foreColorSunday = value;
                this._foreColorSundayModified = true;
                if (ChangePropertyForeColor != null)
                {
                    ChangePropertyForeColor();
                }
            }
        }
        /// <summary>
        /// 月内の日曜日の前景色をリセットします。
        /// </summary>
        private void ResetForeColorSunday()
        {
            // Default White must match the initializer of _foreColorSunday.
            this._foreColorSunday = Color.White;
            this._foreColorSundayModified = false;
            if (ChangePropertyForeColor != null)
            {
                ChangePropertyForeColor();
            }
        }
        /// <summary>
        /// デフォルト値以外の場合、月内の日曜日の前景色を
        /// 初期化するコードのシリアライズが必要であることを示します。
        /// </summary>
        /// <returns>値が変更されている場合はtrue。</returns>
        private Boolean ShouldSerializeForeColorSunday()
        {
            // True only after the setter ran and before any Reset.
            return this._foreColorSundayModified;
        }

        // 月内のフォント
        /// <summary>
        /// 月内のフォントを取得または設定します。
        /// </summary>
        [CategoryAttribute("表示"),
        DescriptionAttribute("月内のフォントを決定します。")]
        public System.Drawing.Font Font
        {
            get { return this._font; }
            set
            {
                // The reference is stored as given, so the caller and this object share one Font
                // instance, and Dispose will dispose it along with this object.
                this._font = value;
                this._fontModified = true;
                if (ChangePropertyFont != null)
                {
                    ChangePropertyFont();
                }
            }
        }
        /// <summary>
        /// 月内のフォントをリセットします。
        /// </summary>
        private void ResetFont()
        {
            // Creates a new Font with the same family and size as the field initializer, so the
            // instance again owns a Font of its own.
            this._font = new System.Drawing.Font("Meiryo UI", 9f);
            this._fontModified = false;
            if (ChangePropertyFont != null)
            {
                ChangePropertyFont();
            }
        }
        /// <summary>
        /// デフォルト値以外の場合、月内のフォントを
        /// 初期化するコードのシリアライズが必要であることを示します。
        /// </summary>
        /// <returns>値が変更されている場合はtrue。</returns>
        private Boolean ShouldSerializeFont()
        {
            // True only after the Font setter ran and before ResetFont. Because a Font is a
            // reference type, this decides whether the designer writes out the font assignment at
            // all.
            return this._fontModified;
        }

        #endregion
    }
}
