/*
 * Holds the appearance settings of a month title (background and text colors, font, height, and
 * the previous-month and next-month arrow images) and tells an owner when any of them changes.
 * Each property setter stores the value, marks it as changed and raises that property's internal
 * event. A private ResetX method puts back the default, clears the mark and raises the same event.
 * A private ShouldSerializeX method reports the mark, so the designer writes out only the values
 * that differ from the defaults through a setter.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using CyroTix.Win.Control.Properties;

namespace CyroTix.Win.Control
{
    /// <summary>
    /// 月タイトルに対するスタイル情報を表すクラスです。
    /// </summary>
    [Serializable]
    [System.ComponentModel.TypeConverter(typeof(CyroTix.Win.Control.TitleStyleConverter))]
    public class TitleStyle : IDisposable
    {
        #region Member variables
        
        /// <summary>
        /// These initial values are the defaults; each ResetX method repeats the same value, so
        /// changing a default here means changing the matching Reset method too.
        /// </summary>
        private Color    _backColor     = SystemColors.Control;
        private Color    _foreColor     = Color.Black;
        private Font     _font          = new Font("Meiryo UI", 10f);
        private Int32    _height        = 25;
        private Image    _imgLeft       = Resources.arrow_left;
        private Image    _imgRight      = Resources.arrow_right;
        
        /// <summary>
        /// Each flag turns true in its property's setter and false only in its Reset method.
        /// Assigning a value equal to the default still sets the flag.
        /// </summary>
        private Boolean  _backColorModified;
        private Boolean  _foreColorModified;
        private Boolean  _fontModified;
        private Boolean  _heightModified;
        private Boolean  _imgLeftModified;
        private Boolean  _imgRightModified;

        #endregion


        #region Member events

        /// <summary>
        /// Every event takes no arguments, so a subscriber learns only which property changed and
        /// must read the new value from this object.
        /// </summary>
        internal delegate void ChangePropertyBackColorEventHandler();
        internal event ChangePropertyBackColorEventHandler ChangePropertyBackColor;

        internal delegate void ChangePropertyFontEventHandler();
        internal event ChangePropertyFontEventHandler ChangePropertyFont;

        internal delegate void ChangePropertyForeColorEventHandler();
        internal event ChangePropertyForeColorEventHandler ChangePropertyForeColor;

        internal delegate void ChangePropertyHeightEventHandler();
        internal event ChangePropertyHeightEventHandler ChangePropertyHeight;

        internal delegate void ChangePropertyPreviousMonthImageEventHandler();
        internal event ChangePropertyPreviousMonthImageEventHandler ChangePropertyPreviousMonthImage;

        internal delegate void ChangePropertyNextMonthImageEventHandler();
        internal event ChangePropertyNextMonthImageEventHandler ChangePropertyNextMonthImage;

        #endregion


        #region Constructor

        /// <summary>
        /// Initializes a new instance of the TitleStyle class.
        /// クラスの、新しいインスタンスを初期化します。
        /// </summary>
        public TitleStyle()
        {
        }
        #endregion


        #region Destructor

        
        /// <summary>
        /// 使用されているすべてのリソースを解放します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、
        /// アンマネージ リソースだけを解放する場合は false を指定します。</param>
        private void Dispose(Boolean disposing)
        {
            // Only the managed path frees anything; when disposing is false nothing is released.
            if (disposing)
            {
                // Only the font held at this moment is disposed, whether it is the default or one
                // assigned through Font. The two images are never disposed here.
                _font.Dispose();
            }
        }
        /// <summary>
        /// 使用されているすべてのリソースを解放します。
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Freeing is done, so the object is kept out of the finalization queue.
            GC.SuppressFinalize(this);
        }
        #endregion


        #region InternalProperty

        /// <summary>
        /// 月タイトルの、背景色を取得、設定します。
        /// </summary>
        [Category("表示"), Description("月タイトルの背景色です。")]
        public Color BackColor
        {
            // No value is compared or checked; every assignment marks the color as changed and
            // raises ChangePropertyBackColor.
            set
            {
                _backColor = value;
                _backColorModified = true;
                // The null check skips raising the event when nobody has subscribed; invoking a
                // null delegate would throw.
                if ( ChangePropertyBackColor != null )
                    ChangePropertyBackColor();
            }
            get { return _backColor; }
        }
        /// <summary>
        /// The designer can restore the default through this method even though it is private. It
        /// also raises the change event so the owner repaints.
        /// </summary>
        private void ResetBackColor()
        {
            _backColor = SystemColors.Control;
            _backColorModified = false;
            if ( ChangePropertyBackColor != null )
                ChangePropertyBackColor();
        }
        /// <summary>
        /// A false result keeps the designer from writing this property, so an unchanged color
        /// stays at its default when loaded again.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return _backColorModified;
        }
        /// <summary>
        /// 月タイトルの、前景色を取得、設定します。
        /// </summary>
        [Category("表示"), Description("月タイトルの前景色です。")]
        public Color ForeColor
        {
            set
            {
                _foreColor = value;
                _foreColorModified = true;
                if ( ChangePropertyForeColor != null )
                    ChangePropertyForeColor();
            }
            get { return _foreColor; }
        }
        private void ResetForeColor()
        {
            _foreColor = System.Drawing.Color.Black;
            _foreColorModified = false;
            if ( ChangePropertyForeColor != null )
                ChangePropertyForeColor();
        }
        private bool ShouldSerializeForeColor()
        {
            return _foreColorModified;
        }
        /// <summary>
        /// 月タイトルの、フォントを取得、設定します。
        /// </summary>
        [Category("表示"), Description("月タイトルのフォントを決定します。")]
        public Font Font
        {
            set
            {
                // The caller's Font object is stored as given, and the font held before is not
                // disposed. Assigning null is accepted, and the Font getter then returns null.
                _font = value;
                _fontModified = true;
                if ( ChangePropertyFont != null )
                    ChangePropertyFont();
            }
            get { return _font; }
        }
        private void ResetFont()
        {
            // Each reset builds a new Font object instead of reusing the one created by the field
            // initializer.
            _font = new Font("Meiryo UI", 10f);
            _fontModified = false;
            if ( ChangePropertyFont != null )
                ChangePropertyFont();
        }
        private bool ShouldSerializeFont()
        {
            return _fontModified;
        }
        /// <summary>
        /// 月タイトルの高さを取得、設定します。
        /// </summary>
        [Category("表示"), Description("月タイトルの高さを決定します。")]
        public Int32 Height
        {
            // Any Int32 is accepted, including zero or a negative number. For example, Height = 0
            // stores 0, sets the flag and raises ChangePropertyHeight.
            set
            {
                _height = value;
                _heightModified = true;
                if ( ChangePropertyHeight != null )
                    ChangePropertyHeight();
            }
            get { return _height; }
        }
        private void ResetHeight()
        {
            _height = 25;
            _heightModified = false;
            if ( ChangePropertyHeight != null )
                ChangePropertyHeight();
        }
        private bool ShouldSerializeHeight()
        {
            return _heightModified;
        }
        /// <summary>
        /// 前月への移動を表す画像を取得、設定します。
        /// </summary>
        [Category("表示"), Description("前月への移動を表すイメージです。")]
        public Image PreviousMonthImage
        {
            // The image behind the previous-month arrow is stored by reference, and null is not
            // rejected.
            set
            {
                _imgLeft = value;
                _imgLeftModified = true;
                if ( ChangePropertyPreviousMonthImage != null )
                    ChangePropertyPreviousMonthImage();
            }
            get { return _imgLeft; }
        }
        private void ResetPreviousMonthImage()
        {
            // The default is read again from the project resources. The image replaced here is not
            // disposed.
            _imgLeft = Resources.arrow_left;
            _imgLeftModified = false;
            if ( ChangePropertyPreviousMonthImage != null )
                ChangePropertyPreviousMonthImage();
        }
        private bool ShouldSerializePreviousMonthImage()
        {
            return _imgLeftModified;
        }
        /// <summary>
        /// 次月への移動を表す画像を取得、設定します。
        /// </summary>
        [Category("表示"), Description("次月への移動を表すイメージです。")]
        public Image NextMonthImage
        {
            set
            {
                // Works the same way as PreviousMonthImage, for the next-month arrow.
                _imgRight = value;
                _imgRightModified = true;
                if ( ChangePropertyNextMonthImage != null )
                    ChangePropertyNextMonthImage();
            }
            get { return _imgRight; }
        }
        private void ResetNextMonthImage()
        {
            _imgRight = Resources.arrow_right;
            _imgRightModified = false;
            if ( ChangePropertyNextMonthImage != null )
                ChangePropertyNextMonthImage();
        }
        /// <summary>
        /// Returns true only after NextMonthImage has been assigned since the last reset.
        /// </summary>
        private bool ShouldSerializeNextMonthImage()
        {
            return _imgRightModified;
        }
        #endregion
    }
}
