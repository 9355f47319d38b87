// Stands in for ComponentOne C1SplitContainer: a container that stacks its panels top to bottom.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Framework
{
    public enum AutoSizeElement { Both }
}

namespace C1.Win.C1SplitContainer
{
    public enum PanelDockStyle { Top, Bottom }

    /// <summary>
    /// Lays out its panels in order: panels docked at the top are stacked from the top with their
    /// own heights, the last of them taking the room left; panels docked at the bottom are stacked
    /// from the bottom. A line of SplitterWidth + 1 pixels divides two top panels.
    /// </summary>
    public class C1SplitContainer : Panel, ISupportInitialize
    {
        public C1SplitContainer() { Panels = new PanelCollection(this); }

        public PanelCollection Panels { get; }
        public C1.Framework.AutoSizeElement AutoSizeElement { get; set; }
        public object CapturedElement { get; set; }
        public Color CollapsingAreaColor { get; set; }
        public Color CollapsingCueColor { get; set; }
        public bool HandleElementFocus { get; set; }
        public int HeaderHeight { get; set; }
        public bool LineBelowHeader { get; set; }
        public bool UseParentVisualStyle { get; set; }
        public bool UseSizingCursor { get; set; }
        public int SplitterWidth { get; set; }

        public void BeginInit() { }
        public void EndInit() { PerformLayout(); }

        /// <summary>
        /// Layout reads only Dock, Collapsed and each panel's own Height. SizeRatio, MinHeight,
        /// MinWidth, KeepRelativeSize, Resizable and HeaderHeight are stored but never applied, and
        /// no header or splitter is drawn or can be dragged. ComponentOne, by contrast, sizes its
        /// panels from these settings and lets the user move the splitters.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            Rectangle r = DisplayRectangle;
            int top = r.Top, bottom = r.Bottom;
            List<C1SplitterPanel> tops = new List<C1SplitterPanel>();
            foreach (C1SplitterPanel p in Panels)
            {
                p.Visible = !p.Collapsed;
                if (p.Collapsed) continue;
                if (p.Dock == PanelDockStyle.Bottom)
                {
                    bottom -= p.Height;
                    p.SetBounds(r.Left, bottom, r.Width, p.Height);
                    bottom -= SplitterWidth;
                }
                else tops.Add(p);
            }
            for (int i = 0; i < tops.Count; i++)
            {
                int h = i == tops.Count - 1 ? bottom - top : tops[i].Height;
                tops[i].SetBounds(r.Left, top, r.Width, h < 0 ? 0 : h);
                top += h + SplitterWidth + 1;
            }
        }
    }

    public class C1SplitterPanel : Panel
    {
        private PanelDockStyle _dock;
        private bool _collapsed;

        public new PanelDockStyle Dock
        {
            get { return _dock; }
            set { _dock = value; Parent?.PerformLayout(); }
        }

        public bool Collapsed
        {
            get { return _collapsed; }
            set { _collapsed = value; Parent?.PerformLayout(); }
        }

        public bool KeepRelativeSize { get; set; }
        public bool Resizable { get; set; }
        public int MinHeight { get; set; }
        public int MinWidth { get; set; }
        public double SizeRatio { get; set; }
    }

    public class PanelCollection : Collection<C1SplitterPanel>
    {
        private readonly C1SplitContainer _owner;

        internal PanelCollection(C1SplitContainer owner) { _owner = owner; }

        public void AddRange(C1SplitterPanel[] panels) { foreach (C1SplitterPanel p in panels) Add(p); }

        protected override void InsertItem(int index, C1SplitterPanel item)
        {
            base.InsertItem(index, item);
            _owner.Controls.Add(item);
            _owner.PerformLayout();
        }

        protected override void RemoveItem(int index)
        {
            _owner.Controls.Remove(this[index]);
            base.RemoveItem(index);
            _owner.PerformLayout();
        }
    }
}
