using System.Data;

namespace ValtaTra
{
    /// <summary>
    /// Purchase Order: a party's order of products with a due date. It posts nothing to stock or
    /// ledgers; material receipts and purchase invoices take their lines from it later. Saved
    /// through PurchaseOrderMasterSP and PurchaseOrderDetails1SP, opened again from the register
    /// and the voucher search. The screen is OrderVoucher's; this gives its voucher type, message
    /// code ("PO1:" ...), procedures and the purchase rate a new product starts with.
    /// </summary>
    internal class frmPurchaseOrder : OrderVoucher
    {
        PurchaseOrderMasterSP SPPurchaseOrderMaster = new PurchaseOrderMasterSP();
        PurchaseOrderDetails1SP SPPurchaseOrderDetails1 = new PurchaseOrderDetails1SP();

        public frmPurchaseOrder()
        {
            Name = "frmPurchaseOrder";
            Text = "Purchase Order";
            strVoucherType = "Purchase Order";
            strCode = "PO";
        }

        public void ClearPurchaseOrder()
        {
            ClearOrder();
        }

        public void CallFromPurchaseOrderRegister(frmPurchaseOrderRegister frm, string strPOMId)
        {
            CallFromRegister(frm, strPOMId);
        }

        protected override DataTable MasterAdd(PurchaseOrderMasterInfo infoOrderMaster)
        {
            return SPPurchaseOrderMaster.PurchaseOrderMasterAdd(infoOrderMaster);
        }
        protected override void MasterEdit(PurchaseOrderMasterInfo infoOrderMaster)
        {
            SPPurchaseOrderMaster.PurchaseOrderMasterEdit(infoOrderMaster);
        }
        protected override bool MasterDelete(string strOrderMasterId)
        {
            return SPPurchaseOrderMaster.PurchaseOrderMasterDelete(strOrderMasterId);
        }
        protected override void MasterCancel(string strOrderMasterId)
        {
            PurchaseOrderMasterInfo infoPurchaseOrderMaster = SPPurchaseOrderMaster.PurchaseOrderMasterView(strOrderMasterId);
            infoPurchaseOrderMaster.Cancelled = true;
            SPPurchaseOrderMaster.PurchaseOrderMasterEdit(infoPurchaseOrderMaster);
        }
        protected override DataTable MasterViewByOrderMasterId(string strOrderMasterId)
        {
            return SPPurchaseOrderMaster.PurchaseOrderMasterViewByOrderMasterId(strOrderMasterId);
        }
        protected override int MasterCount()
        {
            return SPPurchaseOrderMaster.PurchaseOrderMasterViewAll().Rows.Count;
        }
        protected override void DetailsAdd(PurchaseOrderDetails1Info infoOrderDetails1)
        {
            SPPurchaseOrderDetails1.PurchaseOrderDetails1Add(infoOrderDetails1);
        }
        protected override void DetailsEdit(PurchaseOrderDetails1Info infoOrderDetails1)
        {
            SPPurchaseOrderDetails1.PurchaseOrderDetails1Edit(infoOrderDetails1);
        }
        protected override void DetailsDelete(string strOrderDetails1Id)
        {
            SPPurchaseOrderDetails1.PurchaseOrderDetails1Delete(strOrderDetails1Id);
        }
        protected override bool DetailsReferenceCheck(string strOrderDetails1Id)
        {
            return SPPurchaseOrderDetails1.PurchaseOrderDetails1ReferenceCheck(strOrderDetails1Id);
        }
        protected override DataTable DetailsViewByOrderMasterId(string strOrderMasterId)
        {
            return SPPurchaseOrderDetails1.PurchaseOrderDetails1ViewByOrderMasterId(strOrderMasterId);
        }
        protected override string ProductRate(string strPrdCode)
        {
            return SPProduct.ProductRateForPurchase(strPrdCode).ToString();
        }
    }
}
