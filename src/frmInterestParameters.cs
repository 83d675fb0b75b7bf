/*
 * Lets the user edit a list of date ranges, each with a yearly interest rate, for one ledger, and
 * hands the result back to the form that opened it. A caller form calls one of the
 * CallThisFormFrom methods. That method stores a back reference and the ledger id, loads that
 * ledger's rows into the grid through FillGrid and shows the form; Load then puts the cursor on
 * the first To cell and builds the empty result table. While the user edits, CellValueChanged
 * normalises the dates, sets each next row's From from the To above it and marks bad rows with "x"
 * in the check column. Save runs CheckGrid, copies the unmarked rows into dtbl and closes. Every
 * close path ends in FormClosing, which passes dtbl and the save flag to whichever caller
 * reference is set.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace ValtaTra
{
    internal class frmInterestParameters : Form
    {
        #region Declaration
        /// <summary>
        /// Set only by CallThisFormFromPartyBalance. DoWhenQuitingForm checks it first, so when it
        /// is set none of the other three caller references is called back.
        /// </summary>
        frmPartyBalance _frmPartyBalance = null;
        /// <summary>
        /// The editing text box of the cell being edited, captured in EditingControlShowing; the
        /// key press handler reads and rewrites its Text when a decimal point is typed.
        /// </summary>
        DataGridViewTextBoxEditingControl TextBoxControl;
        /// <summary>
        /// q counts Enter presses on the grid's last cell, so that the second press moves focus to
        /// Save; inRowIndex is passed back unchanged to the party balance form.
        /// </summary>
        int q = 0, inRowIndex = 0;
        /// <summary>
        /// The ledger the grid belongs to: FillGrid loads only source rows whose first column
        /// equals it, and Save writes it into every result row.
        /// </summary>
        string strLedgerId = "";
        /// <summary>
        /// Becomes true only in btnSave_Click, just before closing, so the caller receives false on
        /// every other close path and can tell a save from a cancel.
        /// </summary>
        bool isSaveClose = false;
        /// <summary>
        /// Guard for dgvIntPar_CellValueChanged. Code sets it to false around its own cell writes
        /// so those writes skip validation and the From/To chaining, and it must be set back to
        /// true afterwards or all later edits go unchecked.
        /// </summary>
        bool isWorkValueChanged = true;
        /// <summary>
        /// Start date of the first range, set by FillGrid; ClearFunction reuses it to seed row 0's
        /// From after a clear.
        /// </summary>
        DateTime dtFirstDate = new DateTime();
        /// <summary>
        /// The result handed back to the caller. It gets its LedgerId, From, To and Interest
        /// columns in Load and its rows only in btnSave_Click, so it has no rows if the form closes
        /// without a successful save.
        /// </summary>
        DataTable dtbl = new DataTable();
        frmPurchaseInvoice _frmPI = null;
        frmSalesInvoice _frmSI = null;
        frmPackageSale _frmPS = null;
        #endregion

        #region Constructor
        public frmInterestParameters()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Enter on the grid's bottom-right cell moves focus to Save only on every second press:
        /// the first press sets q to 1, and the second resets it to 0, moves to Save and clears the
        /// selection. Other keys and other cells leave q as it is.
        /// </summary>
        private void dgvIntPar_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (dgvIntPar.CurrentCell == dgvIntPar[dgvIntPar.Columns.Count - 1, dgvIntPar.Rows.Count - 1])
                    {
                        if (q == 1)
                        {
                            q = 0;
                            btnSave.Focus();
                            dgvIntPar.ClearSelection();
                        }
                        else
                        {
                            q++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Enter moves on to Clear and Backspace goes back to the grid's last cell. Together with
        /// the Clear and Close handlers, Backspace walks focus back one control at a time: Close,
        /// Clear, Save, grid.
        /// </summary>
        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    btnClear.Focus();
                }

                if (e.KeyCode == Keys.Back)
                {
                    dgvIntPar.Focus();
                    dgvIntPar.ClearSelection();
                    // Rows.Count - 1 is the grid's new row when the grid allows adding rows, so
                    // focus lands where a new range would be typed.
                    dgvIntPar.CurrentCell = dgvIntPar.Rows[dgvIntPar.Rows.Count - 1].Cells[dgvIntPar.Columns.Count - 1];
                    dgvIntPar.Rows[dgvIntPar.Rows.Count - 1].Cells[dgvIntPar.Columns.Count - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClear_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    btnSave.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClose_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    btnClear.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP04:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region Functions

        /// <summary>
        /// Resets the grid to a single row whose From is the stored start date, with the
        /// cell-change handler muted so the seed row is neither validated nor flagged, then puts
        /// the cursor on its To cell ready for input.
        /// </summary>
        public void ClearFunction()
        {
            try
            {
                dgvIntPar.Rows.Clear();
                isWorkValueChanged = false;
                dgvIntPar.Rows.Add();
                dgvIntPar.Rows[0].Cells[fromDate.Index].Value = dtFirstDate.ToString("dd-MMM-yyyy");
                dgvIntPar.Focus();
                dgvIntPar.ClearSelection();
                dgvIntPar.CurrentCell = dgvIntPar.Rows[0].Cells[toDate.Index];
                dgvIntPar.Rows[0].Cells[toDate.Index].Selected = true;
                isWorkValueChanged = true;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP05:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        
        /// <summary>
        /// The only entry point that records a row index and can lock the grid; the index comes
        /// back unchanged through DoWhenQuitingForm. FillGrid must run before Show, because Load
        /// selects row 0's To cell and needs the grid to hold at least one row.
        /// </summary>
        public void CallThisFormFromPartyBalance(frmPartyBalance frm, DataTable dtblFill, string strledId, DateTime dtDueDate, int inRowIn, bool isReadOnly)
        {
            try
            {
                _frmPartyBalance = frm;
                inRowIndex = inRowIn;
                strLedgerId = strledId;
                WindowState = FormWindowState.Normal;
                FillGrid(dtblFill, dtDueDate);
                // ReadOnly is only ever set here and never cleared, so a read-only opening keeps
                // this instance read-only.
                if (isReadOnly)
                   dgvIntPar.ReadOnly = true;
                Activate();
                this.Show();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP06:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Follows the same sequence as CallThisFormFromPartyBalance, without the row index or the
        /// read-only option; the purchase invoice reference gets the result on close.
        /// </summary>
        public void CallThisFormFromPI(frmPurchaseInvoice frm, DataTable dtblFill, string strledId, DateTime dtDueDate)
        {
            try
            {
                _frmPI = frm;
                strLedgerId = strledId;
                WindowState = FormWindowState.Normal;
                FillGrid(dtblFill, dtDueDate);
                Activate();
                this.Show();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP23:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallThisFormFromSI(frmSalesInvoice frm, DataTable dtblFill, string strledId, DateTime dtDueDate)
        {
            try
            {
                _frmSI = frm;
                strLedgerId = strledId;
                WindowState = FormWindowState.Normal;
                FillGrid(dtblFill, dtDueDate);
                Activate();
                this.Show();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP24:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallThisFormFromPS(frmPackageSale frm, DataTable dtblFill, string strledId, DateTime dtDueDate)
        {
            try
            {
                _frmPS = frm;
                strLedgerId = strledId;
                WindowState = FormWindowState.Normal;
                FillGrid(dtblFill, dtDueDate);
                Activate();
                this.Show();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP25:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
      
        /// <summary>
        /// Rebuilds the grid from the source table: column 0 is matched against strLedgerId, and
        /// columns 1 to 3 are copied as text into From, To and interest. These cell writes go
        /// through CellValueChanged, so each loaded row is validated and flagged as its values
        /// arrive.
        /// </summary>
        public void FillGrid(DataTable dtblFillGrid, DateTime dtDate)
        {
            try
            {
                // Stored before the rows are loaded, so a later Clear seeds from the same date.
                dtFirstDate = dtDate;
                dgvIntPar.Rows.Clear();
                if (dtblFillGrid.Rows.Count > 0)
                {
                    foreach (DataRow row in dtblFillGrid.Rows)
                    {
                        if (row.ItemArray[0].ToString() == strLedgerId)
                        {
                            dgvIntPar.Rows.Add();
                            // Rows.Count - 2 is the row just added, because the grid keeps its new
                            // row last. If the table has rows but none for this ledger, the first
                            // row is built below as for an empty table.
                            dgvIntPar.Rows[dgvIntPar.Rows.Count - 2].Cells[fromDate.Index].Value = row.ItemArray[1].ToString();
                            dgvIntPar.Rows[dgvIntPar.Rows.Count - 2].Cells[toDate.Index].Value = row.ItemArray[2].ToString();
                            dgvIntPar.Rows[dgvIntPar.Rows.Count - 2].Cells[interest.Index].Value = row.ItemArray[3].ToString();
                        }
                    }
                }
                // Count is 0 only if the grid cannot add rows. Otherwise an empty load leaves just
                // the new row at index 0, which is what this test detects.
                if (dgvIntPar.Rows.Count == 0 || dgvIntPar.Rows[0].IsNewRow)
                {
                    // Muted so the seeded From is neither chained nor flagged.
                    isWorkValueChanged = false;
                    dgvIntPar.Rows.Add();
                    dgvIntPar.Rows[0].Cells[fromDate.Index].Value = dtDate.ToString("dd-MMM-yyyy");
                    isWorkValueChanged = true;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP07:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        
        /// <summary>
        /// Hands dtbl and the save flag back to the first caller reference that is set, in the
        /// order party balance, purchase invoice, sales invoice, package sale; the party balance
        /// form also gets the row index. With no reference set, nothing is returned.
        /// </summary>
        public void DoWhenQuitingForm()
        {
            try
            {
                if (_frmPartyBalance != null)
                {
                    _frmPartyBalance.DoWhenReturningFromInterestParameterForm(dtbl, inRowIndex, isSaveClose);
                }
                else if (_frmPI != null)
                {
                    _frmPI.CallFromInterestParameterForm(dtbl, isSaveClose);
                }
                else if (_frmSI != null)
                {
                    _frmSI.CallFromInterestParameterForm(dtbl, isSaveClose);
                }
                else if (_frmPS != null)
                {
                    _frmPS.CallFromInterestParameterForm(dtbl, isSaveClose);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP08:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// A committed row is deleted outright. The grid's new row cannot be removed, so its check,
        /// To and interest cells are blanked instead, leaving the From that was seeded from the row
        /// above.
        /// </summary>
        public void RemoveRow()
        {
            try
            {
                if (dgvIntPar.Rows[dgvIntPar.CurrentRow.Index].IsNewRow != true)
                {
                    dgvIntPar.Rows.RemoveAt(dgvIntPar.CurrentRow.Index);
                }
                else
                {
                    isWorkValueChanged = false;
                    dgvIntPar.Rows[dgvIntPar.CurrentRow.Index].Cells[check.Index].Value = "";
                    dgvIntPar.Rows[dgvIntPar.CurrentRow.Index].Cells[toDate.Index].Value = "";
                    dgvIntPar.Rows[dgvIntPar.CurrentRow.Index].Cells[interest.Index].Value = "";
                    isWorkValueChanged = true;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP09:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        
        /// <summary>
        /// The column names must match the keys btnSave_Click writes. Load calls this once per form
        /// instance; a second call would fail on the duplicate names and show the IP10 message.
        /// </summary>
        public void CreatingDatatable()
        {
            try
            {
                DataColumn dCol1 = new DataColumn("LedgerId");
                dtbl.Columns.Add(dCol1);
                DataColumn dCol2 = new DataColumn("From");
                dtbl.Columns.Add(dCol2);
                DataColumn dCol3 = new DataColumn("To");
                dtbl.Columns.Add(dCol3);
                DataColumn dCol4 = new DataColumn("Interest");
                dtbl.Columns.Add(dCol4);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Works in two passes. The first checks From &lt;= To on every row where both cells hold
        /// text, stopping at the first row where From is later. The second gathers the rows flagged
        /// "x" by CellValueChanged and asks whether to drop them. Returns true when the dates pass
        /// and either no row is flagged or the user agrees to delete the flagged ones.
        /// </summary>
        public bool CheckGrid()
        {
            bool b = false;
            try
            {
                DateTime dt1, dt2;
                foreach (DataGridViewRow Dr in dgvIntPar.Rows)
                {
                    if (Dr.Index > -1)
                    {
                        if (Dr.Cells[fromDate.Index].Value != null && Dr.Cells[toDate.Index].Value != null)
                        {
                            if (Dr.Cells[fromDate.Index].Value.ToString() != "" && Dr.Cells[toDate.Index].Value.ToString() != "")
                            {
                                dt1 = DateTime.Parse(Dr.Cells[fromDate.Index].Value.ToString());
                                dt2 = DateTime.Parse(Dr.Cells[toDate.Index].Value.ToString());
                                // Equal dates count as a valid one-day range.
                                if (dt1 <= dt2)
                                {
                                    b = true;
                                }
                                else
                                {
                                    b = false;
                                    dgvIntPar.Focus();
                                    Dr.Cells[toDate.Index].Selected = true;
                                    break;
                                }
                            }
                        }
                    }
                }

                // b is still false here when no row had both dates filled, so an all-empty grid
                // gets the same message as a reversed range.
                if (b == false)
                {
                    DravitroMessage.Show("Check date", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }

                if (b)
                {
                    // Check for invalid entry
                    string strInvalidEntry = "Rows ";
                    // s records whether a flagged row has been listed yet, so only the first one
                    // is written without a comma; index keeps that first row for refocusing.
                    int s = 0, index = 0;
                    foreach (DataGridViewRow Dr in dgvIntPar.Rows)
                    {
                        if (Dr.Cells[check.Index].Value != null)
                            if (Dr.Cells[check.Index].Value.ToString() == "x")
                            {
                                b = false;
                                if (s == 0)
                                {
                                    // Row numbers are shown 1-based: flags on rows 0 and 2 build
                                    // "Rows 1, 3".
                                    strInvalidEntry += Convert.ToString(Dr.Index + 1);
                                    index = Dr.Index;
                                    s++;
                                }
                                else
                                {
                                    strInvalidEntry = strInvalidEntry + ", " + Convert.ToString(Dr.Index + 1);
                                }
                            }
                    }

                    if (strInvalidEntry != "Rows ")
                    {
                        strInvalidEntry += " contains invalid entries. Do you want to continue?";

                        if (DravitroMessage.Show(strInvalidEntry, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            b = true;
                            // Flagged rows are removed before Save copies the grid, although Save
                            // also skips "x" rows on its own.
                            DeleteRow();
                        }
                        else
                        {
                            b = false;
                            dgvIntPar.Focus();
                            // The cursor goes to the first empty field of the first flagged row,
                            // checked in this order: From, then To, then an interest that is
                            // missing or zero.
                            if (dgvIntPar.Rows[index].Cells[fromDate.Index].Value == null || dgvIntPar.Rows[index].Cells[fromDate.Index].Value.ToString().Trim() == "")
                                dgvIntPar.Rows[index].Cells[fromDate.Index].Selected = true;
                            else if (dgvIntPar.Rows[index].Cells[toDate.Index].Value == null || dgvIntPar.Rows[index].Cells[toDate.Index].Value.ToString().Trim() == "")
                                dgvIntPar.Rows[index].Cells[toDate.Index].Selected = true;
                            else if (dgvIntPar.Rows[index].Cells[interest.Index].Value == null || decimal.Parse(dgvIntPar.Rows[index].Cells[interest.Index].Value.ToString()) == 0)
                                dgvIntPar.Rows[index].Cells[interest.Index].Selected = true;
                        }
                    }
                    else
                    {
                        b = true;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            return b;
        }

        /// <summary>
        /// i is advanced before the removal and stepped back after it, so it again points at the
        /// row that slid into the removed row's slot. Example: with rows 0 and 1 both flagged, row
        /// 0 is removed, i returns to 0, and the former row 1 is checked next. A flagged new row is
        /// passed over because it cannot be removed.
        /// </summary>
        public void DeleteRow()
        {
            try
            {
                int i = 0;
                while (i < dgvIntPar.Rows.Count)
                {
                    if (dgvIntPar.Rows[i].Cells[check.Index].Value != null && dgvIntPar.Rows[i].Cells[check.Index].Value.ToString() == "x")
                    {
                        i++;
                        if (dgvIntPar.Rows[i - 1].IsNewRow != true)
                        {
                            try
                            {
                                dgvIntPar.Rows.RemoveAt(i - 1);
                                if (i != 0)
                                    i--;
                            }
                            catch { }
                        }
                    }
                    else
                    {
                        i++;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Runs on the first Show, after a CallThisFormFrom method has filled the grid, so row 0
        /// exists to take the cursor.
        /// </summary>
        private void frmInterestParameters_Load(object sender, EventArgs e)
        {
            try
            {
                dgvIntPar.Focus();
                dgvIntPar.ClearSelection();
                dgvIntPar.CurrentCell = dgvIntPar.Rows[0].Cells[toDate.Index];
                dgvIntPar.Rows[0].Cells[toDate.Index].Selected = true;
                CreatingDatatable();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP13:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// KeyPreview is on, so these shortcuts reach the form before the focused control. Ctrl+S
        /// saves; Alt+D sends F10 and then calls the Remove link handler with a blank link; Escape
        /// closes, asking first when SettingsInfo._messageBox is set.
        /// </summary>
        private void frmInterestParameters_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control && e.KeyCode == Keys.S)
                {
                    btnSave_Click(sender, e);
                }
                else if (e.Alt && e.KeyCode == Keys.D)
                {
                    SendKeys.Send("{F10}");
                    LinkLabel.Link link = new LinkLabel.Link();
                    LinkLabelLinkClickedEventArgs obj = new LinkLabelLinkClickedEventArgs(link);
                    lnklblRemove_LinkClicked(sender, obj);
                }
                if (e.KeyCode == Keys.Escape)
                {
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            this.Close();
                        }
                    }
                    else
                    {
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        
        /// <summary>
        /// Every close path ends here, including the window's own close box, so any caller
        /// reference that is set is called back however the form closes, with isSaveClose telling a
        /// save from a cancel.
        /// </summary>
        private void frmInterestParameters_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                DoWhenQuitingForm();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        
        /// <summary>
        /// Handles every cell write while isWorkValueChanged is true. A From or To edit is
        /// rewritten through the shared date validation routine using a scratch TextBox, and a To
        /// edit also fills the next row's From. Then the whole row is rechecked: From and To must
        /// parse as dates, and the interest must parse as a decimal that is non-zero except on row
        /// 0. A row that fails gets a red "x" in the check cell; a row that passes has its flag
        /// cleared.
        /// </summary>
        private void dgvIntPar_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

            try
            {
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    if (isWorkValueChanged)
                    {
                        TextBox tr;
                        OtherDateValidationFunction VFun;
                        if (dgvIntPar.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name == fromDate.Name)
                        {
                            // DateValidationFunction works on a TextBox, so the cell text is
                            // copied into a throwaway one and read back after validation.
                            tr = new TextBox();
                            if (dgvIntPar.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                            {
                                tr.Text = "";
                            }
                            else
                            {
                                tr.Text = dgvIntPar.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                            }
                            VFun = new OtherDateValidationFunction();
                            VFun.DateValidationFunction(tr, false);
                            dgvIntPar.Rows[e.RowIndex].Cells[fromDate.Index].Value = tr.Text;
                        }

                        if (dgvIntPar.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name == toDate.Name)
                        {
                            tr = new TextBox();
                            if (dgvIntPar.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                            {
                                tr.Text = "";
                            }
                            else
                            {
                                tr.Text = dgvIntPar.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                            }
                            VFun = new OtherDateValidationFunction();
                            VFun.DateValidationFunction(tr, false);
                            // Muted so that writing the normalised To and the next From does not
                            // re-enter this handler.
                            isWorkValueChanged = false;
                            dgvIntPar.Rows[e.RowIndex].Cells[toDate.Index].Value = tr.Text;
                            if (tr.Text != "")
                            {
                                // Relies on a row below, which the grid's trailing new row
                                // provides when the last data row is edited. The next range starts
                                // the day after this To, so a To on the last day of a month gives
                                // the next From the 1st of the following month.
                                DataGridViewCell tCel = dgvIntPar.Rows[e.RowIndex + 1].Cells[fromDate.Index];
                                DateTime dt = DateTime.Parse(tr.Text);
                                dt = dt.AddDays(1);
                                tCel.Value = dt.ToString("dd-MMM-yyyy");
                            }
                            isWorkValueChanged = true;
                        }

                        bool b = true;
                        try
                        {
                            // A null cell throws on ToString and lands in the catch just like an
                            // unparsable date, so an empty From or To flags the row too.
                            DateTime.Parse(dgvIntPar.Rows[e.RowIndex].Cells[fromDate.Index].Value.ToString());
                        }
                        catch
                        {
                            dgvIntPar.Rows[e.RowIndex].Cells[check.Index].Value = "x";
                            dgvIntPar[check.Index, e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            b = false;
                        }

                        try
                        {
                            DateTime.Parse(dgvIntPar.Rows[e.RowIndex].Cells[toDate.Index].Value.ToString());
                        }
                        catch
                        {
                            dgvIntPar.Rows[e.RowIndex].Cells[check.Index].Value = "x";
                            dgvIntPar[check.Index, e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            b = false;
                        }

                        try
                        {
                            decimal d = decimal.Parse(dgvIntPar.Rows[e.RowIndex].Cells[interest.Index].Value.ToString());

                            // Row 0 may carry a zero rate; every later row needs a non-zero one.
                            if (d == 0 && e.RowIndex != 0)
                            {
                                dgvIntPar.Rows[e.RowIndex].Cells[check.Index].Value = "x";
                                dgvIntPar[check.Index, e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                b = false;
                            }
                        }
                        catch
                        {
                            dgvIntPar.Rows[e.RowIndex].Cells[check.Index].Value = "x";
                            dgvIntPar[check.Index, e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            b = false;
                        }

                        if (b)
                            dgvIntPar.Rows[e.RowIndex].Cells[check.Index].Value = "";
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        
        /// <summary>
        /// Remembers the active editing text box and hooks the key filter onto it; editors that are
        /// not text boxes give null and are left alone.
        /// </summary>
        private void dgvIntPar_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;
                if (TextBoxControl != null)
                {
                    TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region ButtonEvent
        /// <summary>
        /// EndEdit commits the cell being typed in, so its CellValueChanged validation runs before
        /// CheckGrid reads the flags, and clearing CurrentCell ends any remaining edit. Then each
        /// committed row whose check cell holds a value other than "x" is appended to dtbl, and
        /// closing passes the table to the caller.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                dgvIntPar.EndEdit();
                dgvIntPar.CurrentCell = null;
                if (CheckGrid())
                {
                    foreach (DataGridViewRow Drow in dgvIntPar.Rows)
                    {
                        // A row whose check cell is still null is not copied. Only
                        // CellValueChanged sets that cell, so a row is saved only after its values
                        // have passed through that handler.
                        if (Drow.Cells[check.Index].Value != null)
                            if (Drow.Cells[check.Index].Value.ToString() != "x")
                                if (!Drow.IsNewRow)
                                {
                                    DataRow dr = dtbl.NewRow();
                                    dtbl.Rows.Add(dr);
                                    dr["LedgerId"] = strLedgerId;
                                    dr["From"] = Drow.Cells[fromDate.Index].Value.ToString();
                                    dr["To"] = Drow.Cells[toDate.Index].Value.ToString();
                                    dr["Interest"] = Drow.Cells[interest.Index].Value.ToString();
                                }
                    }
                    isSaveClose = true;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                ClearFunction();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP19:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Uses the same confirmation rule as Escape. The close still triggers FormClosing, so the
        /// caller is told the form closed without saving.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                if (SettingsInfo._messageBox)
                {
                    if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                    {
                        this.Close();
                    }
                }
                else
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region OtherEvent
        /// <summary>
        /// Filters keys only in the interest column. Any non-digit is blocked except Backspace. A
        /// decimal point is also blocked as a keystroke; instead, code appends one to the end of
        /// the text, at most once, and writes "0." when the cell is empty so the value never starts
        /// with a bare point.
        /// </summary>
        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (dgvIntPar.CurrentCell != null)
                {
                    if (dgvIntPar.Columns[dgvIntPar.CurrentCell.ColumnIndex].Name == interest.Name)
                    {
                        if (!Char.IsNumber(e.KeyChar))
                        {
                            e.Handled = true;
                        }
                        // 8 is the Backspace character code.
                        if (e.KeyChar == 8)
                        {
                            // Back space
                            e.Handled = false;
                        }
                        if (e.KeyChar == '.')
                        {
                            // A second point is refused, so "1.5" cannot become "1.5.".
                            if (TextBoxControl.Text.Contains("."))
                            {
                                e.Handled = true;
                            }
                            else
                            {
                                if (TextBoxControl.Text == "")
                                {
                                    TextBoxControl.Clear();
                                    TextBoxControl.Text = "0.";
                                    TextBoxControl.SelectionStart = TextBoxControl.Text.Length;
                                }
                                else
                                {
                                    TextBoxControl.Text += ".";
                                    TextBoxControl.SelectionStart = TextBoxControl.Text.Length;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP21:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Only the last data row, the one just above the new row, may be removed, and never row 0.
        /// Since each From is derived from the To of the row above, taking rows off the bottom
        /// leaves the remaining ranges unchanged. Example: with three data rows plus the new row,
        /// Rows.Count is 4 and only row 2 qualifies.
        /// </summary>
        private void lnklblRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (dgvIntPar.SelectedCells.Count > 0 && dgvIntPar.CurrentRow != null)
                {
                    int CurRow = dgvIntPar.CurrentRow.Index;
                    if (CurRow == dgvIntPar.Rows.Count - 2 && CurRow != 0)
                    {
                        if (dgvIntPar.RowCount > 1)
                        {
                            if (SettingsInfo._messageBox)
                            {
                                if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                {
                                    RemoveRow();
                                }
                            }
                            else
                            {
                                RemoveRow();
                            }
                        }
                        else
                        {
                            if (dgvIntPar.CurrentRow.Cells[fromDate.Index].Value != null)
                            {
                                if (SettingsInfo._messageBox)
                                {
                                    if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                    {
                                        dgvIntPar.Rows.Clear();
                                    }
                                }
                                else
                                {
                                    dgvIntPar.Rows.Clear();
                                }
                            }
                        }
                    }
                    else
                        DravitroMessage.Show("Selected row can not be removed", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

                    dgvIntPar.Focus();
                    // After a removal, CurRow is the index of the grid's new row, so the cursor
                    // lands on its To cell; otherwise it returns to the same row.
                    dgvIntPar.CurrentCell = dgvIntPar.Rows[CurRow].Cells[toDate.Index];
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvIntPar_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
            }
        }
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Panel panel2;
        private LinkLabel lnklblRemove;
        private dgv.DataGridViewEnter dgvIntPar;
        private Panel panel6;
        private Button btnSave;
        private Panel panel4;
        private Button btnClear;
        private Panel panel3;
        private Button btnClose;
        /// <summary>
        /// Read-only marker column: CellValueChanged writes "x" for a row with a bad date or rate
        /// and "" once the row is valid, and Save and CheckGrid read it.
        /// </summary>
        private DataGridViewTextBoxColumn check;
        /// <summary>
        /// Read-only for the user; code fills From, with the start date on row 0 and the previous
        /// To plus one day on later rows.
        /// </summary>
        private DataGridViewTextBoxColumn fromDate;
        private DataGridViewTextBoxColumn toDate;
        /// <summary>
        /// Holds the yearly rate; typing is limited to three characters and filtered by
        /// TextBoxCellEditControlKeyPress.
        /// </summary>
        private DataGridViewTextBoxColumn interest;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// KeyPreview is switched on here, which the form-level shortcuts depend on.
        /// AllowUserToDeleteRows is off, so rows can only be taken out through the Remove link.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle gridCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle checkCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle interestCellStyle = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInterestParameters));
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.panel6 = new Panel();
            this.btnSave = new Button();
            this.panel4 = new Panel();
            this.btnClear = new Button();
            this.panel3 = new Panel();
            this.btnClose = new Button();
            this.dgvIntPar = new dgv.DataGridViewEnter();
            this.check = new DataGridViewTextBoxColumn();
            this.fromDate = new DataGridViewTextBoxColumn();
            this.toDate = new DataGridViewTextBoxColumn();
            this.interest = new DataGridViewTextBoxColumn();
            this.lnklblRemove = new LinkLabel();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIntPar)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::ValtaTra.Properties.Resources.head;
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(485, 31);
            this.panel1.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Transparent;
            this.panel2.BackgroundImage = global::ValtaTra.Properties.Resources.bg;
            this.panel2.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.btnClear);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.dgvIntPar);
            this.panel2.Controls.Add(this.lnklblRemove);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.ForeColor = Color.FromArgb(1, 111, 188);
            this.panel2.Location = new Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(15);
            this.panel2.Size = new Size(485, 286);
            this.panel2.TabIndex = 10;
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel6.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel6.Location = new Point(196, 262);
            this.panel6.Margin = new Padding(1);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(91, 15);
            this.panel6.TabIndex = 104;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(116, 128, 89);
            this.btnSave.FlatAppearance.BorderColor = Color.Black;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(196, 238);
            this.btnSave.Margin = new Padding(1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(91, 23);
            this.btnSave.TabIndex = 99;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnSave.KeyDown += new KeyEventHandler(this.btnSave_KeyDown);
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel4.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel4.Location = new Point(289, 262);
            this.panel4.Margin = new Padding(1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(91, 15);
            this.panel4.TabIndex = 103;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = Color.FromArgb(116, 128, 89);
            this.btnClear.FlatAppearance.BorderColor = Color.Black;
            this.btnClear.FlatStyle = FlatStyle.Flat;
            this.btnClear.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = Color.White;
            this.btnClear.Location = new Point(289, 238);
            this.btnClear.Margin = new Padding(1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(91, 23);
            this.btnClear.TabIndex = 100;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnClear.KeyDown += new KeyEventHandler(this.btnClear_KeyDown);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel3.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel3.Location = new Point(382, 262);
            this.panel3.Margin = new Padding(1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(91, 15);
            this.panel3.TabIndex = 102;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.FromArgb(116, 128, 89);
            this.btnClose.FlatAppearance.BorderColor = Color.Black;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(382, 238);
            this.btnClose.Margin = new Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(91, 23);
            this.btnClose.TabIndex = 101;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnClose.KeyDown += new KeyEventHandler(this.btnClose_KeyDown);
            // 
            // dgvIntPar
            // 
            this.dgvIntPar.AllowUserToDeleteRows = false;
            this.dgvIntPar.AllowUserToResizeColumns = false;
            this.dgvIntPar.AllowUserToResizeRows = false;
            this.dgvIntPar.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvIntPar.BackgroundColor = Color.FromArgb(198, 202, 188);
            this.dgvIntPar.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIntPar.Columns.AddRange(new DataGridViewColumn[] {
            this.check,
            this.fromDate,
            this.toDate,
            this.interest});
            gridCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gridCellStyle.BackColor = SystemColors.Window;
            gridCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            gridCellStyle.ForeColor = Color.FromArgb(1, 111, 188);
            gridCellStyle.SelectionBackColor = Color.FromArgb(116, 128, 89);
            gridCellStyle.SelectionForeColor = SystemColors.HighlightText;
            gridCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvIntPar.DefaultCellStyle = gridCellStyle;
            this.dgvIntPar.Location = new Point(12, 12);
            this.dgvIntPar.MultiSelect = false;
            this.dgvIntPar.Name = "dgvIntPar";
            this.dgvIntPar.RowHeadersVisible = false;
            this.dgvIntPar.ShowEditingIcon = false;
            this.dgvIntPar.Size = new Size(461, 200);
            this.dgvIntPar.TabIndex = 0;
            this.dgvIntPar.KeyDown += new KeyEventHandler(this.dgvIntPar_KeyDown);
            this.dgvIntPar.CellEndEdit += new DataGridViewCellEventHandler(this.dgvIntPar_CellEndEdit);
            this.dgvIntPar.CellValueChanged += new DataGridViewCellEventHandler(this.dgvIntPar_CellValueChanged);
            this.dgvIntPar.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dgvIntPar_EditingControlShowing);
            // 
            // check
            // 
            this.check.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            checkCellStyle.BackColor = SystemColors.Control;
            checkCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            checkCellStyle.ForeColor = Color.Red;
            checkCellStyle.SelectionBackColor = SystemColors.Control;
            checkCellStyle.SelectionForeColor = Color.Red;
            this.check.DefaultCellStyle = checkCellStyle;
            this.check.FillWeight = 45.68528F;
            this.check.Frozen = true;
            this.check.HeaderText = "";
            this.check.Name = "check";
            this.check.ReadOnly = true;
            this.check.Resizable = DataGridViewTriState.False;
            this.check.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.check.Width = 20;
            // 
            // fromDate
            // 
            this.fromDate.HeaderText = "From";
            this.fromDate.Name = "fromDate";
            this.fromDate.ReadOnly = true;
            // 
            // toDate
            // 
            this.toDate.HeaderText = "To";
            this.toDate.Name = "toDate";
            this.toDate.Resizable = DataGridViewTriState.True;
            // 
            // interest
            // 
            interestCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.interest.DefaultCellStyle = interestCellStyle;
            this.interest.HeaderText = "Interest rate for 1 year";
            this.interest.MaxInputLength = 3;
            this.interest.Name = "interest";
            // 
            // lnklblRemove
            // 
            this.lnklblRemove.AccessibleRole = AccessibleRole.None;
            this.lnklblRemove.AutoSize = true;
            this.lnklblRemove.Location = new Point(426, 215);
            this.lnklblRemove.Name = "lnklblRemove";
            this.lnklblRemove.Size = new Size(47, 13);
            this.lnklblRemove.TabIndex = 57;
            this.lnklblRemove.TabStop = true;
            this.lnklblRemove.Text = "Remove";
            this.lnklblRemove.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnklblRemove_LinkClicked);
            // 
            // frmInterestParameters
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(485, 317);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmInterestParameters";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Interest Parameters";
            this.FormClosing += new FormClosingEventHandler(this.frmInterestParameters_FormClosing);
            this.KeyDown += new KeyEventHandler(this.frmInterestParameters_KeyDown);
            this.Load += new EventHandler(this.frmInterestParameters_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIntPar)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
