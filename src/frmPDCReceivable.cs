using System.Data;

namespace ValtaTra
{
    /// <summary>
    /// Screen for entering, editing and deleting PDC Receivable vouchers: one post-dated cheque
    /// received from a party. A saved cheque stands as "Pending" until PDC clearance marks it
    /// cleared or bounced. On save the party ledger is credited and the "P D C Receivable" ledger
    /// debited with the amount, voucher type "PDC Receivable", the master id as voucher number.
    /// The screen is frmPDCPayable's; this gives its voucher type, message code ("PDCR1:" ...),
    /// procedures and postings.
    /// </summary>
    internal class frmPDCReceivable : frmPDCPayable
    {
        public frmPDCReceivable()
        {
            Name = "frmPDCReceivable";
            Text = "PDC Receivable";
            strVoucherType = "PDC Receivable";
            strCode = "PDCR";
        }
        public void CallThisFormFromRegister(frmPDCReceivableRegister frm, string strid)
        {
            frmregister = frm;
            LoadForEdit(strid, strCode + "4:");
        }
        /// <summary>
        /// The "P D C Receivable" ledger debited, the party ledger credited.
        /// </summary>
        protected override void PostPdc(string strPartyId, decimal dcAmount, string strMasterId)
        {
            AccountLedgerInfo InfPdcLedger = SpAccountLedger.AccountLedgerViewByName("P D C Receivable");
            DoLedgerPosting(InfPdcLedger.LedgerId, dcAmount, 0, strMasterId);
            DoLedgerPosting(strPartyId, 0, dcAmount, strMasterId);
        }
        /// <summary>
        /// The screen's fields as the receivable procedures take them.
        /// </summary>
        static PDCReceivableInfo ToReceivable(PDCPayableInfo InfPdc)
        {
            PDCReceivableInfo InfReceivable = new PDCReceivableInfo();
            InfReceivable.PdcReceivableMasterId = InfPdc.PdcPayableMasterId;
            InfReceivable.PdcReceivableNo = InfPdc.PdcPayableNo;
            InfReceivable.Date = InfPdc.Date;
            InfReceivable.LedgerId = InfPdc.LedgerId;
            InfReceivable.Amount = InfPdc.Amount;
            InfReceivable.ChequeNo = InfPdc.ChequeNo;
            InfReceivable.ChequeDate = InfPdc.ChequeDate;
            InfReceivable.Narration = InfPdc.Narration;
            InfReceivable.Optional = InfPdc.Optional;
            InfReceivable.Status = InfPdc.Status;
            InfReceivable.UserId = InfPdc.UserId;
            InfReceivable.BranchId = InfPdc.BranchId;
            InfReceivable.BankId = InfPdc.BankId;
            InfReceivable.Extra1 = InfPdc.Extra1;
            InfReceivable.Extra2 = InfPdc.Extra2;
            return InfReceivable;
        }
        protected override DataTable PdcAdd(PDCPayableInfo InfPdc)
        {
            return new PDCReceivableSP().PDCReceivableAdd(ToReceivable(InfPdc));
        }
        protected override void PdcEdit(PDCPayableInfo InfPdc)
        {
            new PDCReceivableSP().PDCReceivableEdit(ToReceivable(InfPdc));
        }
        /// <summary>
        /// The saved voucher, in the fields the screen shows.
        /// </summary>
        protected override PDCPayableInfo PdcView(string strMasterId)
        {
            PDCReceivableInfo InfReceivable = new PDCReceivableSP().PDCReceivableView(strMasterId);
            PDCPayableInfo InfPdc = new PDCPayableInfo();
            InfPdc.PdcPayableNo = InfReceivable.PdcReceivableNo;
            InfPdc.Date = InfReceivable.Date;
            InfPdc.LedgerId = InfReceivable.LedgerId;
            InfPdc.Amount = InfReceivable.Amount;
            InfPdc.ChequeNo = InfReceivable.ChequeNo;
            InfPdc.ChequeDate = InfReceivable.ChequeDate;
            InfPdc.Narration = InfReceivable.Narration;
            InfPdc.Optional = InfReceivable.Optional;
            InfPdc.BankId = InfReceivable.BankId;
            return InfPdc;
        }
        protected override bool PdcReferenceCheck(string strMasterId)
        {
            return new PDCReceivableSP().PDCReceivableReferenceCheck(strMasterId);
        }
        protected override void PdcDelete(string strMasterId)
        {
            new PDCReceivableSP().PDCReceivableDeleteDetails(strMasterId);
        }
        protected override int PdcCount()
        {
            return new PDCReceivableSP().PDCReceivableViewAll().Rows.Count;
        }
    }
}
