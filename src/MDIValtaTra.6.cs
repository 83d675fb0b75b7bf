using System;
using System.Windows.Forms;

namespace ValtaTra
{
	internal partial class MDIValtaTra : Form
	{
		/// <summary>
		/// Every single-instance handler in this window follows one pattern. It looks up an open
		/// form by its Name, shows a new child if none exists, and otherwise restores and raises
		/// the existing one.
		/// </summary>
		private void damageStockToolStripMenuItem2_Click(object sender, EventArgs e)
		{
			frmDamageStockRegister frmDamageStockRegister = new frmDamageStockRegister();
			// OpenForms looks a form up by its Name property and returns null when none matches.
			// The "as" cast also gives null if a form of a different type holds that name. In
			// either case a new copy is shown, so this string has to stay equal to the form's
			// Name.
			frmDamageStockRegister frmDamageStockRegister2 = (Application.OpenForms["frmDamageStockRegister"] as frmDamageStockRegister);
			if (frmDamageStockRegister2 == null)
			{
				// WindowState and MdiParent are set before Show. This makes the form appear as a
				// normal-sized child inside this window rather than as a separate top-level
				// window.
				frmDamageStockRegister.WindowState = FormWindowState.Normal;
				frmDamageStockRegister.MdiParent = this;
				frmDamageStockRegister.Show();
				return;
			}
			// Setting MdiParent again pulls the existing form into this window even if it was
			// shown elsewhere.
			frmDamageStockRegister2.MdiParent = this;
			// A minimized child is restored first; otherwise Activate and BringToFront would leave
			// it as an icon.
			if (frmDamageStockRegister2.WindowState == FormWindowState.Minimized)
			{
				frmDamageStockRegister2.WindowState = FormWindowState.Normal;
			}
			// A disabled form is restored from minimized but is neither activated nor brought
			// forward, so the click leaves focus where it was.
			if (frmDamageStockRegister2.Enabled)
			{
				frmDamageStockRegister2.Activate();
				frmDamageStockRegister2.BringToFront();
			}
		}

		private void voucherSearchToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmVoucherSearch frmVoucherSearch = new frmVoucherSearch();
			frmVoucherSearch frmVoucherSearch2 = (Application.OpenForms["frmVoucherSearch"] as frmVoucherSearch);
			if (frmVoucherSearch2 == null)
			{
				frmVoucherSearch.WindowState = FormWindowState.Normal;
				frmVoucherSearch.MdiParent = this;
				frmVoucherSearch.Show();
				return;
			}
			frmVoucherSearch2.MdiParent = this;
			if (frmVoucherSearch2.WindowState == FormWindowState.Minimized)
			{
				frmVoucherSearch2.WindowState = FormWindowState.Normal;
			}
			if (frmVoucherSearch2.Enabled)
			{
				frmVoucherSearch2.Activate();
				frmVoucherSearch2.BringToFront();
			}
		}

		private void physicalStockToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmPhysicalStock frmPhysicalStock = new frmPhysicalStock();
			frmPhysicalStock frmPhysicalStock2 = (Application.OpenForms["frmPhysicalStock"] as frmPhysicalStock);
			if (frmPhysicalStock2 == null)
			{
				frmPhysicalStock.WindowState = FormWindowState.Normal;
				frmPhysicalStock.MdiParent = this;
				frmPhysicalStock.Show();
				return;
			}
			frmPhysicalStock2.MdiParent = this;
			if (frmPhysicalStock2.WindowState == FormWindowState.Minimized)
			{
				frmPhysicalStock2.WindowState = FormWindowState.Normal;
			}
			if (frmPhysicalStock2.Enabled)
			{
				frmPhysicalStock2.Activate();
				frmPhysicalStock2.BringToFront();
			}
		}

		private void physicalStockToolStripMenuItem2_Click(object sender, EventArgs e)
		{
			frmPhysicalStockRegister frmPhysicalStockRegister = new frmPhysicalStockRegister();
			frmPhysicalStockRegister frmPhysicalStockRegister2 = (Application.OpenForms["frmPhysicalStockRegister"] as frmPhysicalStockRegister);
			if (frmPhysicalStockRegister2 == null)
			{
				frmPhysicalStockRegister.WindowState = FormWindowState.Normal;
				frmPhysicalStockRegister.MdiParent = this;
				frmPhysicalStockRegister.Show();
				return;
			}
			frmPhysicalStockRegister2.MdiParent = this;
			if (frmPhysicalStockRegister2.WindowState == FormWindowState.Minimized)
			{
				frmPhysicalStockRegister2.WindowState = FormWindowState.Normal;
			}
			if (frmPhysicalStockRegister2.Enabled)
			{
				frmPhysicalStockRegister2.Activate();
				frmPhysicalStockRegister2.BringToFront();
			}
		}

		private void contravocuherReister_Click_1(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Branch and go-down transfers share the frmTransfer class, so the open form is found by
		/// its caption, not by name. Both copies would carry the same Name, and a name lookup could
		/// not tell the two modes apart.
		/// </summary>
		private void branchToBranchTransferToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmTransfer frmTransfer = new frmTransfer();
			bool flag = true;
			for (int i = 0; i < Application.OpenForms.Count; i++)
			{
				// The match is an exact, case-sensitive string comparison. If the caption the form
				// shows in branch mode differs from this literal in any way, the existing copy is
				// not found and a second one opens on every click.
				if (Application.OpenForms[i].Text == "Branch To Branch Transfer")
				{
					// The loop returns right after changing this form, so re-parenting it cannot
					// disturb the iteration over OpenForms.
					Application.OpenForms[i].MdiParent = this;
					if (Application.OpenForms[i].WindowState == FormWindowState.Minimized)
					{
						Application.OpenForms[i].WindowState = FormWindowState.Normal;
					}
					// Unlike the name-based handlers, this path activates the form even when it is
					// disabled.
					Application.OpenForms[i].Activate();
					Application.OpenForms[i].BringToFront();
					flag = false;
					return;
				}
			}
			// This is reached only when no open form carried the caption, because a match returns
			// straight out of the loop.
			if (flag)
			{
				frmTransfer.WindowState = FormWindowState.Normal;
				frmTransfer.MdiParent = this;
				// Passing true sets the shared form to branch-to-branch mode. MdiParent is
				// assigned before this call and before Show, so the form is already a child of
				// this window when the mode is applied.
				frmTransfer.callfromMDI(true);
				frmTransfer.Show();
			}
		}

		private void receiptRegister_Click(object sender, EventArgs e)
		{
			frmReceiptRegister frmReceiptRegister = new frmReceiptRegister();
			frmReceiptRegister frmReceiptRegister2 = (Application.OpenForms["frmReceiptRegister"] as frmReceiptRegister);
			if (frmReceiptRegister2 == null)
			{
				frmReceiptRegister.WindowState = FormWindowState.Normal;
				frmReceiptRegister.MdiParent = this;
				frmReceiptRegister.Show();
				return;
			}
			frmReceiptRegister2.MdiParent = this;
			if (frmReceiptRegister2.WindowState == FormWindowState.Minimized)
			{
				frmReceiptRegister2.WindowState = FormWindowState.Normal;
			}
			if (frmReceiptRegister2.Enabled)
			{
				frmReceiptRegister2.Activate();
				frmReceiptRegister2.BringToFront();
			}
		}

		/// <summary>
		/// This is the go-down counterpart of the branch transfer handler. The caption literal here
		/// has to match what frmTransfer shows after callfromMDI(false), or a duplicate opens.
		/// </summary>
		private void godownTransfer_Click(object sender, EventArgs e)
		{
			frmTransfer frmTransfer = new frmTransfer();
			bool flag = true;
			for (int i = 0; i < Application.OpenForms.Count; i++)
			{
				if (Application.OpenForms[i].Text == "Go-down To Go-down Transfer")
				{
					Application.OpenForms[i].MdiParent = this;
					if (Application.OpenForms[i].WindowState == FormWindowState.Minimized)
					{
						Application.OpenForms[i].WindowState = FormWindowState.Normal;
					}
					Application.OpenForms[i].Activate();
					Application.OpenForms[i].BringToFront();
					flag = false;
					return;
				}
			}
			if (flag)
			{
				frmTransfer.WindowState = FormWindowState.Normal;
				frmTransfer.MdiParent = this;
				// Passing false selects go-down mode on the same form class that the branch
				// handler opens with true.
				frmTransfer.callfromMDI(false);
				frmTransfer.Show();
			}
		}

		/// <summary>
		/// The branch and go-down transfer registers share frmTransferRegister, so the open copy is
		/// identified by its caption. The same exact-match rule as the transfer handlers applies.
		/// </summary>
		private void branchTransferREgister_Click(object sender, EventArgs e)
		{
			frmTransferRegister frmTransferRegister = new frmTransferRegister();
			bool flag = true;
			for (int i = 0; i < Application.OpenForms.Count; i++)
			{
				if (Application.OpenForms[i].Text == "Branch To Branch Transfer Register")
				{
					Application.OpenForms[i].MdiParent = this;
					if (Application.OpenForms[i].WindowState == FormWindowState.Minimized)
					{
						Application.OpenForms[i].WindowState = FormWindowState.Normal;
					}
					Application.OpenForms[i].Activate();
					Application.OpenForms[i].BringToFront();
					flag = false;
					return;
				}
			}
			if (flag)
			{
				frmTransferRegister.WindowState = FormWindowState.Normal;
				frmTransferRegister.MdiParent = this;
				// Passing true opens the register in branch mode. The go-down handler below passes
				// false.
				frmTransferRegister.CallFromMDI(true);
				frmTransferRegister.Show();
			}
		}

		/// <summary>
		/// This is the go-down register. It is told apart from the branch register only by the
		/// caption string.
		/// </summary>
		private void godownTransferRegister_Click(object sender, EventArgs e)
		{
			frmTransferRegister frmTransferRegister = new frmTransferRegister();
			bool flag = true;
			for (int i = 0; i < Application.OpenForms.Count; i++)
			{
				if (Application.OpenForms[i].Text == "Go-down To Go-down Transfer Register")
				{
					Application.OpenForms[i].MdiParent = this;
					if (Application.OpenForms[i].WindowState == FormWindowState.Minimized)
					{
						Application.OpenForms[i].WindowState = FormWindowState.Normal;
					}
					Application.OpenForms[i].Activate();
					Application.OpenForms[i].BringToFront();
					flag = false;
					return;
				}
			}
			if (flag)
			{
				frmTransferRegister.WindowState = FormWindowState.Normal;
				frmTransferRegister.MdiParent = this;
				// Passing false opens the register in go-down mode.
				frmTransferRegister.CallFromMDI(false);
				frmTransferRegister.Show();
			}
		}

		/// <summary>
		/// Clicking the date label does exactly what the change-date menu item does. The handler
		/// receives the label, not the menu item, as sender.
		/// </summary>
		private void lblCurrentDate_Click(object sender, EventArgs e)
		{
			changeCurrentDateToolStripMenuItem_Click(sender, e);
		}

		private void deliveryNoteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmDeliveryNote frmDeliveryNote = new frmDeliveryNote();
			frmDeliveryNote frmDeliveryNote2 = (Application.OpenForms["frmDeliveryNote"] as frmDeliveryNote);
			if (frmDeliveryNote2 == null)
			{
				frmDeliveryNote.WindowState = FormWindowState.Normal;
				frmDeliveryNote.MdiParent = this;
				frmDeliveryNote.Show();
				return;
			}
			frmDeliveryNote2.MdiParent = this;
			if (frmDeliveryNote2.WindowState == FormWindowState.Minimized)
			{
				frmDeliveryNote2.WindowState = FormWindowState.Normal;
			}
			if (frmDeliveryNote2.Enabled)
			{
				frmDeliveryNote2.Activate();
				frmDeliveryNote2.BringToFront();
			}
		}

		private void deliveryNoteRegister_Click(object sender, EventArgs e)
		{
			frmDeliveryNoteRegister frmDeliveryNoteRegister = new frmDeliveryNoteRegister();
			frmDeliveryNoteRegister frmDeliveryNoteRegister2 = (Application.OpenForms["frmDeliveryNoteRegister"] as frmDeliveryNoteRegister);
			if (frmDeliveryNoteRegister2 == null)
			{
				frmDeliveryNoteRegister.WindowState = FormWindowState.Normal;
				frmDeliveryNoteRegister.MdiParent = this;
				frmDeliveryNoteRegister.Show();
				return;
			}
			frmDeliveryNoteRegister2.MdiParent = this;
			if (frmDeliveryNoteRegister2.WindowState == FormWindowState.Minimized)
			{
				frmDeliveryNoteRegister2.WindowState = FormWindowState.Normal;
			}
			if (frmDeliveryNoteRegister2.Enabled)
			{
				frmDeliveryNoteRegister2.Activate();
				frmDeliveryNoteRegister2.BringToFront();
			}
		}

		/// <summary>
		/// This item opens the delivery note report, rptDeliveryNote. The data-entry form
		/// frmDeliveryNote is opened by a separate handler.
		/// </summary>
		private void deliveryNoteToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			rptDeliveryNote rptDeliveryNote = new rptDeliveryNote();
			rptDeliveryNote rptDeliveryNote2 = (Application.OpenForms["rptDeliveryNote"] as rptDeliveryNote);
			if (rptDeliveryNote2 == null)
			{
				rptDeliveryNote.WindowState = FormWindowState.Normal;
				rptDeliveryNote.MdiParent = this;
				rptDeliveryNote.Show();
				return;
			}
			rptDeliveryNote2.MdiParent = this;
			if (rptDeliveryNote2.WindowState == FormWindowState.Minimized)
			{
				rptDeliveryNote2.WindowState = FormWindowState.Normal;
			}
			if (rptDeliveryNote2.Enabled)
			{
				rptDeliveryNote2.Activate();
				rptDeliveryNote2.BringToFront();
			}
		}

		private void PDCpayableRegister_Click(object sender, EventArgs e)
		{
			frmPDCPayableRegister frmPDCPayableRegister = new frmPDCPayableRegister();
			frmPDCPayableRegister frmPDCPayableRegister2 = (Application.OpenForms["frmPDCPayableRegister"] as frmPDCPayableRegister);
			if (frmPDCPayableRegister2 == null)
			{
				frmPDCPayableRegister.WindowState = FormWindowState.Normal;
				frmPDCPayableRegister.MdiParent = this;
				frmPDCPayableRegister.Show();
				return;
			}
			frmPDCPayableRegister2.MdiParent = this;
			if (frmPDCPayableRegister2.WindowState == FormWindowState.Minimized)
			{
				frmPDCPayableRegister2.WindowState = FormWindowState.Normal;
			}
			if (frmPDCPayableRegister2.Enabled)
			{
				frmPDCPayableRegister2.Activate();
				frmPDCPayableRegister2.BringToFront();
			}
		}

		private void rejectionInToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmRejectionIn frmRejectionIn = new frmRejectionIn();
			frmRejectionIn frmRejectionIn2 = (Application.OpenForms["frmRejectionIn"] as frmRejectionIn);
			if (frmRejectionIn2 == null)
			{
				frmRejectionIn.WindowState = FormWindowState.Normal;
				frmRejectionIn.MdiParent = this;
				frmRejectionIn.Show();
				return;
			}
			frmRejectionIn2.MdiParent = this;
			if (frmRejectionIn2.WindowState == FormWindowState.Minimized)
			{
				frmRejectionIn2.WindowState = FormWindowState.Normal;
			}
			if (frmRejectionIn2.Enabled)
			{
				frmRejectionIn2.Activate();
				frmRejectionIn2.BringToFront();
			}
		}

		private void barcodeToolStripMenuItem_Click_1(object sender, EventArgs e)
		{
			frmBarCode frmBarCode = new frmBarCode();
			frmBarCode frmBarCode2 = (Application.OpenForms["frmBarCode"] as frmBarCode);
			if (frmBarCode2 == null)
			{
				frmBarCode.WindowState = FormWindowState.Normal;
				frmBarCode.MdiParent = this;
				frmBarCode.Show();
				return;
			}
			frmBarCode2.MdiParent = this;
			if (frmBarCode2.WindowState == FormWindowState.Minimized)
			{
				frmBarCode2.WindowState = FormWindowState.Normal;
			}
			if (frmBarCode2.Enabled)
			{
				frmBarCode2.Activate();
				frmBarCode2.BringToFront();
			}
		}

		/// <summary>
		/// Cash Book and Bank Book are the same rptCashbook class, so the open report is found by
		/// caption. Each book can therefore be open once, side by side.
		/// </summary>
		private void cashBookToolStripMenuItem_Click(object sender, EventArgs e)
		{
			rptCashbook rptCashbook = new rptCashbook();
			bool flag = true;
			for (int i = 0; i < Application.OpenForms.Count; i++)
			{
				if (Application.OpenForms[i].Text == "Cash Book")
				{
					Application.OpenForms[i].MdiParent = this;
					if (Application.OpenForms[i].WindowState == FormWindowState.Minimized)
					{
						Application.OpenForms[i].WindowState = FormWindowState.Normal;
					}
					Application.OpenForms[i].Activate();
					Application.OpenForms[i].BringToFront();
					flag = false;
					return;
				}
			}
			if (flag)
			{
				rptCashbook.WindowState = FormWindowState.Normal;
				rptCashbook.MdiParent = this;
				// Passing true gives the Cash Book. The Bank Book handler passes false to the same
				// class.
				rptCashbook.CallFromMDI(true);
				rptCashbook.Show();
			}
		}

		/// <summary>
		/// This mirrors the Cash Book handler. Only the caption literal and the CallFromMDI
		/// argument differ.
		/// </summary>
		private void bankBookToolStripMenuItem_Click(object sender, EventArgs e)
		{
			rptCashbook rptCashbook = new rptCashbook();
			bool flag = true;
			for (int i = 0; i < Application.OpenForms.Count; i++)
			{
				if (Application.OpenForms[i].Text == "Bank Book")
				{
					Application.OpenForms[i].MdiParent = this;
					if (Application.OpenForms[i].WindowState == FormWindowState.Minimized)
					{
						Application.OpenForms[i].WindowState = FormWindowState.Normal;
					}
					Application.OpenForms[i].Activate();
					Application.OpenForms[i].BringToFront();
					flag = false;
					return;
				}
			}
			if (flag)
			{
				rptCashbook.WindowState = FormWindowState.Normal;
				rptCashbook.MdiParent = this;
				// Passing false gives the Bank Book view of rptCashbook.
				rptCashbook.CallFromMDI(false);
				rptCashbook.Show();
			}
		}

		private void rejectionInRegister_Click(object sender, EventArgs e)
		{
			frmRejectionInRegister frmRejectionInRegister = new frmRejectionInRegister();
			frmRejectionInRegister frmRejectionInRegister2 = (Application.OpenForms["frmRejectionInRegister"] as frmRejectionInRegister);
			if (frmRejectionInRegister2 == null)
			{
				frmRejectionInRegister.WindowState = FormWindowState.Normal;
				frmRejectionInRegister.MdiParent = this;
				frmRejectionInRegister.Show();
				return;
			}
			frmRejectionInRegister2.MdiParent = this;
			if (frmRejectionInRegister2.WindowState == FormWindowState.Minimized)
			{
				frmRejectionInRegister2.WindowState = FormWindowState.Normal;
			}
			if (frmRejectionInRegister2.Enabled)
			{
				frmRejectionInRegister2.Activate();
				frmRejectionInRegister2.BringToFront();
			}
		}

		private void rejectionInToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			rptRejectionIn rptRejectionIn = new rptRejectionIn();
			rptRejectionIn rptRejectionIn2 = (Application.OpenForms["rptRejectionIn"] as rptRejectionIn);
			if (rptRejectionIn2 == null)
			{
				rptRejectionIn.WindowState = FormWindowState.Normal;
				rptRejectionIn.MdiParent = this;
				rptRejectionIn.Show();
				return;
			}
			rptRejectionIn2.MdiParent = this;
			if (rptRejectionIn2.WindowState == FormWindowState.Minimized)
			{
				rptRejectionIn2.WindowState = FormWindowState.Normal;
			}
			if (rptRejectionIn2.Enabled)
			{
				rptRejectionIn2.Activate();
				rptRejectionIn2.BringToFront();
			}
		}

		private void trialBalanceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			rptTrialBalance rptTrialBalance = new rptTrialBalance();
			rptTrialBalance rptTrialBalance2 = (Application.OpenForms["rptTrialBalance"] as rptTrialBalance);
			if (rptTrialBalance2 == null)
			{
				rptTrialBalance.WindowState = FormWindowState.Normal;
				rptTrialBalance.MdiParent = this;
				rptTrialBalance.Show();
				return;
			}
			rptTrialBalance2.MdiParent = this;
			if (rptTrialBalance2.WindowState == FormWindowState.Minimized)
			{
				rptTrialBalance2.WindowState = FormWindowState.Normal;
			}
			if (rptTrialBalance2.Enabled)
			{
				rptTrialBalance2.Activate();
				rptTrialBalance2.BringToFront();
			}
		}

		private void rejectionOut_Click(object sender, EventArgs e)
		{
			frmRejectionOut frmRejectionOut = new frmRejectionOut();
			frmRejectionOut frmRejectionOut2 = (Application.OpenForms["frmRejectionOut"] as frmRejectionOut);
			if (frmRejectionOut2 == null)
			{
				frmRejectionOut.WindowState = FormWindowState.Normal;
				frmRejectionOut.MdiParent = this;
				frmRejectionOut.Show();
				return;
			}
			frmRejectionOut2.MdiParent = this;
			if (frmRejectionOut2.WindowState == FormWindowState.Minimized)
			{
				frmRejectionOut2.WindowState = FormWindowState.Normal;
			}
			if (frmRejectionOut2.Enabled)
			{
				frmRejectionOut2.Activate();
				frmRejectionOut2.BringToFront();
			}
		}

		private void rejectionOutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			rptRejectionOut rptRejectionOut = new rptRejectionOut();
			rptRejectionOut rptRejectionOut2 = (Application.OpenForms["rptRejectionOut"] as rptRejectionOut);
			if (rptRejectionOut2 == null)
			{
				rptRejectionOut.WindowState = FormWindowState.Normal;
				rptRejectionOut.MdiParent = this;
				rptRejectionOut.Show();
				return;
			}
			rptRejectionOut2.MdiParent = this;
			if (rptRejectionOut2.WindowState == FormWindowState.Minimized)
			{
				rptRejectionOut2.WindowState = FormWindowState.Normal;
			}
			if (rptRejectionOut2.Enabled)
			{
				rptRejectionOut2.Activate();
				rptRejectionOut2.BringToFront();
			}
		}

		private void rejectionOutRegister_Click(object sender, EventArgs e)
		{
			frmRejectionOutRegister frmRejectionOutRegister = new frmRejectionOutRegister();
			frmRejectionOutRegister frmRejectionOutRegister2 = (Application.OpenForms["frmRejectionOutRegister"] as frmRejectionOutRegister);
			if (frmRejectionOutRegister2 == null)
			{
				frmRejectionOutRegister.WindowState = FormWindowState.Normal;
				frmRejectionOutRegister.MdiParent = this;
				frmRejectionOutRegister.Show();
				return;
			}
			frmRejectionOutRegister2.MdiParent = this;
			if (frmRejectionOutRegister2.WindowState == FormWindowState.Minimized)
			{
				frmRejectionOutRegister2.WindowState = FormWindowState.Normal;
			}
			if (frmRejectionOutRegister2.Enabled)
			{
				frmRejectionOutRegister2.Activate();
				frmRejectionOutRegister2.BringToFront();
			}
		}

		private void purchase_Click(object sender, EventArgs e)
		{
			frmPurchaseInvoice frmPurchaseInvoice = new frmPurchaseInvoice();
			frmPurchaseInvoice frmPurchaseInvoice2 = (Application.OpenForms["frmPurchaseInvoice"] as frmPurchaseInvoice);
			if (frmPurchaseInvoice2 == null)
			{
				frmPurchaseInvoice.WindowState = FormWindowState.Normal;
				frmPurchaseInvoice.MdiParent = this;
				frmPurchaseInvoice.Show();
				return;
			}
			frmPurchaseInvoice2.MdiParent = this;
			if (frmPurchaseInvoice2.WindowState == FormWindowState.Minimized)
			{
				frmPurchaseInvoice2.WindowState = FormWindowState.Normal;
			}
			if (frmPurchaseInvoice2.Enabled)
			{
				frmPurchaseInvoice2.Activate();
				frmPurchaseInvoice2.BringToFront();
			}
		}

		private void PDCReceivableRegister_Click(object sender, EventArgs e)
		{
			frmPDCReceivableRegister frmPDCReceivableRegister = new frmPDCReceivableRegister();
			frmPDCReceivableRegister frmPDCReceivableRegister2 = (Application.OpenForms["frmPDCReceivableRegister"] as frmPDCReceivableRegister);
			if (frmPDCReceivableRegister2 == null)
			{
				frmPDCReceivableRegister.WindowState = FormWindowState.Normal;
				frmPDCReceivableRegister.MdiParent = this;
				frmPDCReceivableRegister.Show();
				return;
			}
			frmPDCReceivableRegister2.MdiParent = this;
			if (frmPDCReceivableRegister2.WindowState == FormWindowState.Minimized)
			{
				frmPDCReceivableRegister2.WindowState = FormWindowState.Normal;
			}
			if (frmPDCReceivableRegister2.Enabled)
			{
				frmPDCReceivableRegister2.Activate();
				frmPDCReceivableRegister2.BringToFront();
			}
		}

		private void dayBookToolStripMenuItem_Click(object sender, EventArgs e)
		{
			rptDayBook rptDayBook = new rptDayBook();
			rptDayBook rptDayBook2 = (Application.OpenForms["rptDayBook"] as rptDayBook);
			if (rptDayBook2 == null)
			{
				rptDayBook.WindowState = FormWindowState.Normal;
				rptDayBook.MdiParent = this;
				rptDayBook.Show();
				return;
			}
			rptDayBook2.MdiParent = this;
			if (rptDayBook2.WindowState == FormWindowState.Minimized)
			{
				rptDayBook2.WindowState = FormWindowState.Normal;
			}
			if (rptDayBook2.Enabled)
			{
				rptDayBook2.Activate();
				rptDayBook2.BringToFront();
			}
		}

		private void purchaseInvocieRegister_Click(object sender, EventArgs e)
		{
			frmPurchaseInvoiceRegister frmPurchaseInvoiceRegister = new frmPurchaseInvoiceRegister();
			frmPurchaseInvoiceRegister frmPurchaseInvoiceRegister2 = (Application.OpenForms["frmPurchaseInvoiceRegister"] as frmPurchaseInvoiceRegister);
			if (frmPurchaseInvoiceRegister2 == null)
			{
				frmPurchaseInvoiceRegister.WindowState = FormWindowState.Normal;
				frmPurchaseInvoiceRegister.MdiParent = this;
				frmPurchaseInvoiceRegister.Show();
				return;
			}
			frmPurchaseInvoiceRegister2.MdiParent = this;
			if (frmPurchaseInvoiceRegister2.WindowState == FormWindowState.Minimized)
			{
				frmPurchaseInvoiceRegister2.WindowState = FormWindowState.Normal;
			}
			if (frmPurchaseInvoiceRegister2.Enabled)
			{
				frmPurchaseInvoiceRegister2.Activate();
				frmPurchaseInvoiceRegister2.BringToFront();
			}
		}

		private void manufacturignJouiToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmManufacturingJournal frmManufacturingJournal = new frmManufacturingJournal();
			frmManufacturingJournal frmManufacturingJournal2 = (Application.OpenForms["frmManufacturingJournal"] as frmManufacturingJournal);
			if (frmManufacturingJournal2 == null)
			{
				frmManufacturingJournal.WindowState = FormWindowState.Normal;
				frmManufacturingJournal.MdiParent = this;
				frmManufacturingJournal.Show();
				return;
			}
			frmManufacturingJournal2.MdiParent = this;
			if (frmManufacturingJournal2.WindowState == FormWindowState.Minimized)
			{
				frmManufacturingJournal2.WindowState = FormWindowState.Normal;
			}
			if (frmManufacturingJournal2.Enabled)
			{
				frmManufacturingJournal2.Activate();
				frmManufacturingJournal2.BringToFront();
			}
		}

		private void manufacturingJournalRegister_Click(object sender, EventArgs e)
		{
			// The lookup string must match the form's Name, spelling included. A name that differs
			// from this literal would open a new copy on every click.
			frmManufacturingJounralRegsiter frmManufacturingJounralRegsiter = new frmManufacturingJounralRegsiter();
			frmManufacturingJounralRegsiter frmManufacturingJounralRegsiter2 = (Application.OpenForms["frmManufacturingJounralRegsiter"] as frmManufacturingJounralRegsiter);
			if (frmManufacturingJounralRegsiter2 == null)
			{
				frmManufacturingJounralRegsiter.WindowState = FormWindowState.Normal;
				frmManufacturingJounralRegsiter.MdiParent = this;
				frmManufacturingJounralRegsiter.Show();
				return;
			}
			frmManufacturingJounralRegsiter2.MdiParent = this;
			if (frmManufacturingJounralRegsiter2.WindowState == FormWindowState.Minimized)
			{
				frmManufacturingJounralRegsiter2.WindowState = FormWindowState.Normal;
			}
			if (frmManufacturingJounralRegsiter2.Enabled)
			{
				frmManufacturingJounralRegsiter2.Activate();
				frmManufacturingJounralRegsiter2.BringToFront();
			}
		}

		private void jounralRegister_Click(object sender, EventArgs e)
		{
			frmJournalRegister frmJournalRegister = new frmJournalRegister();
			frmJournalRegister frmJournalRegister2 = (Application.OpenForms["frmJournalRegister"] as frmJournalRegister);
			if (frmJournalRegister2 == null)
			{
				frmJournalRegister.WindowState = FormWindowState.Normal;
				frmJournalRegister.MdiParent = this;
				frmJournalRegister.Show();
				return;
			}
			frmJournalRegister2.MdiParent = this;
			if (frmJournalRegister2.WindowState == FormWindowState.Minimized)
			{
				frmJournalRegister2.WindowState = FormWindowState.Normal;
			}
			if (frmJournalRegister2.Enabled)
			{
				frmJournalRegister2.Activate();
				frmJournalRegister2.BringToFront();
			}
		}

		private void vatJounralRegister_Click(object sender, EventArgs e)
		{
			frmVatJournalRegister frmVatJournalRegister = new frmVatJournalRegister();
			frmVatJournalRegister frmVatJournalRegister2 = (Application.OpenForms["frmVatJournalRegister"] as frmVatJournalRegister);
			if (frmVatJournalRegister2 == null)
			{
				frmVatJournalRegister.WindowState = FormWindowState.Normal;
				frmVatJournalRegister.MdiParent = this;
				frmVatJournalRegister.Show();
				return;
			}
			frmVatJournalRegister2.MdiParent = this;
			if (frmVatJournalRegister2.WindowState == FormWindowState.Minimized)
			{
				frmVatJournalRegister2.WindowState = FormWindowState.Normal;
			}
			if (frmVatJournalRegister2.Enabled)
			{
				frmVatJournalRegister2.Activate();
				frmVatJournalRegister2.BringToFront();
			}
		}

		private void paymentToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void additionalCostToolStripMenuItem_Click(object sender, EventArgs e)
		{
			rptAdditionalCost rptAdditionalCost = new rptAdditionalCost();
			rptAdditionalCost rptAdditionalCost2 = (Application.OpenForms["rptAdditionalCost"] as rptAdditionalCost);
			if (rptAdditionalCost2 == null)
			{
				rptAdditionalCost.WindowState = FormWindowState.Normal;
				rptAdditionalCost.MdiParent = this;
				rptAdditionalCost.Show();
				return;
			}
			rptAdditionalCost2.MdiParent = this;
			if (rptAdditionalCost2.WindowState == FormWindowState.Minimized)
			{
				rptAdditionalCost2.WindowState = FormWindowState.Normal;
			}
			if (rptAdditionalCost2.Enabled)
			{
				rptAdditionalCost2.Activate();
				rptAdditionalCost2.BringToFront();
			}
		}

		private void paymentToolStripMenuItem_Click_1(object sender, EventArgs e)
		{
			rptPayment rptPayment = new rptPayment();
			rptPayment rptPayment2 = (Application.OpenForms["rptPayment"] as rptPayment);
			if (rptPayment2 == null)
			{
				rptPayment.WindowState = FormWindowState.Normal;
				rptPayment.MdiParent = this;
				rptPayment.Show();
				return;
			}
			rptPayment2.MdiParent = this;
			if (rptPayment2.WindowState == FormWindowState.Minimized)
			{
				rptPayment2.WindowState = FormWindowState.Normal;
			}
			if (rptPayment2.Enabled)
			{
				rptPayment2.Activate();
				rptPayment2.BringToFront();
			}
		}

		private void budgetVarianceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			rptBudgetVariance rptBudgetVariance = new rptBudgetVariance();
			rptBudgetVariance rptBudgetVariance2 = (Application.OpenForms["rptBudgetVariance"] as rptBudgetVariance);
			if (rptBudgetVariance2 == null)
			{
				rptBudgetVariance.WindowState = FormWindowState.Normal;
				rptBudgetVariance.MdiParent = this;
				rptBudgetVariance.Show();
				return;
			}
			rptBudgetVariance2.MdiParent = this;
			if (rptBudgetVariance2.WindowState == FormWindowState.Minimized)
			{
				rptBudgetVariance2.WindowState = FormWindowState.Normal;
			}
			if (rptBudgetVariance2.Enabled)
			{
				rptBudgetVariance2.Activate();
				rptBudgetVariance2.BringToFront();
			}
		}

		private void receiptToolStripMenuItem_Click(object sender, EventArgs e)
		{
			rptReceipt rptReceipt = new rptReceipt();
			rptReceipt rptReceipt2 = (Application.OpenForms["rptReceipt"] as rptReceipt);
			if (rptReceipt2 == null)
			{
				rptReceipt.WindowState = FormWindowState.Normal;
				rptReceipt.MdiParent = this;
				rptReceipt.Show();
				return;
			}
			rptReceipt2.MdiParent = this;
			if (rptReceipt2.WindowState == FormWindowState.Minimized)
			{
				rptReceipt2.WindowState = FormWindowState.Normal;
			}
			if (rptReceipt2.Enabled)
			{
				rptReceipt2.Activate();
				rptReceipt2.BringToFront();
			}
		}

		private void journalToolStripMenuItem_Click(object sender, EventArgs e)
		{
			rptJournal rptJournal = new rptJournal();
			rptJournal rptJournal2 = (Application.OpenForms["rptJournal"] as rptJournal);
			if (rptJournal2 == null)
			{
				rptJournal.WindowState = FormWindowState.Normal;
				rptJournal.MdiParent = this;
				rptJournal.Show();
				return;
			}
			rptJournal2.MdiParent = this;
			if (rptJournal2.WindowState == FormWindowState.Minimized)
			{
				rptJournal2.WindowState = FormWindowState.Normal;
			}
			if (rptJournal2.Enabled)
			{
				rptJournal2.Activate();
				rptJournal2.BringToFront();
			}
		}

		/// <summary>
		/// The key here is "rptPdcPayable", a separate form from the frmPDCPayableRegister
		/// register, so both can be open at the same time.
		/// </summary>
		private void pDCPayableRptToolStripMenuItem_Click(object sender, EventArgs e)
		{
			rptPdcPayable rptPdcPayable = new rptPdcPayable();
			rptPdcPayable rptPdcPayable2 = (Application.OpenForms["rptPdcPayable"] as rptPdcPayable);
			if (rptPdcPayable2 == null)
			{
				rptPdcPayable.WindowState = FormWindowState.Normal;
				rptPdcPayable.MdiParent = this;
				rptPdcPayable.Show();
				return;
			}
			rptPdcPayable2.MdiParent = this;
			if (rptPdcPayable2.WindowState == FormWindowState.Minimized)
			{
				rptPdcPayable2.WindowState = FormWindowState.Normal;
			}
			if (rptPdcPayable2.Enabled)
			{
				rptPdcPayable2.Activate();
				rptPdcPayable2.BringToFront();
			}
		}
	}
}
