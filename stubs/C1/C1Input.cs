// Stands in for ComponentOne C1Input: the text box and button the program's forms use, on the WinForms controls.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    public enum VerticalAlignEnum { Top, Center }

    public enum VisualStyle { Office2010Silver }

    /// <summary>Named by a using alias only.</summary>
    public enum EditMask { }

    /// <summary>Named by a using alias only.</summary>
    public enum MaskFormat { }

    /// <summary>A text box that keeps the size it is given and holds a value beside its text.</summary>
    public class C1TextBox : TextBox, ISupportInitialize
    {
        private object _value;

        public C1TextBox() { AutoSize = false; }

        public VerticalAlignEnum VerticalAlign { get; set; }

        /// <summary>When true, Value and Text are kept apart; otherwise Value is the text.</summary>
        public bool TextDetached { get; set; }

        public object Value
        {
            get { return TextDetached ? _value : Text; }
            set { _value = value; if (!TextDetached) Text = Convert.ToString(value); }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class C1Button : Button, ISupportInitialize
    {
        public VisualStyle VisualStyleBaseStyle { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
