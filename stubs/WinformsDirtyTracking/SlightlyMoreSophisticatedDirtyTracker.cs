// Stands in for WinformsDirtyTracking: remembers the values of the input controls on a container and tells whether they changed.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WinformsDirtyTracking
{
    /// <summary>
    /// Watches every input control inside a container (text, check state, selection, value).
    /// The values at construction, or at the last MarkAsClean, are the clean state.
    /// </summary>
    public class SlightlyMoreSophisticatedDirtyTracker
    {
        private readonly Control _container;
        private Dictionary<Control, string> _clean;

        public SlightlyMoreSophisticatedDirtyTracker(Control container)
        {
            _container = container;
            MarkAsClean();
        }

        /// <summary>True when a watched control's value differs from the clean state.</summary>
        public bool IsDirty
        {
            get
            {
                Dictionary<Control, string> now = Snapshot();
                return now.Count != _clean.Count || now.Any(kv => !_clean.TryGetValue(kv.Key, out string v) || v != kv.Value);
            }
        }

        /// <summary>Takes the present values as the clean state.</summary>
        public void MarkAsClean() { _clean = Snapshot(); }

        private Dictionary<Control, string> Snapshot()
        {
            Dictionary<Control, string> values = new Dictionary<Control, string>();
            Collect(_container, values);
            return values;
        }

        private static void Collect(Control parent, Dictionary<Control, string> values)
        {
            foreach (Control c in parent.Controls)
            {
                string v = ValueOf(c);
                // An input control's own parts (an edit box inside it) are not watched apart.
                if (v != null) values[c] = v;
                else Collect(c, values);
            }
        }

        private static string ValueOf(Control c)
        {
            switch (c)
            {
                case TextBoxBase t: return t.Text;
                case CheckBox k: return k.CheckState.ToString();
                case RadioButton r: return r.Checked.ToString();
                case ComboBox b: return b.SelectedIndex + "|" + b.Text;
                case ListBox l: return string.Join(",", l.SelectedIndices.Cast<int>());
                case NumericUpDown n: return n.Value.ToString();
                case DateTimePicker d: return d.Value.ToString("o") + d.Checked;
                case DataGridView g: return string.Join(",", g.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i));
                default: return null;
            }
        }
    }
}
