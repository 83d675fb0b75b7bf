using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Fills the combo boxes and grid combo cells the voucher and report screens share. Each list
    /// comes from the data classes (AccountLedgerSP, ProductSP, UnitConversionSP, GodownSP,
    /// CurrencySP, PricingLevelSP, EmployeeSP); the search of vouchers runs its own procedure. A
    /// grid combo cell and the multi-column combo shown over it are bound to the same table, so the
    /// value picked in the one is a value of the other. Errors are shown, as in the data classes.
    /// </summary>
    class TransactionsGeneralFill : DBConnection
    {
        /// <summary>
        /// Selects the item whose value reads as the given text. Comparing as text lets an id held
        /// as text (PublicVariables) select a row whose id column is a number.
        /// </summary>
        private void SelectValue(ComboBox cmb, string strValue)
        {
            for (int i = 0; i < cmb.Items.Count; i++)
            {
                DataRowView drv = cmb.Items[i] as DataRowView;
                if (drv != null && drv[cmb.ValueMember].ToString() == strValue)
                {
                    cmb.SelectedIndex = i;
                    return;
                }
            }
            cmb.SelectedIndex = -1;
        }

        /// <summary>
        /// Binds the grid's combo cell (column, row) and the multi-column combo to the same table,
        /// with the given members; nothing is selected in the combo.
        /// </summary>
        private void BindCellAndCombo(DataTable dtbl, MultiColumnComboBox cmb, DataGridView dgv, int inColumnIndex, int inRowIndex, string strDisplayMember, string strValueMember)
        {
            DataGridViewComboBoxCell dgvcmbCell = (DataGridViewComboBoxCell)dgv[inColumnIndex, inRowIndex];
            dgvcmbCell.DataSource = null;
            cmb.DataSource = null;
            dgvcmbCell.DataSource = dtbl;
            dgvcmbCell.DisplayMember = strDisplayMember;
            dgvcmbCell.ValueMember = strValueMember;
            cmb.DataSource = dtbl;
            cmb.DisplayMember = strDisplayMember;
            cmb.ValueMember = strValueMember;
            cmb.SelectedIndex = -1;
        }

        /// <summary>
        /// A copy of the ledger list whose first row is "All" (value "All"), for the report filters.
        /// The copy's columns are text, so "All" fits beside the ledger ids.
        /// </summary>
        private DataTable WithAllRow(DataTable dtbl, string strValueMember, string strDisplayMember)
        {
            DataTable dtblAll = new DataTable();
            foreach (DataColumn dc in dtbl.Columns)
            {
                dtblAll.Columns.Add(dc.ColumnName, typeof(string));
            }
            if (!dtblAll.Columns.Contains(strValueMember))
            {
                dtblAll.Columns.Add(strValueMember, typeof(string));
            }
            if (!dtblAll.Columns.Contains(strDisplayMember))
            {
                dtblAll.Columns.Add(strDisplayMember, typeof(string));
            }
            DataRow drAll = dtblAll.NewRow();
            drAll[strValueMember] = "All";
            drAll[strDisplayMember] = "All";
            dtblAll.Rows.Add(drAll);
            foreach (DataRow dr in dtbl.Rows)
            {
                DataRow drNew = dtblAll.NewRow();
                foreach (DataColumn dc in dtbl.Columns)
                {
                    drNew[dc.ColumnName] = dr[dc].ToString();
                }
                dtblAll.Rows.Add(drNew);
            }
            return dtblAll;
        }

        /// <summary>
        /// Ledgers for a voucher grid's ledger column: cash and bank ledgers for a contra voucher,
        /// expense ledgers for additional cost, every ledger otherwise (payment and receipt). The
        /// lists carry each ledger's balance.
        /// </summary>
        public void FillAccountLedgerInGrid(MultiColumnComboBox cmb, string strVoucherType, int inColumnIndex, int inRowIndex, DataGridView dgv, string strBranchId)
        {
            try
            {
                AccountLedgerSP spAccountLedger = new AccountLedgerSP();
                DataTable dtbl;
                if (strVoucherType == "Contra Voucher")
                {
                    dtbl = spAccountLedger.AccountLedgerGetCashBankWithBalance(strBranchId);
                }
                else if (strVoucherType == "AdditionalCost")
                {
                    dtbl = spAccountLedger.AccountLedgerGetUnderExpenseWithBalance(strBranchId);
                }
                else
                {
                    dtbl = spAccountLedger.AccountLedgerGetAllWithBalance();
                }
                BindCellAndCombo(dtbl, cmb, dgv, inColumnIndex, inRowIndex, "ledgerName", "ledgerId");
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TGF1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Every ledger with its balance, after an "All" row; nothing selected.
        /// </summary>
        public void FillCashOrPartyCombo(ComboBox cmb)
        {
            try
            {
                AccountLedgerSP spAccountLedger = new AccountLedgerSP();
                DataTable dtbl = WithAllRow(spAccountLedger.AccountLedgerGetWithBalance(), "ledgerId", "ledgerName");
                cmb.DataSource = null;
                // Members first, then rows (as in FillCurrencyCombo): bound first, Mono raises
                // SelectedValueChanged with a DataRowView value and none again when the members come.
                cmb.DisplayMember = "ledgerName";
                cmb.ValueMember = "ledgerId";
                cmb.DataSource = dtbl;
                cmb.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TGF2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Report filter: "All" and the cash and bank ledgers of the branch; "All" selected.
        /// </summary>
        public void FillCashOrBankComboForRpt(ComboBox cmb, string strBranchId)
        {
            try
            {
                AccountLedgerSP spAccountLedger = new AccountLedgerSP();
                DataTable dtbl = WithAllRow(spAccountLedger.AccountLedgerGetCashBankWithBalance(strBranchId), "ledgerId", "ledgerName");
                cmb.DataSource = null;
                cmb.DisplayMember = "ledgerName";
                cmb.ValueMember = "ledgerId";
                cmb.DataSource = dtbl;
                cmb.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TGF3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Report filter: "All" and the ledgers of the branch; "All" selected.
        /// </summary>
        public void FillCashOrPartyComboForRpt(ComboBox cmb, string strBranchId)
        {
            try
            {
                AccountLedgerSP spAccountLedger = new AccountLedgerSP();
                DataTable dtbl = WithAllRow(spAccountLedger.AccountLedgerGetWithBalanceForRpt(strBranchId), "ledgerId", "ledgerName");
                cmb.DataSource = null;
                cmb.DisplayMember = "ledgerName";
                cmb.ValueMember = "ledgerId";
                cmb.DataSource = dtbl;
                cmb.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TGF4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The ledgers of one account group (e.g. "23" purchase accounts, "25" sales accounts).
        /// </summary>
        public void FillLedgerUnderGroupCombo(ComboBox cmb, string strGroupId)
        {
            try
            {
                AccountLedgerSP spAccountLedger = new AccountLedgerSP();
                DataTable dtbl = spAccountLedger.AccountLedgerGetByGroup(strGroupId, PublicVariables._branchId);
                cmb.DataSource = null;
                cmb.DisplayMember = "ledgerName";
                cmb.ValueMember = "ledgerId";
                cmb.DataSource = dtbl;
                cmb.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TGF5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Every currency, shown by its symbol; the company's currency selected.
        /// </summary>
        public void FillCurrencyCombo(ComboBox cmb)
        {
            try
            {
                CurrencySP spCurrency = new CurrencySP();
                DataTable dtbl = spCurrency.CurrencyViewAll();
                cmb.DataSource = null;
                // The members are named before the rows arrive: the voucher forms write the combo's
                // text into their total labels when the selection changes, and bound first, Mono
                // gives them "System.Data.DataRowView" and no second change.
                cmb.DisplayMember = "currencySymbol";
                cmb.ValueMember = "currencyId";
                cmb.DataSource = dtbl;
                SelectValue(cmb, PublicVariables._currencyId);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TGF6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The pricing levels; the seed level (id 1), which a ledger saved without one takes, selected.
        /// </summary>
        public void FillPricingLevelCombo(ComboBox cmb)
        {
            try
            {
                PricingLevelSP spPricingLevel = new PricingLevelSP();
                DataTable dtbl = spPricingLevel.PricingLevelViewAll();
                // The sales vouchers look levels up in this table by pricingLevelId (the order or
                // delivery note's level), so the list's columns go by the field names.
                dtbl.Columns["Pricing Level Id"].ColumnName = "pricingLevelId";
                dtbl.Columns["Pricing Level Name"].ColumnName = "pricingLevelName";
                cmb.DataSource = null;
                cmb.DisplayMember = "pricingLevelName";
                cmb.ValueMember = "pricingLevelId";
                cmb.DataSource = dtbl;
                SelectValue(cmb, "1");
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TGF7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The salesmen of the current branch; nothing selected.
        /// </summary>
        public void FillSalesManCombo(ComboBox cmb)
        {
            try
            {
                EmployeeSP spEmployee = new EmployeeSP();
                DataTable dtbl = spEmployee.SalesmanViewAllByCondition("");
                cmb.DataSource = null;
                cmb.DisplayMember = "employeeName";
                cmb.ValueMember = "employeeId";
                cmb.DataSource = dtbl;
                cmb.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TGF8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Report filter: the salesmen of the branch; nothing selected, which the reports read as
        /// every salesman.
        /// </summary>
        public void FillSalesManComboForRpt(ComboBox cmb, string strBranchId)
        {
            try
            {
                EmployeeSP spEmployee = new EmployeeSP();
                DataTable dtbl = spEmployee.SalesmanViewAllByConditionForRpt("", strBranchId);
                cmb.DataSource = null;
                cmb.DisplayMember = "employeeName";
                cmb.ValueMember = "employeeId";
                cmb.DataSource = dtbl;
                cmb.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TGF9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The active products of the branch with their stock (ProductViewAllActiveWithStock), for
        /// the grid's current cell (the product code cell) and the combo shown over it. isBOM keeps
        /// only products with a bill of materials; strStartText keeps names starting with it.
        /// </summary>
        public void FillProductComboForGridCell(MultiColumnComboBox cmb, DataGridView dgv, string strBranchId, bool isBOM, string strStartText)
        {
            try
            {
                ProductSP spProduct = new ProductSP();
                DataTable dtbl = spProduct.ProductViewAllActiveWithStock(strBranchId, "", isBOM, false, strStartText);
                BindCellAndCombo(dtbl, cmb, dgv, dgv.CurrentCell.ColumnIndex, dgv.CurrentCell.RowIndex, "productCode", "productCode");
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TGF10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// As FillProductComboForGridCell, but only the products that are sold as packages.
        /// </summary>
        public void FillProductHavingPackageComboForGridCell(MultiColumnComboBox cmb, DataGridView dgv, string strBranchId, bool isBOM, string strStartText)
        {
            try
            {
                ProductSP spProduct = new ProductSP();
                DataTable dtbl = spProduct.ProductViewAllActiveWithStock(strBranchId, "", isBOM, true, strStartText);
                BindCellAndCombo(dtbl, cmb, dgv, dgv.CurrentCell.ColumnIndex, dgv.CurrentCell.RowIndex, "productCode", "productCode");
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TGF11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The units of the product (its own unit first) for the row's unit cells, "unitPerQty" and,
        /// where the grid has it, "unitPerRate", with the product's own unit selected in both: the
        /// forms read the row's unit straight after. An empty product code leaves the cells without
        /// a list or a unit.
        /// </summary>
        public void FillUnitPerQtyComboForGrid(DataGridView dgv, string strProductCode, int inRowIndex)
        {
            try
            {
                DataTable dtbl = null;
                if (strProductCode != null && strProductCode != "")
                {
                    UnitConversionSP spUnitConversion = new UnitConversionSP();
                    dtbl = spUnitConversion.UnitViewAllByProductCode(strProductCode);
                }
                foreach (string strColumn in new string[] { "unitPerQty", "unitPerRate" })
                {
                    if (dgv.Columns.Contains(strColumn))
                    {
                        DataGridViewComboBoxCell dgvcmbCell = (DataGridViewComboBoxCell)dgv[dgv.Columns[strColumn].Index, inRowIndex];
                        dgvcmbCell.DataSource = null;
                        if (dtbl != null)
                        {
                            dgvcmbCell.DataSource = dtbl;
                            dgvcmbCell.DisplayMember = "unitName";
                            dgvcmbCell.ValueMember = "unitId";
                        }
                        dgvcmbCell.Value = dtbl != null && dtbl.Rows.Count > 0 ? dtbl.Rows[0]["unitId"] : null;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TGF12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The units of the product for the grid's whole unit columns ("unitPerQty", "unitPerRate").
        /// Returns the product's own unit (the first of the list), or "" when it has none.
        /// </summary>
        public string FillUnitsOfProductToGridComboColumn(DataGridView dgv, string strProductCode)
        {
            string strDefaultUnitId = "";
            try
            {
                UnitConversionSP spUnitConversion = new UnitConversionSP();
                DataTable dtbl = spUnitConversion.UnitViewAllByProductCode(strProductCode);
                foreach (string strColumn in new string[] { "unitPerQty", "unitPerRate" })
                {
                    if (dgv.Columns.Contains(strColumn))
                    {
                        DataGridViewComboBoxColumn dgvcmbColumn = (DataGridViewComboBoxColumn)dgv.Columns[strColumn];
                        dgvcmbColumn.DataSource = dtbl;
                        dgvcmbColumn.DisplayMember = "unitName";
                        dgvcmbColumn.ValueMember = "unitId";
                    }
                }
                if (dtbl.Rows.Count > 0)
                {
                    strDefaultUnitId = dtbl.Rows[0]["unitId"].ToString();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TGF13:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            return strDefaultUnitId;
        }

        /// <summary>
        /// The go-downs of the current branch for a grid's go-down column. Returns the first
        /// go-down's id (the main location comes first when it is listed), or "" when there is none.
        /// </summary>
        public string FillGodownToGridComboColumn(DataGridViewComboBoxColumn dgvcmbGodown)
        {
            string strDefaultGodownId = "";
            try
            {
                GodownSP spGodown = new GodownSP();
                DataTable dtbl = spGodown.GodownViewAll();
                dgvcmbGodown.DataSource = dtbl;
                dgvcmbGodown.DisplayMember = "godownName";
                dgvcmbGodown.ValueMember = "godownId";
                // Mono: the grid's combo cells take their column's list and show names (before any edit); a column of no grid has none.
                if (dgvcmbGodown.DataGridView != null)
                    ValtaTra.dgv.ComboCells(dgvcmbGodown.DataGridView);
                if (dtbl.Rows.Count > 0)
                {
                    strDefaultGodownId = dtbl.Rows[0]["godownId"].ToString();
                    foreach (DataRow dr in dtbl.Rows)
                    {
                        if (dr["godownId"].ToString() == "1")
                        {
                            strDefaultGodownId = "1";
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TGF14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            return strDefaultGodownId;
        }

        /// <summary>
        /// The go-downs of the branch for one go-down cell (named column, row) of a product's
        /// details grid and the combo shown over it.
        /// </summary>
        public void FillGodownMultiComboForGridCellByPrdAndBranch(MultiColumnComboBox cmb, DataGridView dgv, string strProductCode, string strBranchId, string strColumnName, int inRowIndex)
        {
            try
            {
                GodownSP spGodown = new GodownSP();
                DataTable dtbl = spGodown.GodownViewAll();
                BindCellAndCombo(dtbl, cmb, dgv, dgv.Columns[strColumnName].Index, inRowIndex, "godownName", "godownId");
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TGF15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The vouchers of the current branch between two dates, narrowed by voucher type ("All"
        /// for every type), voucher number, ledger and employee (an empty text leaves that filter
        /// out). Procedure VoucherSearchFill; its first column is the voucher's key, the second
        /// its type. On any error the caller gets an empty table.
        /// </summary>
        public DataTable VoucherSearchFill(DateTime dtFromDate, DateTime dtToDate, string strVoucherType, string strVoucherNo, string strLedgerId, string strEmployeeId)
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("VoucherSearchFill", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlda.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                sqlparam.Value = dtFromDate;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                sqlparam.Value = dtToDate;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@voucherType", SqlDbType.VarChar);
                sqlparam.Value = strVoucherType;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                sqlparam.Value = strVoucherNo;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                sqlparam.Value = strLedgerId;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@employeeId", SqlDbType.VarChar);
                sqlparam.Value = strEmployeeId;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparam.Value = PublicVariables._branchId;
                sqlda.Fill(dtbl);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TGF16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;
        }
    }
}
