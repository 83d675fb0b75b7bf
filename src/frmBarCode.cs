/*
 * Products picked in the combo are added to the grid with a label count, and Print expands each
 * grid row into one DataTable row per label. A print preview then drives a PrintDocument whose
 * PrintPage handler draws labels from that table. The table and the label index are shared state
 * between btnPrint_Click and printDocument_PrintPage, and the index carries the position from one
 * page to the next. Code39Widths turns each product code into the bar and space widths that
 * PrintPage draws.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Barcode labels: products are added with the number of labels wanted, and Print shows the
    /// labels (the product code as a Code 39 barcode with the code and name under it) in a print
    /// preview, from which they go to the printer.
    /// </summary>
    partial class frmBarCode : Form
    {
        /// <summary>
        /// A character's index in this string selects the pattern at the same index in
        /// strCode39Patterns, so both must stay in step; each holds 44 entries.
        /// </summary>
        const string strCode39Chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%*";
        // Code 39 patterns: 9 elements (bar, space, ...), 1 = wide.
        static readonly string[] strCode39Patterns = {
            "000110100", "100100001", "001100001", "101100000", "000110001", "100110000", "001110000", "000100101", "100100100", "001100100",
            "100001001", "001001001", "101001000", "000011001", "100011000", "001011000", "000001101", "100001100", "001001100", "000011100",
            "100000011", "001000011", "101000010", "000010011", "100010010", "001010010", "000000111", "100000110", "001000110", "000010110",
            "110000001", "011000001", "111000000", "010010001", "110010000", "011010000", "010000101", "110000100", "011000100", "010101000",
            "010100010", "010001010", "000101010", "010010100" };
        /// <summary>
        /// Rebuilt by each Print click and read only by printDocument_PrintPage.
        /// </summary>
        DataTable dtblLabels = new DataTable();
        /// <summary>
        /// Next label to draw; it persists between PrintPage calls so a new page starts where the
        /// last one stopped.
        /// </summary>
        int inLabelIndex = 0;

        public frmBarCode()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The bar widths of a code: narrow 1, wide 3, with the start and stop character and a
        /// narrow gap between characters. Characters Code 39 lacks are left out.
        /// </summary>
        public static int[] Code39Widths(string strCode)
        {
            // Any '*' in the input is removed because '*' serves only as the start and stop
            // character; for example "ab1" becomes "*AB1*".
            string strText = "*" + strCode.ToUpper().Replace("*", "") + "*";
            System.Collections.Generic.List<int> lstWidths = new System.Collections.Generic.List<int>();
            foreach (char c in strText)
            {
                int inIndex = strCode39Chars.IndexOf(c);
                // A character with no pattern adds neither widths nor a gap.
                if (inIndex < 0)
                {
                    continue;
                }
                foreach (char chElement in strCode39Patterns[inIndex])
                {
                    lstWidths.Add(chElement == '1' ? 3 : 1);
                }
                // Each character gives 10 widths (9 elements plus this gap), so "*AB1*" yields 50;
                // the even count keeps every character starting on a bar.
                lstWidths.Add(1);
            }
            return lstWidths.ToArray();
        }

        public void FillProductCombo()
        {
            try
            {
                // The result must expose productCode and productName columns for the value and
                // display members below.
                cmbProduct.DataSource = new ProductSP().ProductViewAllActive();
                cmbProduct.ValueMember = "productCode";
                cmbProduct.DisplayMember = "productName";
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BC01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void AddProduct()
        {
            int inCount = 0;
            // SelectedValue is null when the list is empty or nothing is selected.
            if (cmbProduct.SelectedValue == null)
            {
                DravitroMessage.Show("Select product", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                cmbProduct.Focus();
                return;
            }
            // TryParse also rejects pasted text and numbers too large for an int, which the
            // KeyPress filter does not stop.
            if (!int.TryParse(txtCount.Text, out inCount) || inCount <= 0)
            {
                DravitroMessage.Show("Enter number of labels", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                txtCount.Focus();
                return;
            }
            // The same product may be added more than once; each row is printed separately, and
            // the count column stays editable.
            dgvBarCode.Rows.Add(cmbProduct.SelectedValue.ToString(), cmbProduct.Text, inCount.ToString());
            txtCount.Text = "1";
            cmbProduct.Focus();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits a count that is still being edited so that it is counted.
                dgvBarCode.EndEdit();
                dtblLabels = new DataTable();
                dtblLabels.Columns.Add("productCode");
                dtblLabels.Columns.Add("productName");
                foreach (DataGridViewRow dgvRow in dgvBarCode.Rows)
                {
                    int inCount = 0;
                    // A count that is not a number is skipped, and zero or a negative count adds
                    // no labels; a count of 3 adds three rows.
                    if (dgvRow.Cells["count"].Value != null && int.TryParse(dgvRow.Cells["count"].Value.ToString(), out inCount))
                    {
                        for (int i = 0; i < inCount; i++)
                        {
                            dtblLabels.Rows.Add(dgvRow.Cells["productCode"].Value.ToString(), dgvRow.Cells["productName"].Value.ToString());
                        }
                    }
                }
                if (dtblLabels.Rows.Count == 0)
                {
                    DravitroMessage.Show("Add products to print", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    return;
                }
                inLabelIndex = 0;
                PrintDocument printDocument = new PrintDocument();
                // The preview renders the document and can then print it, so each run has to start
                // again at the first label.
                printDocument.BeginPrint += delegate { inLabelIndex = 0; };
                printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
                PrintPreviewDialog printPreview = new PrintPreviewDialog();
                printPreview.Document = printDocument;
                printPreview.ShowDialog();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BC02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Labels three across, as many rows as fit the page.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // MarginBounds are in hundredths of an inch, so a label is 2.5 by 1 inch and the bar
            // widths 1 and 3 use the same unit.
            const int inLabelWidth = 250;
            const int inLabelHeight = 100;
            Font font = new Font("Arial", 8);
            int x = e.MarginBounds.Left;
            int y = e.MarginBounds.Top;
            while (inLabelIndex < dtblLabels.Rows.Count)
            {
                // The index is not advanced here, so the label that did not fit opens the next
                // page.
                if (y + inLabelHeight > e.MarginBounds.Bottom)
                {
                    e.HasMorePages = true;
                    return;
                }
                string strCode = dtblLabels.Rows[inLabelIndex]["productCode"].ToString();
                int inX = x + 5;
                bool isBar = true;
                foreach (int inWidth in Code39Widths(strCode))
                {
                    if (isBar)
                    {
                        // Bars are 50 high from y+5, ending above the text drawn at y+58 and y+72.
                        e.Graphics.FillRectangle(Brushes.Black, inX, y + 5, inWidth, 50);
                    }
                    inX += inWidth;
                    isBar = !isBar;
                }
                e.Graphics.DrawString(strCode, font, Brushes.Black, x + 5, y + 58);
                e.Graphics.DrawString(dtblLabels.Rows[inLabelIndex]["productName"].ToString(), font, Brushes.Black, x + 5, y + 72);
                inLabelIndex++;
                x += inLabelWidth;
                // With a 650-wide margin area x goes L, then L+250; at L+500 the next label would
                // reach L+750, so the row wraps after two labels, and three across need at least
                // 750.
                if (x + inLabelWidth > e.MarginBounds.Right)
                {
                    x = e.MarginBounds.Left;
                    y += inLabelHeight;
                }
            }
            // Reached only once every label has been drawn.
            e.HasMorePages = false;
        }

        private void frmBarCode_Load(object sender, EventArgs e)
        {
            FillProductCombo();
            txtCount.Text = "1";
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddProduct();
        }

        private void txtCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter adds the row straight from the count box.
            if (e.KeyChar == (char)Keys.Enter)
            {
                AddProduct();
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                // Other non-digits are blocked, while control characters such as Backspace still
                // pass through.
                e.Handled = true;
            }
        }

        private void lnklblRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (dgvBarCode.CurrentRow != null)
            {
                // Only the current row is removed.
                dgvBarCode.Rows.Remove(dgvBarCode.CurrentRow);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // dtblLabels keeps its old rows until the next Print rebuilds it.
            dgvBarCode.Rows.Clear();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview, so Escape reaches the form even while a child control
            // has focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
