/*
 * Handles the sales-order voucher on top of OrderVoucher, whose save, load and delete steps work
 * with purchase-order info objects. Each override converts those objects with ToSales and routes
 * them to the sales-order procedures. The pricing level and the salesman, which only this form
 * has, are added during that conversion. The pricing level is required; the salesman may be left
 * empty. The pricing level and the order date also decide the rate a newly entered product starts
 * with. The "+" button disables this form while an employee form is open, and
 * DowhenReturningFromEmployeeForm enables it again.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Sales Order: a customer's order of products with a due date, priced at the chosen pricing
    /// level and booked to a salesman. It posts nothing to stock or ledgers; delivery notes and
    /// sales invoices take their lines from it later. Saved through SalesOrderMasterSP and
    /// SalesOrderDetails1SP, opened again from the register and the voucher search. The screen is
    /// OrderVoucher's; this gives its voucher type, message code ("SO1:" ...), procedures, the
    /// pricing level and salesman, and the sales rate a new product starts with.
    /// </summary>
    internal partial class frmSalesOrder : OrderVoucher
    {
        SalesOrderMasterSP SPSalesOrderMaster = new SalesOrderMasterSP();
        SalesOrderDetails1SP SPSalesOrderDetails1 = new SalesOrderDetails1SP();
        /// <summary>
        /// Holds the open employee form. It is set when "+" is clicked and cleared on return, so
        /// each click creates a new one.
        /// </summary>
        frmEmployeeCreation objfrmEmployeeCreation;

        /// <summary>
        /// OrderVoucher reads the voucher type and the code set here; the name and title identify
        /// this screen.
        /// </summary>
        public frmSalesOrder()
        {
            Name = "frmSalesOrder";
            Text = "Sales Order";
            strVoucherType = "Sales Order";
            strCode = "SO";
        }

        public void ClearSalesOrder()
        {
            ClearOrder();
        }

        public void CallFromSalesOrderRegister(frmSalesOrderRegister frm, string strPOMId)
        {
            CallFromRegister(frm, strPOMId);
        }

        /// <summary>
        /// Back from the employee form: the salesman list is refilled and the new salesman, if
        /// one was saved, is selected.
        /// </summary>
        public void DowhenReturningFromEmployeeForm(string strEmployeeId)
        {
            try
            {
                // Enabling the form again undoes the disabling done in btnNewSalesMan_Click.
                // Without this line the order would stay locked after the employee form closes.
                Enabled = true;
                objTransactionsGeneralFill.FillSalesManCombo(cmbSalesMan);
                // An empty id means no employee was saved. The combo is still refilled, but no
                // salesman is selected by id.
                if (strEmployeeId != "")
                {
                    cmbSalesMan.SelectedValue = strEmployeeId;
                }
                objfrmEmployeeCreation = null;
                cmbSalesMan.Focus();
                Activate();
                BringToFront();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SO22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        protected override void FillOwnCombos()
        {
            objTransactionsGeneralFill.FillPricingLevelCombo(cmbPricingLevel);
            objTransactionsGeneralFill.FillSalesManCombo(cmbSalesMan);
        }

        protected override bool OwnFieldsOk()
        {
            // The pricing level must be checked here, because ToSales calls ToString on its
            // SelectedValue with no null check. A missing salesman is allowed and is saved as "".
            if (cmbPricingLevel.SelectedValue == null)
            {
                DravitroMessage.Show("Select pricing level", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                cmbPricingLevel.Focus();
                return false;
            }
            return true;
        }

        protected override void ShowOwnFields(DataRow drMaster)
        {
            cmbPricingLevel.SelectedValue = drMaster["pricingLevelId"].ToString();
            cmbSalesMan.SelectedValue = drMaster["employeeId"].ToString();
        }

        /// <summary>
        /// A new product starts in its own unit, for quantity and for rate.
        /// </summary>
        protected override void SetProductUnits(DataGridViewRow row, ProductInfo InfoProduct)
        {
            row.Cells["unitPerQty"].Value = InfoProduct.UnitId;
            row.Cells["unitPerRate"].Value = InfoProduct.UnitId;
        }

        /// <summary>
        /// The sales rate at the pricing level on the order's date.
        /// </summary>
        protected override string ProductRate(string strPrdCode)
        {
            // A missing pricing level is passed as "". DateTime.Parse throws if txtDate holds text
            // that is not a date.
            return SPProduct.ProductRateForSale(strPrdCode, cmbPricingLevel.SelectedValue == null ? "" : cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtDate.Text)).ToString();
        }

        /// <summary>
        /// The screen's master fields, with the pricing level and salesman, as the sales procedures take them.
        /// </summary>
        SalesOrderMasterInfo ToSales(PurchaseOrderMasterInfo infoOrderMaster)
        {
            SalesOrderMasterInfo infoSalesOrderMaster = new SalesOrderMasterInfo();
            infoSalesOrderMaster.OrderMasterId = infoOrderMaster.OrderMasterId;
            infoSalesOrderMaster.OrderNo = infoOrderMaster.OrderNo;
            infoSalesOrderMaster.Date = infoOrderMaster.Date;
            infoSalesOrderMaster.DueDate = infoOrderMaster.DueDate;
            infoSalesOrderMaster.LedgerId = infoOrderMaster.LedgerId;
            // This line needs the pricing level that OwnFieldsOk required; with no level selected
            // it would throw.
            infoSalesOrderMaster.PricingLevelId = cmbPricingLevel.SelectedValue.ToString();
            infoSalesOrderMaster.EmployeeId = cmbSalesMan.SelectedValue == null ? "" : cmbSalesMan.SelectedValue.ToString();
            infoSalesOrderMaster.Narration = infoOrderMaster.Narration;
            infoSalesOrderMaster.Optional = infoOrderMaster.Optional;
            infoSalesOrderMaster.Cancelled = infoOrderMaster.Cancelled;
            infoSalesOrderMaster.CurrecyConversionId = infoOrderMaster.CurrecyConversionId;
            infoSalesOrderMaster.TotalAmount = infoOrderMaster.TotalAmount;
            infoSalesOrderMaster.Extra1 = infoOrderMaster.Extra1;
            infoSalesOrderMaster.Extra2 = infoOrderMaster.Extra2;
            return infoSalesOrderMaster;
        }

        /// <summary>
        /// The method is static because order lines carry no field of their own on this screen. It
        /// is a field-by-field copy with no value changed.
        /// </summary>
        static SalesOrderDetails1Info ToSales(PurchaseOrderDetails1Info infoOrderDetails1)
        {
            SalesOrderDetails1Info infoSalesOrderDetails1 = new SalesOrderDetails1Info();
            infoSalesOrderDetails1.OrderDetails1Id = infoOrderDetails1.OrderDetails1Id;
            infoSalesOrderDetails1.OrderMasterId = infoOrderDetails1.OrderMasterId;
            infoSalesOrderDetails1.ProductCode = infoOrderDetails1.ProductCode;
            infoSalesOrderDetails1.Qty = infoOrderDetails1.Qty;
            infoSalesOrderDetails1.FreeQty = infoOrderDetails1.FreeQty;
            infoSalesOrderDetails1.UnitId = infoOrderDetails1.UnitId;
            infoSalesOrderDetails1.Rate = infoOrderDetails1.Rate;
            infoSalesOrderDetails1.Amount = infoOrderDetails1.Amount;
            infoSalesOrderDetails1.Extra1 = infoOrderDetails1.Extra1;
            infoSalesOrderDetails1.Extra2 = infoOrderDetails1.Extra2;
            return infoSalesOrderDetails1;
        }

        protected override DataTable MasterAdd(PurchaseOrderMasterInfo infoOrderMaster)
        {
            return SPSalesOrderMaster.SalesOrderMasterAdd(ToSales(infoOrderMaster));
        }
        protected override void MasterEdit(PurchaseOrderMasterInfo infoOrderMaster)
        {
            SPSalesOrderMaster.SalesOrderMasterEdit(ToSales(infoOrderMaster));
        }
        protected override bool MasterDelete(string strOrderMasterId)
        {
            return SPSalesOrderMaster.SalesOrderMasterDelete(strOrderMasterId);
        }
        protected override void MasterCancel(string strOrderMasterId)
        {
            // Cancelling rewrites only the master record, read fresh from storage with Cancelled
            // set to true. The lines are left unchanged.
            SalesOrderMasterInfo infoSalesOrderMaster = SPSalesOrderMaster.SalesOrderMasterView(strOrderMasterId);
            infoSalesOrderMaster.Cancelled = true;
            SPSalesOrderMaster.SalesOrderMasterEdit(infoSalesOrderMaster);
        }
        protected override DataTable MasterViewByOrderMasterId(string strOrderMasterId)
        {
            return SPSalesOrderMaster.SalesOrderMasterViewByOrderMasterId(strOrderMasterId);
        }
        protected override int MasterCount()
        {
            // The count is taken by loading every sales-order master and counting the rows.
            return SPSalesOrderMaster.SalesOrderMasterViewAll().Rows.Count;
        }
        protected override void DetailsAdd(PurchaseOrderDetails1Info infoOrderDetails1)
        {
            SPSalesOrderDetails1.SalesOrderDetails1Add(ToSales(infoOrderDetails1));
        }
        protected override void DetailsEdit(PurchaseOrderDetails1Info infoOrderDetails1)
        {
            SPSalesOrderDetails1.SalesOrderDetails1Edit(ToSales(infoOrderDetails1));
        }
        protected override void DetailsDelete(string strOrderDetails1Id)
        {
            SPSalesOrderDetails1.SalesOrderDetails1Delete(strOrderDetails1Id);
        }
        protected override bool DetailsReferenceCheck(string strOrderDetails1Id)
        {
            return SPSalesOrderDetails1.SalesOrderDetails1ReferenceCheck(strOrderDetails1Id);
        }
        protected override DataTable DetailsViewByOrderMasterId(string strOrderMasterId)
        {
            return SPSalesOrderDetails1.SalesOrderDetails1ViewByOrderMasterId(strOrderMasterId);
        }

        private void btnNewSalesMan_Click(object sender, EventArgs e)
        {
            try
            {
                // Only users with the "Employee" privilege can open the employee form from here.
                if (checkuserprivilege.CheckPrivilage("Employee", ""))
                {
                    objfrmEmployeeCreation = new frmEmployeeCreation();
                    objfrmEmployeeCreation.MdiParent = MdiParent;
                    objfrmEmployeeCreation.CallThisFormFromSalesOrder(this);
                    // The form is disabled after the employee form is shown, so the order cannot
                    // be changed until DowhenReturningFromEmployeeForm enables it again.
                    Enabled = false;
                }
                else
                {
                    DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SO23:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    }
}
