/*
 * Makes DataGridView behave on Mono as the forms expect from .NET. ComboCells swaps the cells of
 * every combo column for ComboCells, which read the column's list and map between the id a cell
 * holds and the name it shows. A ComboCell also copies each pick in its drop-down to the other
 * combo boxes on the grid that share its list. DataGridViewEnter drops CellValueChanged for a
 * value a cell already raised, and runs the new row's value-change and end-edit handlers only once
 * Mono has made that row. It also turns Enter and Backspace into moves to the next or previous
 * editable cell, wrapping across rows.
 */
using System;
using System.Windows.Forms;
namespace ValtaTra
{
    /// <summary>
    /// Holds only static helpers and nested types and keeps no state of its own.
    /// </summary>
    class dgv
    {
        /// <summary>
        /// Mono gives a combo column's DataSource/DisplayMember/ValueMember to its cell template only,
        /// shows a cell's value as it is and stores an item picked in the drop-down as its shown text.
        /// Called once after a form fills its combo columns: the cells of every combo column
        /// become ComboCells, which take the column's list, show the name of the id they hold and
        /// store the id of the item picked, as on .NET.
        /// </summary>
        public static void ComboCells(DataGridView grid)
        {
            foreach (DataGridViewColumn column in grid.Columns)
            {
                DataGridViewComboBoxColumn combo = column as DataGridViewComboBoxColumn;
                // Columns whose template is already a ComboCell are skipped, so a second call
                // changes nothing.
                if (combo == null || combo.CellTemplate is ComboCell)
                    continue;
                ComboCell template = new ComboCell();
                // Items are copied as well as DataSource, so columns filled either way carry their
                // list over.
                template.Items.AddRange(combo.Items);
                // The template has no owning column here, so the DataSource setter leaves
                // isOwnList false and the template holds the list that the grid's cells read back
                // through the column.
                template.DataSource = combo.DataSource;
                template.DisplayMember = combo.DisplayMember;
                template.ValueMember = combo.ValueMember;
                template.Style = combo.CellTemplate.Style;
                combo.CellTemplate = template;
                foreach (DataGridViewRow row in grid.Rows)
                {
                    // The value is read before the cell is replaced, because the cloned cell
                    // starts without one.
                    object value = row.Cells[combo.Index].Value;
                    row.Cells[combo.Index] = (DataGridViewCell)template.Clone();
                    // Mono's indexer inserts the cell before the old one instead of replacing it.
                    if (row.Cells.Count > grid.Columns.Count)
                        row.Cells.RemoveAt(combo.Index + 1);
                    if (!row.IsNewRow)
                        row.Cells[combo.Index].Value = value;
                }
            }
        }

        public class ComboCell : DataGridViewComboBoxCell
        {
            // A grid's cell reads the list of its column (which keeps it in its template), unless the
            // cell was given a list of its own.
            bool isOwnList;
            /// <summary>
            /// Null for the template itself, so the template answers from base while a grid cell
            /// asks the column, which reads that template: the chain ends after one step instead of
            /// looping.
            /// </summary>
            DataGridViewComboBoxColumn Column
            {
                get
                {
                    DataGridViewComboBoxColumn column = OwningColumn as DataGridViewComboBoxColumn;
                    return column == null || column.CellTemplate == this || isOwnList ? null : column;
                }
            }
            /// <summary>
            /// isOwnList is cleared before Column is read, since a true value would make Column
            /// null; a cell already in a combo column that is given a list then reads only its own,
            /// while the template stays false.
            /// </summary>
            public override object DataSource { get { return Column == null ? base.DataSource : Column.DataSource; } set { base.DataSource = value; isOwnList = false; isOwnList = Column != null; } }
            public override string DisplayMember { get { return Column == null ? base.DisplayMember : Column.DisplayMember; } set { base.DisplayMember = value; } }
            public override string ValueMember { get { return Column == null ? base.ValueMember : Column.ValueMember; } set { base.ValueMember = value; } }

            // The member 'to' of the list item whose member 'from' reads as value, else null.
            object Find(object value, string from, string to)
            {
                // Null also stands for a DataSource that does not give an IList, or a null value;
                // callers then fall back to the base behaviour.
                System.Collections.IList list = DataSource == null || value == null ? null : ListBindingHelper.GetList(DataSource) as System.Collections.IList;
                if (list == null || string.IsNullOrEmpty(from) || string.IsNullOrEmpty(to))
                    return null;
                System.ComponentModel.PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(list);
                if (properties[from] == null || properties[to] == null)
                    return null;
                // Items are matched by text, so an int 3 and the string "3" are equal; the first
                // match wins, and a null result also falls back to base.
                foreach (object item in list)
                    if (Convert.ToString(properties[from].GetValue(item)) == value.ToString())
                        return properties[to].GetValue(item);
                return null;
            }
            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter)
            {
                // Text picked or typed becomes the stored id: with items {Id=3, Name="Cash"},
                // DisplayMember "Name" and ValueMember "Id", "Cash" parses to 3.
                return Find(formattedValue, DisplayMember, ValueMember) ?? base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                // The stored id is shown as its name: the same items turn 3 into "Cash"; an id
                // found in no item is formatted by base.
                return Find(value, ValueMember, DisplayMember) ?? base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }

            // Mono drops the cell's own list on the click that begins the edit, on top of the list a form lays over
            // the cell (mcmbObj), whose value the form's CellEndEdit stores. That list followed a pick made here only
            // through the position the two share, so the item already at it (the first, on an empty cell) was lost:
            // every pick is handed to it.
            public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                ComboBox combo = (ComboBox)DataGridView.EditingControl;
                // The grid reuses its editing control across edits, so the handler is removed
                // before it is added and stays attached only once.
                combo.SelectionChangeCommitted -= HandPick;
                combo.SelectionChangeCommitted += HandPick;
            }
            static void HandPick(object sender, EventArgs e)
            {
                ComboBox combo = (ComboBox)sender;
                // Every other ComboBox among the grid's child controls that shares the same
                // DataSource object is given the value just picked.
                foreach (Control control in ((IDataGridViewEditingControl)combo).EditingControlDataGridView.Controls)
                    if (control is ComboBox && control != combo && ((ComboBox)control).DataSource == combo.DataSource)
                        ((ComboBox)control).SelectedValue = combo.SelectedValue;
            }
        }

        public class DataGridViewEnter : DataGridView
        {
            // Mono raises CellValueChanged whenever a cell is given another object, .NET only when
            // the new value differs (Equals). Handlers that give their own cell the same value
            // again (the unit columns of the voucher grids) then call themselves without end under
            // Mono. The value each cell last raised is kept, and an equal value is passed over.
            System.Collections.Generic.Dictionary<DataGridViewCell, object> dicRaised = new System.Collections.Generic.Dictionary<DataGridViewCell, object>();

            // Mono makes a form's BindingContext when a list first gets a DataSource, and the grid then
            // remakes its new row: a product list first filled while a cell is edited took that cell with
            // it ("Cell is not in a DataGridView"). The BindingContext is made with the grid instead.
            protected override void OnHandleCreated(EventArgs e)
            {
                base.OnHandleCreated(e);
                // Only the read matters: it makes the context when the handle is made, so no list
                // later gets it during an edit.
                BindingContext context = this.BindingContext;
            }

            protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
            {
                // A cell edited in the new row: see OnCellEndEdit.
                if (e.RowIndex >= 0 && e.RowIndex < this.Rows.Count && this.Rows[e.RowIndex].IsNewRow && this.IsCurrentCellInEditMode && this.IsHandleCreated)
                {
                    // Reposted until the row is no longer the new row or the edit is over; the
                    // check guards against rows removed in the meantime.
                    this.BeginInvoke(new Action(delegate { if (e.RowIndex < this.Rows.Count) OnCellValueChanged(e); }));
                    return;
                }
                // Events for header cells (index -1) skip the check and always reach the handlers.
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.RowIndex < this.Rows.Count)
                {
                    DataGridViewCell cell = this.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    object value = cell.Value;
                    object last;
                    // A cell's first raise always passes, as it has no entry: if a handler sets 5,
                    // and then sets 5 again, the second raise finds 5 kept and returns before any
                    // handler runs.
                    if (dicRaised.TryGetValue(cell, out last) && Equals(last, value))
                        return;
                    dicRaised[cell] = value;
                }
                base.OnCellValueChanged(e);
            }

            // Mono makes an edited new row a row of its own only after CellEndEdit (.NET does it
            // as soon as the cell is edited): until then its cells read as empty. The handlers of
            // an edit in the new row run once the row is made.
            protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
            {
                if (e.RowIndex >= 0 && e.RowIndex < this.Rows.Count && this.Rows[e.RowIndex].IsNewRow && this.IsHandleCreated)
                {
                    this.BeginInvoke(new Action(delegate
                    {
                        // The handlers read CurrentCell as the edited cell, as on .NET; the user may
                        // have moved on (an arrow key) by now.
                        DataGridViewCell cellNow = this.CurrentCell;
                        // Only when the edited row still exists and another cell is current is the
                        // edited cell made current again.
                        bool isMoved = e.RowIndex < this.Rows.Count && cellNow != null && (cellNow.RowIndex != e.RowIndex || cellNow.ColumnIndex != e.ColumnIndex);
                        if (isMoved) this.CurrentCell = this.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        base.OnCellEndEdit(e);
                        // The cell the user moved to is restored only if it is still in this grid
                        // with a row index.
                        if (isMoved && cellNow.DataGridView == this && cellNow.RowIndex >= 0) this.CurrentCell = cellNow;
                    }));
                    return;
                }
                base.OnCellEndEdit(e);
            }

            protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
            {
                // Removed rows would leave their cells as stale keys, so all entries go; every
                // cell's next raise then passes once.
                dicRaised.Clear();
                base.OnRowsRemoved(e);
            }

            protected override bool ProcessDialogKey(Keys keyData)
            {
                Keys key = (keyData & Keys.KeyCode);
                // Enter moves on like a right arrow, wrapping to the next row at the last column.
                if (key == Keys.Return)
                {
                    return ProcessRightKey(keyData);
                }
                else if (key == Keys.Back && this.CurrentCell != null)
                {
                    // The column's cell type must be exactly DataGridViewTextBoxCell by name;
                    // subclasses and other cell types, like read-only cells, just end the edit and
                    // move left.
                    if (this.CurrentCell.OwningColumn.CellType.ToString() == "System.Windows.Forms.DataGridViewTextBoxCell" && !this.CurrentCell.ReadOnly)
                    {
                        // Backspace on an empty cell that is not being edited moves to the
                        // previous cell instead of deleting.
                        if (!this.IsCurrentCellInEditMode && ((this.CurrentCell.Value == null) || (this.CurrentCell.Value.ToString() == "")))
                        {
                            this.EndEdit();
                            return ProcessLeftKey(keyData);
                        }
                        else
                        {
                            // BeginEdit(true) opens the cell with its text selected; the editing
                            // control is then read to decide whether Backspace deletes or moves.
                            this.BeginEdit(true);
                            System.Windows.Forms.DataGridViewTextBoxEditingControl control = (System.Windows.Forms.DataGridViewTextBoxEditingControl)this.EditingControl;
                            DataGridViewTextBoxEditingControl controlForTextBoxCell = control;

                            if (controlForTextBoxCell != null)
                            {
                                // Selected text, no text, or the caret at the start all end the
                                // edit and move left.
                                if ((controlForTextBoxCell.SelectionLength > 0) || (controlForTextBoxCell.Text.Length == 0) || (controlForTextBoxCell.SelectionStart == 0))
                                {
                                    this.EndEdit();
                                    return ProcessLeftKey(keyData);
                                }
                            }
                            string cellValue = (controlForTextBoxCell != null) ? controlForTextBoxCell.Text : "";
                            int textLenght = cellValue.Length;
                            if (controlForTextBoxCell != null)
                            {
                                // Text left before the caret falls through to base, so the key
                                // deletes one character.
                                if (textLenght > 0)
                                {
                                }
                                else
                                {
                                    this.EndEdit();
                                    return ProcessLeftKey(keyData);
                                }
                            }
                            else
                            { return ProcessLeftKey(keyData); }
                        }
                    }
                    else
                    {
                        this.EndEdit();
                        return ProcessLeftKey(keyData);
                    }
                }
                return base.ProcessDialogKey(keyData);
            }
            /// <summary>
            /// Declared without override, so it hides the base method: only calls made through this
            /// class reach it, and the grid's own arrow-key handling still runs the base version.
            /// </summary>
            public bool ProcessRightKey(Keys keyData)
            {
                try
                {
                    Keys key = (keyData & Keys.KeyCode);
                    if (key == Keys.Return)
                    {
                        int a = this.CurrentCell.ColumnIndex;
                        // Hidden trailing columns count as past the end: with six columns where 4
                        // and 5 are hidden, column 3 gives a = 5 below, so Enter wraps at the last
                        // visible column.
                        if (!Columns[Columns.Count - 1].Visible && a == Columns[Columns.Count - 1].Index - 1)
                        {
                            a++;
                        }
                        if (a == Columns.Count - 3 && !Columns[Columns.Count - 2].Visible && !Columns[Columns.Count - 1].Visible)
                        {
                            a += 2;
                        }
                        // At the last column of the last row the edit ends, and a grid bound to a
                        // list gets a new item with the cursor at its first cell.
                        if (a == this.ColumnCount - 1 && this.CurrentCell.RowIndex == this.RowCount - 1)
                        {
                            this.EndEdit();
                            // A DataSource that is not a BindingSource throws here; the catch
                            // below then hands the key to base.
                            if (this.DataSource != null)
                            {
                                ((BindingSource)this.DataSource).AddNew();
                                this.CurrentCell = this.Rows[this.RowCount - 1].Cells[0];
                            }
                            return true;
                        }
                        else
                        {
                            if (a == Columns.Count - 1)
                            {
                                int n = this.CurrentCell.RowIndex + 1;
                                // Hidden rows are skipped downward, stopping at the last row even
                                // if it is hidden.
                                while (!Rows[n].Visible)
                                {
                                    if (n < this.RowCount - 1)
                                    {
                                        n++;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                if (n < RowCount)
                                {
                                    int m = 0;
                                    // The cursor lands on the first cell that is visible and not
                                    // frozen.
                                    while (!Rows[n].Cells[m].Visible || Columns[m].Frozen)
                                    {
                                        m++;
                                    }
                                    this.CurrentCell = this.Rows[n].Cells[m];
                                    return true;
                                }

                            }

                            return base.ProcessRightKey(keyData);
                        }
                    }
                }

                catch { }
                // Any exception in the branches above, and every key but Enter, ends here with the
                // base move.
                return base.ProcessRightKey(keyData);
            }

            /// <summary>
            /// Like ProcessRightKey it hides the base method; it acts only on Backspace and leaves
            /// every other key to base.
            /// </summary>
            public bool ProcessLeftKey(Keys keyData)
            {
                try
                {
                    Keys key = (keyData & Keys.KeyCode);
                    if (key == Keys.Back)
                    {


                        // True when every column left of the current one is hidden or frozen, for
                        // the layouts of the first four columns listed here.
                        if (this.CurrentCell.ColumnIndex == 0 || (this.CurrentCell.ColumnIndex == 1 && this.Columns[0].Visible == true && this.Columns[0].Frozen == true) || (this.CurrentCell.ColumnIndex == 2 && this.Columns[0].Visible == false && this.Columns[1].Visible == false) || (this.CurrentCell.ColumnIndex == 2 && this.Columns[1].Visible == false && this.Columns[0].Frozen == true) || (this.CurrentCell.ColumnIndex == 3 && this.Columns[0].Visible == false && this.Columns[1].Visible == false && this.Columns[2].Frozen == true) || (this.CurrentCell.ColumnIndex == 2 && this.Columns[0].Visible == false && this.Columns[1].Frozen == true))
                        {
                            if (this.CurrentCell.RowIndex > 0)
                            {
                                int i = this.CurrentCell.RowIndex - 1;
                                // Hidden rows are skipped upward, stopping at row 0.
                                while (!Rows[i].Visible)
                                {
                                    if (i >= 1)
                                    {
                                        i--;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                if (i >= 0 && Rows[i].Visible)
                                {
                                    // The cursor goes to the last visible one of the previous
                                    // row's last three columns; if all three are hidden,
                                    // DravitroMessage.Show is called and base moves left.
                                    if (Rows[i].Cells[ColumnCount - 1].Visible == true)
                                    {
                                        this.CurrentCell = this.Rows[i].Cells[ColumnCount - 1];
                                        return true;
                                    }
                                    else if (Rows[i].Cells[ColumnCount - 2].Visible == true)
                                    {
                                        this.CurrentCell = this.Rows[i].Cells[ColumnCount - 2];
                                        return true;
                                    }
                                    else if (Rows[i].Cells[ColumnCount - 3].Visible == true)
                                    {
                                        this.CurrentCell = this.Rows[i].Cells[ColumnCount - 3];
                                        return true;
                                    }
                                    else DravitroMessage.Show("invisible");
                                }
                                else
                                {
                                    // With no visible row above, Shift+Tab is sent to move focus
                                    // back; at TabIndex 0 the key is swallowed instead.
                                    if (this.TabIndex > 0)
                                    {
                                        SendKeys.Send("+{Tab}");
                                    }
                                    else { return true; }
                                }
                            }
                            else
                            {
                                if (this.TabIndex > 0)
                                {
                                    SendKeys.Send("+{Tab}");
                                }
                                else { return true; }
                            }
                        }
                        else
                        {
                            if (this.CurrentCell.ColumnIndex != 0)
                            {
                                // f counts leading columns that are hidden or frozen: it stops
                                // growing at the first visible, unfrozen one. With columns 0, 1
                                // and 2 hidden and current 3, f = 3.
                                int f = 0;
                                for (int h = 0; h < this.CurrentCell.ColumnIndex; h++)
                                {
                                    if (!Columns[f].Visible || Columns[f].Frozen)
                                    {
                                        f++;
                                    }
                                }
                                // A zero difference means the cell is the first editable one, so
                                // Backspace wraps to the end of the row above (not skipping hidden
                                // rows); otherwise base moves left.
                                if (Convert.ToInt32(this.CurrentCell.ColumnIndex - f) == 0)
                                {
                                    if (this.CurrentCell.RowIndex > 0)
                                    {
                                        if (Rows[this.CurrentCell.RowIndex - 1].Cells[ColumnCount - 1].Visible == true)
                                        {
                                            this.CurrentCell = this.Rows[this.CurrentCell.RowIndex - 1].Cells[ColumnCount - 1];
                                            return true;
                                        }
                                        else if (Rows[this.CurrentCell.RowIndex - 1].Cells[ColumnCount - 2].Visible == true)
                                        {
                                            this.CurrentCell = this.Rows[this.CurrentCell.RowIndex - 1].Cells[ColumnCount - 2];
                                            return true;
                                        }
                                        else DravitroMessage.Show("invisible");
                                    }
                                    else
                                    {
                                        if (this.TabIndex > 0)
                                        {
                                            SendKeys.Send("+{Tab}");
                                        }
                                        else { return true; }
                                    }
                                }
                            }
                        }
                        return base.ProcessLeftKey(keyData);
                    }
                }
                catch (Exception) { }
                return base.ProcessLeftKey(keyData);
            }

            /// <summary>
            /// Enter and Backspace that reach the grid through its own key processing take the same
            /// routes as in ProcessDialogKey.
            /// </summary>
            protected override bool ProcessDataGridViewKey(KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Return)
                {
                    return ProcessRightKey(e.KeyData);
                }
                else if (e.KeyCode == Keys.Back)
                {
                    return ProcessLeftKey(e.KeyData);
                }
                else return base.ProcessDataGridViewKey(e);
            }


        }

    }
}
