using System;

namespace CyroTix.Win.Control
{
    /// <summary>
    /// Style settings for a calendar control's day cells. Every colour and the font follow one
    /// pattern. The setter stores the value, marks it modified and raises its own change event. A
    /// private Reset method restores the default. A private ShouldSerialize method tells the
    /// designer whether to write the value out.
    /// </summary>
    [Serializable]
    [System.ComponentModel.TypeConverter(typeof (DayStyleConverter))]
    public class DayStyle : IDisposable
    {
        #region "Delegetes"

        /// <summary>
        /// These delegates take no arguments. A subscriber learns only which setting changed, from
        /// the event that fired, and must read the property to get the new value.
        /// </summary>
        internal delegate void ChangePropertyBackColorSaturdayEventHandler();

        internal delegate void ChangePropertyBackColorScopeOutEventHandler();

        internal delegate void ChangePropertyBackColorSundayEventHandler();

        internal delegate void ChangePropertyBackColorWeekdayEventHandler();

        internal delegate void ChangePropertyFontEventHandler();

        internal delegate void ChangePropertyForeColorSaturdayEventHandler();

        internal delegate void ChangePropertyForeColorScopeOutEventHandler();

        internal delegate void ChangePropertyForeColorSundayEventHandler();

        internal delegate void ChangePropertyForeColorTodayEventHandler();

        internal delegate void ChangePropertyForeColorWeekdayEventHandler();

        #endregion // Delegetes

        #region "Datas"

        /// <summary>
        /// One handler list per setting. A change to one colour notifies only that colour's
        /// subscribers.
        /// </summary>
        private ChangePropertyBackColorWeekdayEventHandler
            _changePropertyBackColorWeekday; // ChangePropertyBackColorWeekdayEventHandler 'イベント宣言

        private ChangePropertyBackColorSaturdayEventHandler
            _changePropertyBackColorSaturday; // ChangePropertyBackColorSaturdayEventHandler 'イベント宣言

        private ChangePropertyBackColorSundayEventHandler
            _changePropertyBackColorSunday; // ChangePropertyBackColorSundayEventHandler 'イベント宣言

        private ChangePropertyBackColorScopeOutEventHandler
            _changePropertyBackColorScopeOut; // ChangePropertyBackColorScopeOutEventHandler 'イベント宣言

        private ChangePropertyForeColorWeekdayEventHandler
            _changePropertyForeColorWeekday; // ChangePropertyForeColorWeekdayEventHandler 'イベント宣言

        private ChangePropertyForeColorSaturdayEventHandler
            _changePropertyForeColorSaturday; // ChangePropertyForeColorSaturdayEventHandler 'イベント宣言

        private ChangePropertyForeColorSundayEventHandler
            _changePropertyForeColorSunday; // ChangePropertyForeColorSundayEventHandler 'イベント宣言

        private ChangePropertyForeColorScopeOutEventHandler
            _changePropertyForeColorScopeOut; // ChangePropertyForeColorScopeOutEventHandler 'イベント宣言

        private ChangePropertyForeColorTodayEventHandler
            _changePropertyForeColorToday; // ChangePropertyForeColorTodayEventHandler 'イベント宣言

        private ChangePropertyFontEventHandler _changePropertyFont; // ChangePropertyFontEventHandler 'イベント宣言

        #endregion // Datas

        /// <summary>
        /// 既定値とは違う設定を行った後か。
        /// </summary>
        private bool _mbackColorWeekdayModified;

        /// <summary>
        /// Each flag records whether its property was assigned since construction or the last
        /// reset. ShouldSerialize reads the flag rather than comparing the value with the default.
        /// </summary>
        private bool _backColorSaturdayModified;
        private bool _backColorSundayModified;
        private bool _backColorScopeOutModified;
        private bool _foreColorWeekdayModified;
        private bool _foreColorSaturdayModified;
        private bool _foreColorSundayModified;
        private bool _foreColorScopeOutModified;
        private bool _foreColorTodayModified;
        private bool _fontModified;

        /// <summary>
        /// 変化をイベントのサブスクライバへ知らせる。
        /// </summary>
        internal event ChangePropertyBackColorWeekdayEventHandler ChangePropertyBackColorWeekday
        {
            // Delegate.Combine returns the other argument when one side is null, so the first
            // subscriber becomes the whole list. Delegate.Remove returns null once the last
            // subscriber is removed, which the setters rely on when they check for null.
            add { _changePropertyBackColorWeekday = (ChangePropertyBackColorWeekdayEventHandler) Delegate.Combine(_changePropertyBackColorWeekday, value); }
            remove { _changePropertyBackColorWeekday = (ChangePropertyBackColorWeekdayEventHandler) Delegate.Remove(_changePropertyBackColorWeekday, value); }
        }

        /// <summary>
        /// 変化をイベントのサブスクライバへ知らせる。
        /// </summary>
        internal event ChangePropertyBackColorSaturdayEventHandler ChangePropertyBackColorSaturday
        {
            add { _changePropertyBackColorSaturday = (ChangePropertyBackColorSaturdayEventHandler) Delegate.Combine(_changePropertyBackColorSaturday, value); }
            remove { _changePropertyBackColorSaturday = (ChangePropertyBackColorSaturdayEventHandler) Delegate.Remove(_changePropertyBackColorSaturday, value); }
        }

        /// <summary>
        /// 変化をイベントのサブスクライバへ知らせる。
        /// </summary>
        internal event ChangePropertyBackColorSundayEventHandler ChangePropertyBackColorSunday
        {
            add { _changePropertyBackColorSunday = (ChangePropertyBackColorSundayEventHandler) Delegate.Combine(_changePropertyBackColorSunday, value); }
            remove { _changePropertyBackColorSunday = (ChangePropertyBackColorSundayEventHandler) Delegate.Remove(_changePropertyBackColorSunday, value); }
        }

        /// <summary>
        /// 変化をイベントのサブスクライバへ知らせる。
        /// </summary>
        internal event ChangePropertyBackColorScopeOutEventHandler ChangePropertyBackColorScopeOut
        {
            add { _changePropertyBackColorScopeOut = (ChangePropertyBackColorScopeOutEventHandler) Delegate.Combine(_changePropertyBackColorScopeOut, value); }
            remove { _changePropertyBackColorScopeOut = (ChangePropertyBackColorScopeOutEventHandler) Delegate.Remove(_changePropertyBackColorScopeOut, value); }
        }

        /// <summary>
        /// 変化をイベントのサブスクライバへ知らせる。
        /// </summary>
        internal event ChangePropertyForeColorWeekdayEventHandler ChangePropertyForeColorWeekday
        {
            add { _changePropertyForeColorWeekday = (ChangePropertyForeColorWeekdayEventHandler) Delegate.Combine(_changePropertyForeColorWeekday, value); }
            remove { _changePropertyForeColorWeekday = (ChangePropertyForeColorWeekdayEventHandler) Delegate.Remove(_changePropertyForeColorWeekday, value); }
        }

        /// <summary>
        /// 変化をイベントのサブスクライバへ知らせる。
        /// </summary>
        internal event ChangePropertyForeColorSaturdayEventHandler ChangePropertyForeColorSaturday
        {
            add { _changePropertyForeColorSaturday = (ChangePropertyForeColorSaturdayEventHandler) Delegate.Combine(_changePropertyForeColorSaturday, value); }
            remove { _changePropertyForeColorSaturday = (ChangePropertyForeColorSaturdayEventHandler) Delegate.Remove(_changePropertyForeColorSaturday, value); }
        }

        /// <summary>
        /// 変化をイベントのサブスクライバへ知らせる。
        /// </summary>
        internal event ChangePropertyForeColorSundayEventHandler ChangePropertyForeColorSunday
        {
            add { _changePropertyForeColorSunday = (ChangePropertyForeColorSundayEventHandler) Delegate.Combine(_changePropertyForeColorSunday, value); }
            remove { _changePropertyForeColorSunday = (ChangePropertyForeColorSundayEventHandler) Delegate.Remove(_changePropertyForeColorSunday, value); }
        }

        /// <summary>
        /// 変化をイベントのサブスクライバへ知らせる。
        /// </summary>
        internal event ChangePropertyForeColorScopeOutEventHandler ChangePropertyForeColorScopeOut
        {
            add { _changePropertyForeColorScopeOut = (ChangePropertyForeColorScopeOutEventHandler) Delegate.Combine(_changePropertyForeColorScopeOut, value); }
            remove { _changePropertyForeColorScopeOut = (ChangePropertyForeColorScopeOutEventHandler) Delegate.Remove(_changePropertyForeColorScopeOut, value); }
        }

        /// <summary>
        /// 変化をイベントのサブスクライバへ知らせる。
        /// </summary>
        internal event ChangePropertyForeColorTodayEventHandler ChangePropertyForeColorToday
        {
            add { _changePropertyForeColorToday = (ChangePropertyForeColorTodayEventHandler) Delegate.Combine(_changePropertyForeColorToday, value); }
            remove { _changePropertyForeColorToday = (ChangePropertyForeColorTodayEventHandler) Delegate.Remove(_changePropertyForeColorToday, value); }
        }

        /// <summary>
        /// 変化をイベントのサブスクライバへ知らせる。
        /// </summary>
        internal event ChangePropertyFontEventHandler ChangePropertyFont
        {
            add { _changePropertyFont = (ChangePropertyFontEventHandler) Delegate.Combine(_changePropertyFont, value); }
            remove { _changePropertyFont = (ChangePropertyFontEventHandler) Delegate.Remove(_changePropertyFont, value); }
        }

        #region "Fileds"

        /// <summary>
        /// Each initial value here is repeated in the matching Reset method. Changing a default
        /// means changing both places, or Reset will restore a different colour from the one a new
        /// instance starts with.
        /// </summary>
        private System.Drawing.Color
            _backColorWeekday = System.Drawing.Color.White; // this is our filed for back color in weekday

        /// <summary>
        /// FromArgb with three arguments gives full alpha. Here that is A=255, R=230, G=230, B=250,
        /// and ResetBackColorSaturday must use the same three numbers.
        /// </summary>
        private System.Drawing.Color
            _backColorSaturday = System.Drawing.Color.FromArgb(230, 230, 250);
            // this is our filed for back color in saturday

        private System.Drawing.Color
            _backColorSunday = System.Drawing.Color.FromArgb(254, 208, 224); // this is our filed for back color in sunday

        /// <summary>
        /// Full alpha with R, G and B all 220, which is repeated in ResetBackColorScopeOut.
        /// </summary>
        private System.Drawing.Color
            _backColorScopeOut = System.Drawing.Color.FromArgb(220, 220, 220); // this is our filed for back color outside scope the current month

        private System.Drawing.Color
            _foreColorWeekday = System.Drawing.Color.Black; // this is our filed for fore color in weekday days

        private System.Drawing.Color
            _foreColorSaturday = System.Drawing.Color.Blue; // this is our filed for fore color in saturday days

        private System.Drawing.Color
            _foreColorSunday = System.Drawing.Color.Red; // this is our filed for fore color in sunday days

        /// <summary>
        /// Taken from the KnownColor table, and ResetForeColorScopeOut uses the same KnownColor
        /// value.
        /// </summary>
        private System.Drawing.Color
            _foreColorScopeOut = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.DarkGray);
            // this is our filed for fore color outside scope the current month

        private System.Drawing.Color
            _foreColorToday =
                System.Drawing.Color.LimeGreen; // this is our filed for fore color in the current day

        /// <summary>
        /// Dispose releases whatever Font this field holds at that time. That includes a Font
        /// passed in through the Font setter, so a caller who shares that instance elsewhere sees
        /// it disposed along with this style.
        /// </summary>
        private System.Drawing.Font _font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular,
                                                                    System.Drawing.GraphicsUnit.Point); // font

        #endregion // Fileds

        #region "Dispose"

        /// <summary>
        /// dispose the resources the control reserved like Graphics etc.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Only the managed Font is released, and only when called from Dispose(). With
            // disposing false nothing is touched.
            if (disposing)
            {
                _font.Dispose(); // dispose the font object
            }
        }

        /// <summary>
        /// release the resources held by this style.
        /// </summary>
        public void Dispose()
        {
            // Calls Dispose(bool) with true, so the font is released.
            Dispose(true);
            // The style is already cleaned up at this point, so the runtime is told not to run a
            // finalizer for it.
            GC.SuppressFinalize(this);
        }

        #endregion // Dispose

        #region "Currently Colors"

        /// <summary>
        /// get or set a back color for weekday
        /// </summary>
        [System.ComponentModel.Description("平日の背景色です。")]
        [System.ComponentModel.Category("表示")]
        public System.Drawing.Color BackColorWeekday
        {
            get { return _backColorWeekday; }
            set
            {
                _backColorWeekday = value;
                // The flag is set on every assignment, even when the value equals the default.
                // Assigning White explicitly still makes ShouldSerialize return true, and only the
                // Reset method clears it.
                _mbackColorWeekdayModified = true;
                // The field is null while nothing is subscribed. Invoking it then would throw
                // NullReferenceException, so every raise is guarded this way.
                if (_changePropertyBackColorWeekday != null)
                {
                    // The event is raised on every assignment, including one that leaves the value
                    // unchanged. Subscribers should expect repeated notifications.
                    _changePropertyBackColorWeekday();
                }
            }
        }

        /// <summary>
        /// this method return a values for back color in weekday that set default
        /// </summary>
        private void ResetBackColorWeekday()
        {
            // Must equal the field initializer for _backColorWeekday.
            _backColorWeekday = System.Drawing.Color.White;
            // Clearing the flag stops the designer from writing this property out.
            _mbackColorWeekdayModified = false;
            if (_changePropertyBackColorWeekday != null)
            {
                // Reset also notifies subscribers, so a control redraws after a designer reset
                // just as it does after a normal set.
                _changePropertyBackColorWeekday();
            }
        }

        /// <summary>
        /// this method return true if the back color in weekday property has ben changed and it is not set to default
        /// </summary>
        private bool ShouldSerializeBackColorWeekday()
        {
            // The designer finds ShouldSerializeBackColorWeekday and ResetBackColorWeekday by
            // reflection, using the property name. They can stay private, but renaming the
            // property without renaming both of them breaks serialization and the designer's Reset
            // command.
            return _mbackColorWeekdayModified;
        }

        /// <summary>
        /// get or set a back color for saturday
        /// </summary>
        [System.ComponentModel.Category("表示")]
        [System.ComponentModel.Description("土曜日の背景色です。")]
        public System.Drawing.Color BackColorSaturday
        {
            get { return _backColorSaturday; }
            set
            {
                _backColorSaturday = value;
                // Set even when the assigned value equals the default, as with every other setting
                // here.
                _backColorSaturdayModified = true;
                if (_changePropertyBackColorSaturday != null)
                {
                    _changePropertyBackColorSaturday();
                }
            }
        }

        /// <summary>
        /// this method return a values for back color in saturday that set default
        /// </summary>
        private void ResetBackColorSaturday()
        {
            // Same three numbers as the _backColorSaturday initializer.
            _backColorSaturday = System.Drawing.Color.FromArgb(230, 230, 250);
            _backColorSaturdayModified = false;
            if (_changePropertyBackColorSaturday != null)
            {
                _changePropertyBackColorSaturday();
            }
        }

        /// <summary>
        /// this method return true if the back color in saturday property has ben changed and it is not set to default
        /// </summary>
        private bool ShouldSerializeBackColorSaturday()
        {
            return _backColorSaturdayModified;
        }

        /// <summary>
        /// get or set a back color for sunday
        /// </summary>
        [System.ComponentModel.Description("日曜日の背景色です。")]
        [System.ComponentModel.Category("表示")]
        public System.Drawing.Color BackColorSunday
        {
            get { return _backColorSunday; }
            set
            {
                _backColorSunday = value;
                _backColorSundayModified = true;
                if (_changePropertyBackColorSunday != null)
                {
                    _changePropertyBackColorSunday();
                }
            }
        }

        /// <summary>
        /// this method return a values for back color in sunday that set default
        /// </summary>
        private void ResetBackColorSunday()
        {
            // Must stay equal to the _backColorSunday initializer, which gives A=255, R=254,
            // G=208, B=224.
            _backColorSunday = System.Drawing.Color.FromArgb(254, 208, 224);
            _backColorSundayModified = false;
            if (_changePropertyBackColorSunday != null)
            {
                _changePropertyBackColorSunday();
            }
        }

        /// <summary>
        /// this method return true if the back color in sunday property has ben changed and it is not set to default
        /// </summary>
        private bool ShouldSerializeBackColorSunday()
        {
            return _backColorSundayModified;
        }

        /// <summary>
        /// get or set a back color for outside scope current month
        /// </summary>
        [System.ComponentModel.Description("表示月以外の背景色です。")]
        [System.ComponentModel.Category("表示")]
        public System.Drawing.Color BackColorScopeOut
        {
            get { return _backColorScopeOut; }
            set
            {
                _backColorScopeOut = value;
                _backColorScopeOutModified = true;
                if (_changePropertyBackColorScopeOut != null)
                {
                    _changePropertyBackColorScopeOut();
                }
            }
        }

        /// <summary>
        /// this method return a values for back color outside scope current month that set default
        /// </summary>
        private void ResetBackColorScopeOut()
        {
            // Must stay equal to the _backColorScopeOut initializer.
            _backColorScopeOut = System.Drawing.Color.FromArgb(220, 220, 220);
            _backColorScopeOutModified = false;
            if (_changePropertyBackColorScopeOut != null)
            {
                _changePropertyBackColorScopeOut();
            }
        }

        /// <summary>
        /// this method return true if the back color outside scope current month property has ben changed and it is not set to default
        /// </summary>
        private bool ShouldSerializeBackColorScopeOut()
        {
            return _backColorScopeOutModified;
        }

        /// <summary>
        /// get or set a fore color for weekday
        /// </summary>
        [System.ComponentModel.Category("表示")]
        [System.ComponentModel.Description("平日の前景色です。")]
        public System.Drawing.Color ForeColorWeekday
        {
            get { return _foreColorWeekday; }
            set
            {
                _foreColorWeekday = value;
                _foreColorWeekdayModified = true;
                if (_changePropertyForeColorWeekday != null)
                {
                    _changePropertyForeColorWeekday();
                }
            }
        }

        /// <summary>
        /// this method return a values for fore color in weekday that set default
        /// </summary>
        private void ResetForeColorWeekday()
        {
            // Must stay equal to the _foreColorWeekday initializer.
            _foreColorWeekday = System.Drawing.Color.Black;
            _foreColorWeekdayModified = false;
            if (_changePropertyForeColorWeekday != null)
            {
                _changePropertyForeColorWeekday();
            }
        }

        /// <summary>
        /// this method return true if the fore color in weekday property has ben changed and it is not set to default
        /// </summary>
        private bool ShouldSerializeForeColorWeekday()
        {
            return _foreColorWeekdayModified;
        }

        /// <summary>
        /// get or set a fore color for saturday
        /// </summary>
        [System.ComponentModel.Category("表示")]
        [System.ComponentModel.Description("土曜日の前景色です。")]
        public System.Drawing.Color ForeColorSaturday
        {
            get { return _foreColorSaturday; }
            set
            {
                _foreColorSaturday = value;
                _foreColorSaturdayModified = true;
                if (_changePropertyForeColorSaturday != null)
                {
                    _changePropertyForeColorSaturday();
                }
            }
        }

        /// <summary>
        /// this method return a values for fore color in saturday that set default
        /// </summary>
        private void ResetForeColorSaturday()
        {
            // Must stay equal to the _foreColorSaturday initializer.
            _foreColorSaturday = System.Drawing.Color.Blue;
            _foreColorSaturdayModified = false;
            if (_changePropertyForeColorSaturday != null)
            {
                _changePropertyForeColorSaturday();
            }
        }

        /// <summary>
        /// this method return true if the fore color in saturday property has ben changed and it is not set to default
        /// </summary>
        private bool ShouldSerializeForeColorSaturday()
        {
            return _foreColorSaturdayModified;
        }

        /// <summary>
        /// get or set a fore color for sunday
        /// </summary>
        [System.ComponentModel.Category("表示")]
        [System.ComponentModel.Description("日曜日の前景色です。")]
        public System.Drawing.Color ForeColorSunday
        {
            get { return _foreColorSunday; }
            set
            {
                _foreColorSunday = value;
                _foreColorSundayModified = true;
                if (_changePropertyForeColorSunday != null)
                {
                    _changePropertyForeColorSunday();
                }
            }
        }

        /// <summary>
        /// this method return a values for fore color in sunday that set default
        /// </summary>
        private void ResetForeColorSunday()
        {
            // Must stay equal to the _foreColorSunday initializer.
            _foreColorSunday = System.Drawing.Color.Red;
            _foreColorSundayModified = false;
            if (_changePropertyForeColorSunday != null)
            {
                _changePropertyForeColorSunday();
            }
        }

        /// <summary>
        /// this method return true if the fore color in sunday property has ben changed and it is not set to default
        /// </summary>
        private bool ShouldSerializeForeColorSunday()
        {
            return _foreColorSundayModified;
        }

        /// <summary>
        /// get or set a fore color for outside scope current month 
        /// </summary>
        [System.ComponentModel.Description("表示月以外の前景色です。")]
        [System.ComponentModel.Category("表示")]
        public System.Drawing.Color ForeColorScopeOut
        {
            get { return _foreColorScopeOut; }
            set
            {
                _foreColorScopeOut = value;
                _foreColorScopeOutModified = true;
                if (_changePropertyForeColorScopeOut != null)
                {
                    _changePropertyForeColorScopeOut();
                }
            }
        }

        /// <summary>
        /// this method return a values for fore color outside scope current month that set default
        /// </summary>
        private void ResetForeColorScopeOut()
        {
            // Must stay equal to the _foreColorScopeOut initializer.
            _foreColorScopeOut = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.DarkGray);
            _foreColorScopeOutModified = false;
            if (_changePropertyForeColorScopeOut != null)
            {
                _changePropertyForeColorScopeOut();
            }
        }

        /// <summary>
        /// this method return true if the fore color outside scope current month property has ben changed and it is not set to default
        /// </summary>
        private bool ShouldSerializeForeColorScopeOut()
        {
            return _foreColorScopeOutModified;
        }

        /// <summary>
        /// get or set a fore color for current day 
        /// </summary>
        [System.ComponentModel.Category("表示")]
        [System.ComponentModel.Description("現在日の前景色です。")]
        public System.Drawing.Color ForeColorToday
        {
            get { return _foreColorToday; }
            set
            {
                _foreColorToday = value;
                // Like the other colours, today's colour is flagged and announced on every
                // assignment.
                _foreColorTodayModified = true;
                if (_changePropertyForeColorToday != null)
                {
                    _changePropertyForeColorToday();
                }
            }
        }

        /// <summary>
        /// this method return a values for fore color in current day that set default
        /// </summary>
        private void ResetForeColorToday()
        {
            // Must stay equal to the _foreColorToday initializer.
            _foreColorToday = System.Drawing.Color.LimeGreen;
            _foreColorTodayModified = false;
            if (_changePropertyForeColorToday != null)
            {
                _changePropertyForeColorToday();
            }
        }

        /// <summary>
        /// this method return true if the fore color in current day property has ben changed and it is not set to default
        /// </summary>
        private bool ShouldSerializeForeColorToday()
        {
            return _foreColorTodayModified;
        }

        #endregion

        #region "Settings"

        /// <summary>
        /// 日付のフォントを取得、設定をします
        /// </summary>
        [System.ComponentModel.Category("表示")]
        [System.ComponentModel.Description("日付のフォントを決定します。")]
        public System.Drawing.Font Font
        {
            get { return _font; }
            set
            {
                // The assigned Font is stored by reference, not copied. Dispose on this style
                // therefore disposes the caller's instance.
                _font = value;
                _fontModified = true;
                if (_changePropertyFont != null)
                {
                    _changePropertyFont();
                }
            }
        }

        /// <summary>
        /// this method return a values for font that set default
        /// </summary>
        private void ResetFont()
        {
            // Each reset builds a new Font instance. Its family, 10-point size, style and unit
            // match the field initializer, where 10 and 10F give the same size.
            _font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Regular,
                                            System.Drawing.GraphicsUnit.Point);
            // After a reset the font is no longer written by the designer, even though a new
            // instance was created.
            _fontModified = false;
            if (_changePropertyFont != null)
            {
                _changePropertyFont();
            }
        }

        /// <summary>
        /// this method return true if the font property has ben changed and it is not set to default
        /// </summary>
        private bool ShouldSerializeFont()
        {
            // True from any assignment through the Font setter until ResetFont runs.
            return _fontModified;
        }

        #endregion
    }
}
