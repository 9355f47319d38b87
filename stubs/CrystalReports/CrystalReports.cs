// Stands in for the Crystal Reports engine and viewer: a report keeps the tables and title it is given; the viewer shows them as text and writes them to a file (export) or to the device log (print).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class Table
    {
        public Table(string name) { Name = name; }
        public string Name { get; private set; }
        public DataTable Data { get; private set; }
        public void SetDataSource(DataTable dataTable) { Data = dataTable; }
    }

    public class Database
    {
        public List<Table> Tables { get; } = new List<Table>();
    }

    public class SummaryInfo
    {
        public string ReportTitle { get; set; }
    }

    public class ReportDocument : IDisposable
    {
        public Database Database { get; } = new Database();
        public SummaryInfo SummaryInfo { get; } = new SummaryInfo();

        /// <summary>Lets go of the tables the report was given.</summary>
        public void Close() { Database.Tables.ForEach(t => t.SetDataSource(null)); }

        public void Dispose() { Close(); }

        /// <summary>The report as plain text: the title, then each table's columns and rows, tab separated.</summary>
        public override string ToString()
        {
            var text = new StringBuilder().AppendLine(SummaryInfo.ReportTitle);
            foreach (Table t in Database.Tables)
            {
                text.AppendLine("[" + t.Name + "]");
                if (t.Data == null) continue;
                text.AppendLine(string.Join("\t", t.Data.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow row in t.Data.Rows) text.AppendLine(string.Join("\t", row.ItemArray));
            }
            return text.ToString();
        }
    }

    /// <summary>Base of the program's typed reports, which name the report's tables in order.</summary>
    public class ReportClass : ReportDocument
    {
        protected ReportClass(params string[] tableNames)
        {
            Database.Tables.AddRange(tableNames.Select(n => new Table(n)));
        }
    }
}

namespace CrystalDecisions.Shared
{
    public enum ViewerExportFormats { PdfFormat = 1 }
}

namespace CrystalDecisions.ReportSource
{
    // The program imports this namespace without using a type of it.
    internal static class Namespace { }
}

namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType { None }

    public class CrystalReportViewer : UserControl
    {
        private readonly TextBox view = new TextBox { Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };

        public CrystalReportViewer()
        {
            var bar = new ToolStrip();
            bar.Items.Add("エクスポート", null, (s, e) => Export());
            bar.Items.Add("印刷", null, (s, e) => Print());
            Controls.Add(view);
            Controls.Add(bar);
        }

        public object ReportSource { get; set; }
        public int AllowedExportFormats { get; set; }
        public ToolPanelViewType ToolPanelView { get; set; }
        public bool ShowLogo { get; set; }
        public bool ShowCloseButton { get; set; }
        public int ActiveViewIndex { get; set; }

        public override void Refresh()
        {
            view.Lines = (ReportSource ?? "").ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            base.Refresh();
        }

        /// <summary>Writes the report text to a file the user picks (named after the report title).</summary>
        private void Export()
        {
            var report = ReportSource as ReportDocument;
            if (report == null) return;
            using (var dialog = new SaveFileDialog { FileName = Path.ChangeExtension(report.SummaryInfo.ReportTitle ?? "report", "txt") })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) File.WriteAllText(dialog.FileName, report.ToString());
            }
        }

        /// <summary>Appends the report text to the device log (GARVARO_DEVICE_LOG, else devices.log in the current folder).</summary>
        private void Print()
        {
            var report = ReportSource as ReportDocument;
            if (report == null) return;
            string log = Environment.GetEnvironmentVariable("GARVARO_DEVICE_LOG");
            File.AppendAllText(string.IsNullOrEmpty(log) ? "devices.log" : log,
                string.Format("{0:yyyy-MM-dd HH:mm:ss} Report {1}: print{2}{3}", DateTime.Now, report.SummaryInfo.ReportTitle, Environment.NewLine, report));
        }
    }
}
