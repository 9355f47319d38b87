/*
 * Makes labels and panels invisible to the mouse. Each control's WndProc asks NoHit.Pass first,
 * which answers hit tests as transparent and re-sends any stray mouse message to the control
 * underneath. Drag events are not handled by the control itself. They go to NoHit.Drag, which
 * finds the control under the cursor and calls its matching protected On… method by reflection.
 * Below and Top decide what lies underneath, skipping other pass-through controls. This lets
 * stacked labels and a dragged panel sit over a grid that still gets the clicks and drops.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace GarvaRo.UserControls
{
    /// <summary>
    /// マウスを下のコントロールに通すラベル（枠線・シフト・名前など）
    /// </summary>
    public class LabelNoHit : Label
    {
        /// <summary>
        /// AllowDrop is needed so drag events reach the overrides at all, even though they are only
        /// forwarded.
        /// </summary>
        public LabelNoHit() { AllowDrop = true; }
        /// <summary>
        /// base.WndProc runs only when Pass leaves the message alone.
        /// </summary>
        protected override void WndProc(ref Message m) { if (!NoHit.Pass(this, ref m)) base.WndProc(ref m); }
        /// <summary>
        /// The base handler is never called, so this control's own DragEnter and related events
        /// never fire.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs e) { NoHit.Drag(this, "OnDragEnter", e); }
        protected override void OnDragOver(DragEventArgs e) { NoHit.Drag(this, "OnDragOver", e); }
        protected override void OnDragDrop(DragEventArgs e) { NoHit.Drag(this, "OnDragDrop", e); }
        protected override void OnDragLeave(EventArgs e) { NoHit.Drag(this, "OnDragLeave", e); }
    }

    /// <summary>
    /// マウスを下のコントロールに通すパネル（移動中の予約枠）
    /// </summary>
    public class PanelNoHit : Panel
    {
        public PanelNoHit() { AllowDrop = true; }
        protected override void WndProc(ref Message m) { if (!NoHit.Pass(this, ref m)) base.WndProc(ref m); }
        protected override void OnDragEnter(DragEventArgs e) { NoHit.Drag(this, "OnDragEnter", e); }
        protected override void OnDragOver(DragEventArgs e) { NoHit.Drag(this, "OnDragOver", e); }
        protected override void OnDragDrop(DragEventArgs e) { NoHit.Drag(this, "OnDragDrop", e); }
        protected override void OnDragLeave(EventArgs e) { NoHit.Drag(this, "OnDragLeave", e); }
    }

    /// <summary>
    /// マウスを通す仕組み：当たり判定を透かす（HTTRANSPARENT）。当たり判定を使わずにマウスのメッセージやドラッグが届いた時は、
    /// その位置で下にあるコントロールに渡す
    /// </summary>
    internal static class NoHit
    {
        /// <summary>
        /// Reflection needs these flags because WndProc and the OnDrag… methods are protected
        /// instance members of Control.
        /// </summary>
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>true:ここで済んだ（base.WndProc を呼ばない）</summary>
        internal static bool Pass(Control control, ref Message m)
        {
            const int WM_NCHITTEST = 0x84, WM_MOUSEFIRST = 0x200, WM_MBUTTONDBLCLK = 0x209;
            if (m.Msg == WM_NCHITTEST)
            {
                // -1 is HTTRANSPARENT, which tells Windows to send the mouse to the window
                // underneath.
                m.Result = (IntPtr)(-1);
                return true;
            }
            // Only client mouse messages, from WM_MOUSEFIRST through WM_MBUTTONDBLCLK, are
            // forwarded; everything else is handled normally.
            if (m.Msg < WM_MOUSEFIRST || m.Msg > WM_MBUTTONDBLCLK) return false;

            long lParam = m.LParam.ToInt64();
            // The low and high words hold client x and y, cast through short to keep negative
            // values. For example, lParam 0x00320014 gives x 20 and y 50.
            Point screen = control.PointToScreen(new Point((short)(lParam & 0xFFFF), (short)((lParam >> 16) & 0xFFFF)));
            Control below = Below(control, screen);
            // With nothing underneath, the message falls back to this control's own handling.
            if (below == null) return false;
            Point p = below.PointToClient(screen);
            // The point is re-packed in the control underneath's own client coordinates, with y in
            // the high word and x in the low word, and its handle is used so the message reads as
            // native to it.
            object[] args = { Message.Create(below.Handle, m.Msg, m.WParam, (IntPtr)((p.Y << 16) | (p.X & 0xFFFF))) };
            // Calling the protected WndProc directly delivers the message to the control at once,
            // without posting it through the queue.
            typeof(Control).GetMethod("WndProc", Flags).Invoke(below, args);
            return true;
        }

        /// <summary>ドラッグの知らせ（OnDragEnter など）を、下にあってドロップを受けるコントロールに渡す</summary>
        internal static void Drag(Control control, string method, EventArgs e)
        {
            // Cursor.Position is already in screen coordinates, which is what Below expects.
            Control below = Below(control, Cursor.Position);
            // The event is forwarded only to a control that accepts drops; otherwise it is dropped
            // silently.
            if (below != null && below.AllowDrop) typeof(Control).GetMethod(method, Flags).Invoke(below, new object[] { e });
        }

        private static bool Passes(Control control)
        {
            return control is LabelNoHit || control is PanelNoHit;
        }

        /// <summary>画面の位置で、control の下（重なり順で後ろ、または親）にあるコントロール</summary>
        private static Control Below(Control control, Point screen)
        {
            // Climbs from the control through each ancestor. At each level it checks the siblings
            // behind the current child, then the parent itself.
            for (Control child = control, parent = control.Parent; parent != null; child = parent, parent = parent.Parent)
            {
                Point p = parent.PointToClient(screen);
                // In a Controls collection, a higher index is further back in z-order. For a child
                // at index 2 of 5, only indexes 3 and 4 lie behind it.
                for (int i = parent.Controls.GetChildIndex(child) + 1; i < parent.Controls.Count; i++)
                {
                    Control k = parent.Controls[i];
                    // A hit sibling may have children of its own, so Top goes down to the
                    // front-most one under the point.
                    if (k.Visible && !Passes(k) && k.Bounds.Contains(p)) return Top(k, screen);
                }
                // A parent that is itself pass-through is skipped, and the climb goes on to its
                // own parent.
                if (!Passes(parent)) return parent;
            }
            return null;
        }

        /// <summary>画面の位置で、control の中のいちばん上のコントロール</summary>
        private static Control Top(Control control, Point screen)
        {
            Point p = control.PointToClient(screen);
            // The loop runs in index order, so the first visible, non-pass-through child that
            // contains the point is the front-most one.
            foreach (Control k in control.Controls)
            {
                if (k.Visible && !Passes(k) && k.Bounds.Contains(p)) return Top(k, screen);
            }
            return control;
        }
    }
}
