/*
 * Runs the interest receivable screen for payable vouchers by overriding its storage hooks and its
 * ledger posting. Each header and details hook calls IntrestPayableSP or IntrestPayableDetailsSP
 * instead of the receivable classes. The base form keeps working only with receivable info types:
 * the ToPayable overloads convert outgoing values, and VoucherView and
 * DetailsViewByMasterIdAndParameterId copy incoming values back. The constructor changes the
 * flags, the error prefix and the captions.
 */
using System.Data;

namespace ValtaTra
{
    /// <summary>
    /// The interest payable screen: the interest receivable screen turned to the payable side.
    /// Interest paid credits the interest ledger and debits the ledger paid to; the vouchers are
    /// kept in the interest payable tables, listed by frmInterestPayableRegister and rptInterestPayble.
    /// </summary>
    internal class frmIntrestPayable : frmInterestReceivable
    {
        /// <summary>
        /// This runs after the base constructor, so each value set here replaces the one the base
        /// set for the receivable side.
        /// </summary>
        public frmIntrestPayable()
        {
            isReceivable = false;
            strVoucherType = "Interest Payable";
            strErrorCode = "IP";
            label5.Text = "Paid To:";
            PaidAmount.HeaderText = "Paid Amount";
            Name = "frmIntrestPayable";
            Text = "Interest Payable";
        }

        /// <summary>
        /// credit interest ledger = amount, debit paid to
        /// </summary>
        public override void DoLedgerPosting(string strLedgerId, string strPaidTo, decimal dcAmount, string voucherNo)
        {
            // Only the first two arguments change places; the amount and the voucher number pass
            // through unchanged.
            base.DoLedgerPosting(strPaidTo, strLedgerId, dcAmount, voucherNo);
        }

        #region Interest payable tables
        /// <summary>
        /// The base form's voucher list comes from the payable table.
        /// </summary>
        protected override DataTable VoucherViewAll()
        {
            return new IntrestPayableSP().IntrestPayableViewAll();
        }

        protected override DataTable VoucherAdd(IntrestReceivableInfo info)
        {
            // The header is converted before the insert, and the table the insert returns goes
            // back to the base unchanged.
            return new IntrestPayableSP().IntrestPayableAdd(ToPayable(info));
        }

        protected override void VoucherEdit(IntrestReceivableInfo info)
        {
            new IntrestPayableSP().IntrestPayableEdit(ToPayable(info));
        }

        protected override IntrestReceivableInfo VoucherView(string strId)
        {
            // The payable header is read and copied field by field into the receivable shape:
            // PayableId becomes ReceivableId, PayableNo becomes ReceivableNo, and every other
            // field keeps its name.
            IntrestPayableInfo info = new IntrestPayableSP().IntrestPayableView(strId);
            IntrestReceivableInfo infoView = new IntrestReceivableInfo();
            infoView.ReceivableId = info.PayableId;
            infoView.VoucherNo = info.VoucherNo;
            infoView.ReceivableNo = info.PayableNo;
            infoView.Date = info.Date;
            infoView.Optional = info.Optional;
            infoView.LedgerId = info.LedgerId;
            infoView.PaidTo = info.PaidTo;
            infoView.Narration = info.Narration;
            infoView.BranchId = info.BranchId;
            infoView.UserId = info.UserId;
            infoView.SuffixPrefixId = info.SuffixPrefixId;
            infoView.ExtraDate = info.ExtraDate;
            infoView.Extra1 = info.Extra1;
            infoView.Extra2 = info.Extra2;
            return infoView;
        }

        protected override void VoucherDelete(string strId)
        {
            // The master id is handed to InterestPayableDeleteDetails.
            new IntrestPayableSP().InterestPayableDeleteDetails(strId);
        }

        protected override void DetailsAdd(IntrestReceivableDetailsInfo info)
        {
            new IntrestPayableDetailsSP().IntrestPayableDetailsAdd(ToPayable(info));
        }

        protected override void DetailsEdit(IntrestReceivableDetailsInfo info)
        {
            new IntrestPayableDetailsSP().IntrestPayableDetailsEdit(ToPayable(info));
        }

        protected override void DetailsDelete(string strDetailsId)
        {
            new IntrestPayableDetailsSP().IntrestPayableDetailsDelete(strDetailsId);
        }

        protected override DataTable DetailsViewAll(string strId)
        {
            DataTable dtbl = new IntrestPayableDetailsSP().IntrestPayableDetailsViewAll(strId);
            // The rename lets the base find the details id under the receivable name; for example,
            // columns payableDetailsId, parameterId and amount come back as receivableDetailsId,
            // parameterId and amount. A table without that column is returned as it is.
            if (dtbl.Columns.Contains("payableDetailsId"))
                dtbl.Columns["payableDetailsId"].ColumnName = "receivableDetailsId";
            return dtbl;
        }

        protected override IntrestReceivableDetailsInfo DetailsViewByMasterIdAndParameterId(string strId, string strParameterId)
        {
            IntrestPayableDetailsInfo info = new IntrestPayableDetailsSP().IntrestPayableDetailsViewByMasterIdAndParameterId(strId, strParameterId);
            IntrestReceivableDetailsInfo infoView = new IntrestReceivableDetailsInfo();
            // The mapping is the reverse of the details ToPayable, including CurrencyConversionId
            // onto the receivable side's CurrecyConversionId.
            infoView.ReceivableDetailsId = info.PayableDetailsId;
            infoView.ReceivableId = info.PayableId;
            infoView.ParameterId = info.ParameterId;
            infoView.Amount = info.Amount;
            infoView.CurrecyConversionId = info.CurrencyConversionId;
            infoView.Extra1 = info.Extra1;
            infoView.Extra2 = info.Extra2;
            return infoView;
        }

        private static IntrestPayableInfo ToPayable(IntrestReceivableInfo info)
        {
            // This is the inverse of the copy in VoucherView, so a header that makes the round
            // trip keeps every field.
            IntrestPayableInfo infoPayable = new IntrestPayableInfo();
            infoPayable.PayableId = info.ReceivableId;
            infoPayable.VoucherNo = info.VoucherNo;
            infoPayable.PayableNo = info.ReceivableNo;
            infoPayable.Date = info.Date;
            infoPayable.Optional = info.Optional;
            infoPayable.LedgerId = info.LedgerId;
            infoPayable.PaidTo = info.PaidTo;
            infoPayable.Narration = info.Narration;
            infoPayable.BranchId = info.BranchId;
            infoPayable.UserId = info.UserId;
            infoPayable.SuffixPrefixId = info.SuffixPrefixId;
            infoPayable.ExtraDate = info.ExtraDate;
            infoPayable.Extra1 = info.Extra1;
            infoPayable.Extra2 = info.Extra2;
            return infoPayable;
        }

        private static IntrestPayableDetailsInfo ToPayable(IntrestReceivableDetailsInfo info)
        {
            IntrestPayableDetailsInfo infoPayable = new IntrestPayableDetailsInfo();
            // Only the id names and the conversion field name differ between the two details
            // types.
            infoPayable.PayableDetailsId = info.ReceivableDetailsId;
            infoPayable.PayableId = info.ReceivableId;
            infoPayable.ParameterId = info.ParameterId;
            infoPayable.Amount = info.Amount;
            infoPayable.CurrencyConversionId = info.CurrecyConversionId;
            infoPayable.Extra1 = info.Extra1;
            infoPayable.Extra2 = info.Extra2;
            return infoPayable;
        }
        #endregion

        /// <summary>
        /// To access from voucher search form and edit the details
        /// </summary>
        public void CallThisFormFromVoucherSearch(frmVoucherSearch frm, string strid)
        {
            // All the loading is done by the inherited CallThisFormVoucherSearch; this method only
            // gives it a public name on the payable form.
            CallThisFormVoucherSearch(frm, strid);
        }
    }
}
