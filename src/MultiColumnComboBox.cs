using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Combo box whose drop-down list shows every column of its bound DataTable side by side, one
    /// row of the table per line, with even and odd lines in BackColorEven and BackColorOdd. The box
    /// itself shows the DisplayMember text as a plain combo does.
    /// </summary>
    public class MultiColumnComboBox : ComboBox
    {
        private Color backColorEven = Color.White;
        private Color backColorOdd = Color.White;
        private DataTable dtblMeasured;
        private int[] columnWidths;

        public MultiColumnComboBox()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        public Color BackColorEven
        {
            get { return backColorEven; }
            set { backColorEven = value; }
        }

        public Color BackColorOdd
        {
            get { return backColorOdd; }
            set { backColorOdd = value; }
        }

        protected override void OnDropDown(EventArgs e)
        {
            FitDropDownWidth();
            base.OnDropDown(e);
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            // Mono sizes the list before it raises DropDown: the width is set when the rows come too.
            FitDropDownWidth();
            base.OnDataSourceChanged(e);
        }

        private void FitDropDownWidth()
        {
            // The list is as wide as all the columns together, but never narrower than the box.
            DataTable dtbl = BoundTable();
            dtblMeasured = null;
            if (dtbl != null)
            {
                int width = 0;
                foreach (int columnWidth in ColumnWidths(dtbl))
                {
                    width += columnWidth;
                }
                this.DropDownWidth = Math.Max(this.Width, width + SystemInformation.VerticalScrollBarWidth);
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                base.OnDrawItem(e);
                return;
            }
            bool isSelected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            Color backColor = isSelected ? SystemColors.Highlight : (e.Index % 2 == 0 ? backColorEven : backColorOdd);
            Color foreColor = isSelected ? SystemColors.HighlightText : this.ForeColor;
            using (SolidBrush backBrush = new SolidBrush(backColor))
            {
                e.Graphics.FillRectangle(backBrush, e.Bounds);
            }
            DataRowView drv = this.Items[e.Index] as DataRowView;
            if (drv == null || (e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
            {
                TextRenderer.DrawText(e.Graphics, this.GetItemText(this.Items[e.Index]), this.Font, e.Bounds, foreColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                return;
            }
            int[] widths = ColumnWidths(drv.Row.Table);
            int x = e.Bounds.Left;
            for (int i = 0; i < widths.Length; i++)
            {
                Rectangle cell = new Rectangle(x, e.Bounds.Top, widths[i], e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, drv.Row[i].ToString(), this.Font, cell, foreColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                x += widths[i];
            }
        }

        private DataTable BoundTable()
        {
            if (this.DataSource is DataTable)
            {
                return (DataTable)this.DataSource;
            }
            if (this.DataSource is DataView)
            {
                return ((DataView)this.DataSource).Table;
            }
            return null;
        }

        private int[] ColumnWidths(DataTable dtbl)
        {
            // Each column is as wide as its longest text (or its name), plus a small gap. The widths
            // are measured once per drop-down and kept for drawing its lines.
            if (dtbl == dtblMeasured && columnWidths != null)
            {
                return columnWidths;
            }
            int[] widths = new int[dtbl.Columns.Count];
            for (int i = 0; i < dtbl.Columns.Count; i++)
            {
                int width = TextRenderer.MeasureText(dtbl.Columns[i].ColumnName, this.Font).Width;
                foreach (DataRow dr in dtbl.Rows)
                {
                    width = Math.Max(width, TextRenderer.MeasureText(dr[i].ToString(), this.Font).Width);
                }
                widths[i] = Math.Min(width, 300) + 8;
            }
            dtblMeasured = dtbl;
            columnWidths = widths;
            return widths;
        }
    }
}
