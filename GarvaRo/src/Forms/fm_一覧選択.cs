/*
 * Shows a DataTable in a fixed-size modal dialog: a read-only grid that selects one whole row, an
 * optional top panel, and a bottom bar with a choose button and a close button. Derived dialogs
 * load rows with Fill, usually from a Query result, and override Pick. Double-click, Enter and the
 * choose button all go through Choose, which passes the current row's DataRow to Pick and closes
 * with OK only when Pick returns true. Query turns alternating name and value arguments into
 * parameters through Params before it runs the select.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GarvaRo.Classes;

namespace GarvaRo.Forms
{
    /// <summary>
    /// 一覧から1行を選ぶ小画面の共通部分（上に条件欄、一覧、下に選択・閉じる）。
    /// 選択（ダブルクリック・Enter）した行は Pick に渡し、true なら OK で閉じる
    /// </summary>
    public class fm_一覧選択 : fm_ベース用フォーム
    {
        protected readonly DataGridView dgv = new DataGridView();
        /// <summary>
        /// The panel starts at zero height, so it takes no space until a derived dialog gives it a
        /// height and adds its own filter controls.
        /// </summary>
        protected readonly Panel pnlTop = new Panel();
        protected readonly Button btnOK = new Button(), btnCancel = new Button();

        protected fm_一覧選択(string title, string okText = "選択")
        {
            Text = title;
            ClientSize = new Size(640, 400);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Font = new Font("Meiryo UI", 9F);
            dgv.Dock = DockStyle.Fill;
            dgv.ReadOnly = true;
            dgv.AllowUserToAddRows = dgv.AllowUserToDeleteRows = false;
            dgv.RowHeadersVisible = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.MultiSelect = false;
            dgv.BackgroundColor = Color.White;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 0;
            Panel pnlBottom = new Panel { Dock = DockStyle.Bottom, Height = 44 };
            btnOK.Text = okText;
            // An empty okText hides the choose button. The double-click and Enter handlers both
            // test btnOK.Visible, so such a dialog can only be browsed and closed.
            btnOK.Visible = okText != "";
            btnCancel.Text = "閉じる";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnOK.SetBounds(ClientSize.Width - 200, 6, 90, 32);
            btnCancel.SetBounds(ClientSize.Width - 100, 6, 90, 32);
            pnlBottom.Controls.AddRange(new Control[] { btnOK, btnCancel });
            // The grid is added first, so it sits at the front of the z-order and is docked last.
            // Its Fill therefore gets only the space left between the two panels.
            Controls.AddRange(new Control[] { dgv, pnlTop, pnlBottom });
            CancelButton = btnCancel;
            btnOK.Click += (s, e) => Choose();
            // RowIndex is -1 for the header row, so double-clicking a column header does not pick
            // the current row.
            dgv.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0 && btnOK.Visible) Choose(); };
            dgv.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && btnOK.Visible) { e.Handled = true; Choose(); } };
        }

        /// <summary>一覧に出す（columns を指定すればその列だけ）</summary>
        protected void Fill(DataTable dt, params string[] columns)
        {
            // When column names are given, DefaultView.ToTable(false, columns) copies just those
            // columns in the given order. The DataRow later handed to Pick then belongs to that
            // copy and has only the listed columns.
            dgv.DataSource = columns.Length == 0 ? dt : dt.DefaultView.ToTable(false, columns);
        }

        private void Choose()
        {
            if (dgv.CurrentRow == null) return;
            // The cast relies on the grid being bound to a DataTable, as Fill does. Pick can
            // return false, for example after showing its own message, to keep the dialog open.
            if (Pick(((DataRowView)dgv.CurrentRow.DataBoundItem).Row)) DialogResult = DialogResult.OK;
        }

        /// <summary>選んだ行を受け取る。true で閉じる</summary>
        protected virtual bool Pick(DataRow row) { return true; }

        /// <summary>店舗DBを引く（名前と値の組をVarCharのパラメータにする）</summary>
        protected static DataTable Query(string sql, params object[] nameValues)
        {
            DataTable dt = new DataTable();
            Utility.SelectSQL(new StringBuilder(sql), dt, Params(nameValues));
            return dt;
        }

        protected static List<SqlParameter> Params(object[] nameValues)
        {
            List<SqlParameter> prm = new List<SqlParameter>();
            // Arguments are read in pairs, name then value. The i + 1 < Length test drops a
            // trailing name that has no value, so ("a", 1, "b") yields one parameter. A DateTime
            // value gets a DateTime parameter and anything else gets VarChar.
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
                prm.Add(Utility.SqlParameterCreate(new SqlParameter((string)nameValues[i], nameValues[i + 1] is DateTime ? SqlDbType.DateTime : SqlDbType.VarChar), nameValues[i + 1]));
            return prm;
        }
    }
}
