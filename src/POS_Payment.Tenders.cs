/*
 * Runs the tender side of the POS payment form. It styles the amount boxes, fills three
 * quick-amount buttons rounded up from the amount due, and keeps a grid of payment types with a
 * running "Amount Paid" for each. Function keys and SetPanel choose the tender panel and prefill
 * it, and Enter in an amount box runs CashOK. CashOK saves the bill if needed and calls SetAmount,
 * which adds the tender to its grid row and recomputes the remaining label. GetAllPayMode reads
 * that label back, then either writes payment rows and settles or fills every entry box with what
 * is still owed. Every step parses the grid's Type and "Amount Paid" columns, whose values are
 * formatted as "$ n".
 */
using System;
using System.Data;
using DrateFen.BLL;
using System.Drawing;
using System.Windows.Forms;

namespace DrateFen
{
	public partial class POS_Payment : Form
	{
		/// <summary>
		/// Styles the cash entry box with a max length of 8 characters and fills the quick-amount
		/// buttons from the parent's AmountToCollect. It also hooks Enter so the box submits
		/// through CashOK.
		/// </summary>
		private void CashAmountProperty()
		{
			try
			{
				txtCashAmount.BackColor = Color.White;
				txtCashAmount.BorderStyle = BorderStyle.FixedSingle;
				txtCashAmount.Font = new Font("Microsoft Sans Serif", 25f, FontStyle.Regular, GraphicsUnit.Point, 0);
				txtCashAmount.MaxLength = 8;
				txtCashAmount.Size = new Size(230, 40);
				txtCashAmount.TabIndex = 0;
				txtCashAmount.Width = txtCashAmount.Width;
				txtCashAmount.Height = txtCashAmount.Height;
				txtCashAmount.Visible = true;
				// The buttons are recomputed from the full amount to collect, not from the
				// remaining balance.
				SetNearByAmount(obj_Parent.AmountToCollect.ToString(), btn11, btn22, btn33, toolTip1);
				txtCashAmount.KeyPress += new KeyPressEventHandler(txt_KeyPress);
			}
			catch (Exception ex)
			{
				Validation.v.MsgBox(ex.Message);
				BLL.Errorlog.WriteError("POS_Category", "AmounttxtProperty", ex.Message, ex);
			}
		}

		/// <summary>
		/// Same styling for the terminal amount box. It also locks the card-type combo.
		/// </summary>
		private void TerminalAmountProperty()
		{
			try
			{
				txtterminalcash.BackColor = Color.White;
				txtterminalcash.BorderStyle = BorderStyle.FixedSingle;
				txtterminalcash.Font = new Font("Microsoft Sans Serif", 25f, FontStyle.Regular, GraphicsUnit.Point, 0);
				txtterminalcash.MaxLength = 8;
				txtterminalcash.Size = new Size(230, 40);
				txtterminalcash.TabIndex = 0;
				txtterminalcash.Width = txtterminalcash.Width;
				txtterminalcash.Height = txtterminalcash.Height;
				txtterminalcash.Visible = true;
				SetNearByAmount(obj_Parent.AmountToCollect.ToString(), btn11, btn22, btn33, toolTip1);
				// Shares txt_KeyPress with the cash box, so Enter here also runs CashOK, which
				// reads txtCashAmount.
				txtterminalcash.KeyPress += new KeyPressEventHandler(txt_KeyPress);
				cmbCardtype.Enabled = false;
			}
			catch (Exception ex)
			{
				Validation.v.MsgBox(ex.Message);
				BLL.Errorlog.WriteError("POS_Category", "AmounttxtProperty", ex.Message, ex);
			}
		}

		/// <summary>
		/// Generic amount-box styling with a fixed 8-character limit. It refreshes the quick-amount
		/// buttons except during a charge-account payment.
		/// </summary>
		private void TxtGeneralSettings(TextBox num, int decpoint, bool Isvalidate, int width, int height)
		{
			try
			{
				num.BackColor = Color.White;
				num.BorderStyle = BorderStyle.FixedSingle;
				num.MaxLength = 8;
				num.Size = new Size(width, height);
				num.Width = num.Width;
				num.Height = num.Height;
				num.Visible = true;
				if (!IsChargeAccPayment)
				{
					SetNearByAmount(obj_Parent.AmountToCollect.ToString(), btn11, btn22, btn33, toolTip1);
				}
			}
			catch (Exception ex)
			{
				Validation.v.MsgBox(ex.Message);
				BLL.Errorlog.WriteError("POS_Category", "AmounttxtProperty", ex.Message, ex);
			}
		}

		/// <summary>
		/// Like TxtGeneralSettings, but the caller chooses the max length and the quick-amount
		/// buttons are left alone.
		/// </summary>
		private void TxtGeneralSettings2(TextBox num, int MaxLength, int decpoint, bool Isvalidate, int width, int height)
		{
			try
			{
				num.BackColor = Color.White;
				num.BorderStyle = BorderStyle.FixedSingle;
				num.MaxLength = MaxLength;
				num.Size = new Size(width, height);
				num.Width = num.Width;
				num.Height = num.Height;
				num.Visible = true;
			}
			catch (Exception ex)
			{
				Validation.v.MsgBox(ex.Message);
				BLL.Errorlog.WriteError("POS_Category", "AmounttxtProperty", ex.Message, ex);
			}
		}

		/// <summary>
		/// Fills three buttons with rounded amounts above the whole-dollar part of Amount, each as
		/// "$ n" with a matching tooltip. The case is picked by the last digit. Example: 42.75
		/// becomes "42", with last digit 2. That gives btn1 "45" and btn2 50. The last two digits
		/// of 50 are not below 50, so btn3 is "50" + 50 = 100.
		/// </summary>
		internal static void SetNearByAmount(string Amount, Button btn1, Button btn2, Button btn3, ToolTip toolTip1)
		{
			// Cents are dropped by cutting the string at the first '.', so 42.75 becomes "42"
			// before the Int64 parse.
			if (Amount.Contains("."))
			{
				Amount = Amount.Remove(Amount.IndexOf(".")).Replace(".", "");
			}
			long wholeAmount = Convert.ToInt64(Amount);
			// Amounts of one digit are handed to ClsGeneral.AddStringToLeft with length 2 and "0".
			// This happens before the two-character Substring calls below.
			if (wholeAmount.ToString().Length < 2)
			{
				Amount = ClsGeneral.AddStringToLeft(wholeAmount.ToString(), 2, "0");
			}
			long lastDigit = wholeAmount % 10;
			// Round tens case. Example for 120: btn1 is "1" + (20 + 10) = 130. The last two digits
			// 30 are below 50, so btn2 is "150" and btn3 is 200. For 180, btn1 is 190, btn2 is
			// "150" + 50 = 200 and btn3 is 250.
			if (lastDigit == 0)
			{
				btn1.Text = Amount.Substring(0, Amount.Length - 2) + (Convert.ToInt32(Amount.Substring(Amount.Length - 2, 2)) + 10).ToString();
				if (Convert.ToInt32(btn1.Text.Substring(btn1.Text.Length - 2, 2)) < 50)
				{
					btn2.Text = btn1.Text.Substring(0, btn1.Text.Length - 2) + "50";
				}
				else
				{
					btn2.Text = btn1.Text.Substring(0, btn1.Text.Length - 2) + "50";
					btn2.Text = (Convert.ToInt64(btn2.Text) + 50).ToString();
				}
				btn3.Text = (Convert.ToInt64(btn2.Text) + 50).ToString();
			}
			else if (lastDigit >= 5)
			{
				btn1.Text = (Convert.ToInt64(Amount) + 10 - lastDigit).ToString();
				btn2.Text = (Convert.ToInt64(btn1.Text) + 10).ToString();
				if (Convert.ToInt32(btn2.Text.Substring(btn2.Text.Length - 2, 2)) < 50)
				{
					btn3.Text = btn2.Text.Substring(0, btn2.Text.Length - 2) + "50";
				}
				else
				{
					btn3.Text = btn2.Text.Substring(0, btn2.Text.Length - 2) + "50";
					btn3.Text = (Convert.ToInt64(btn3.Text) + 50).ToString();
				}
			}
			else if (lastDigit < 5 && lastDigit > 0)
			{
				btn1.Text = Amount.Substring(0, Amount.Length - 1) + "5";
				btn2.Text = (Convert.ToInt64(btn1.Text) + 5).ToString();
				if (Convert.ToInt32(btn2.Text.Substring(btn2.Text.Length - 2, 2)) < 50)
				{
					btn3.Text = btn2.Text.Substring(0, btn2.Text.Length - 2) + "50";
				}
				else
				{
					btn3.Text = btn2.Text.Substring(0, btn2.Text.Length - 2) + "50";
					btn3.Text = (Convert.ToInt64(btn3.Text) + 50).ToString();
				}
			}
			btn1.Text = "$ " + btn1.Text;
			btn2.Text = "$ " + btn2.Text;
			btn3.Text = "$ " + btn3.Text;
			toolTip1.SetToolTip(btn1, btn1.Text);
			toolTip1.SetToolTip(btn2, btn2.Text);
			toolTip1.SetToolTip(btn3, btn3.Text);
		}

		/// <summary>
		/// Loads the payment-type grid. A charge-account payment offers only the active Credit Card
		/// type from POS_PaymentType, with a zero "$ 0.00" Amount Paid column. Otherwise it offers
		/// the first table of the parent's payment options. An empty result unbinds the grid.
		/// </summary>
		private void GetPaymentOptions(bool IsChargeAccPay)
		{
			try
			{
				try
				{
					if (IsChargeAccPay)
					{
						DataTable dataTable = BLL.DB.GetData("SELECT [Key], [Type], '$ 0.00' as 'Amount Paid' FROM [POS_PaymentType] where [Active] = 1 and [Type]='Credit Card' ");
						if (dataTable.Rows.Count > 0)
						{
							grpPayment.Visible = true;
							dgvDisplayPrint1.BackgroundColor = Color.GhostWhite;
							dgvDisplayPrint1.DataSource = dataTable;
							SetDGVColWidth();
						}
						else
						{
							dgvDisplayPrint1.DataSource = null;
						}
					}
					else
					{
						DataSet paymentoptions = obj_Parent.GetPaymentoptions();
						if (paymentoptions.Tables[0].Rows.Count > 0)
						{
							if (paymentoptions.Tables[0].Rows.Count != 0)
							{
								grpPayment.Visible = true;
								dgvDisplayPrint1.BackgroundColor = Color.GhostWhite;
								dgvDisplayPrint1.DataSource = paymentoptions.Tables[0];
								SetDGVColWidth();
							}
							else
							{
								dgvDisplayPrint1.DataSource = null;
							}
						}
						else
						{
							dgvDisplayPrint1.DataSource = null;
						}
					}
				}
				catch (Exception ex)
				{
					BLL.Errorlog.WriteError("POSEdit", "btnSearch_Click", ex.Message, ex);
					Validation.v.MsgBox(ex.Message);
				}
			}
			finally
			{
				// Runs whether loading succeeded or failed, so focus always returns to the bill
				// number box.
				txtBillNo.Focus();
				txtBillNo.SelectAll();
			}
		}

		/// <summary>
		/// Lays out the grid and hides the Food Stamp, Coupon and FSA/HRA rows unless their flags
		/// are set. It needs the Key, Type and "Amount Paid" columns and a non-null Type in every
		/// row.
		/// </summary>
		private void SetDGVColWidth()
		{
			try
			{
				ClsGeneral.DgvSetting(dgvDisplayPrint1, false, "", "");
				dgvDisplayPrint1.Columns["Key"].Width = 40;
				dgvDisplayPrint1.Columns["Type"].Width = 125;
				dgvDisplayPrint1.Columns["Amount Paid"].Width = 130;
				foreach (DataGridViewColumn column in dgvDisplayPrint1.Columns)
				{
					column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
					column.DefaultCellStyle.Font = new Font(dgvDisplayPrint1.DefaultCellStyle.Font.FontFamily, 10f, FontStyle.Regular);
				}
				dgvDisplayPrint1.ColumnHeadersVisible = true;
				dgvDisplayPrint1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				dgvDisplayPrint1.ColumnHeadersDefaultCellStyle.Font = new Font(dgvDisplayPrint1.DefaultCellStyle.Font.FontFamily, 12f, FontStyle.Regular);
				dgvDisplayPrint1.ColumnHeadersDefaultCellStyle.BackColor = Color.LightBlue;
				dgvDisplayPrint1.ColumnHeadersHeight = 60;
				dgvDisplayPrint1.Height = 480;
				dgvDisplayPrint1.Height = 480;
				dgvDisplayPrint1.Width = 295;
				dgvDisplayPrint1.Width = 295;
				foreach (DataGridViewRow row in dgvDisplayPrint1.Rows)
				{
					row.Height = 41;
					row.DefaultCellStyle.BackColor = Color.White;
					// Type is trimmed and lower-cased before comparing, so case and padding in the
					// table do not matter.
					if (row.Cells["Type"].Value.ToString().ToLower().Trim() == "Food Stamp".ToLower())
					{
						if (IsFoodStamp)
						{
							row.Visible = true;
						}
						else
						{
							row.Visible = false;
						}
					}
					if (row.Cells["Type"].Value.ToString().ToLower().Trim() == "Coupon".ToLower())
					{
						if (IsCoupon)
						{
							row.Visible = true;
						}
						else
						{
							row.Visible = false;
						}
					}
					if (row.Cells["Type"].Value.ToString().ToLower().Trim() == "FSA/HRA".ToLower())
					{
						if (IsFSA)
						{
							row.Visible = true;
						}
						else
						{
							row.Visible = false;
						}
					}
				}
			}
			catch (Exception ex)
			{
				BLL.Errorlog.WriteError("POS_Payment", "SetDGVColWidth", ex.Message, ex);
				Validation.v.MsgBox(ex.Message);
			}
		}

		/// <summary>
		/// Clears the pin-pad object before closing when one was set up, so no card session is left
		/// on it.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			if (IsPinPadInit && UPED_Payment != null)
			{
				UPED_Payment.ClearProps();
				UPED_Payment = null;
			}
			Close();
		}

		/// <summary>
		/// Same effect as btnCancel_Click.
		/// </summary>
		private void button15_Click(object sender, EventArgs e)
		{
			if (IsPinPadInit && UPED_Payment != null)
			{
				UPED_Payment.ClearProps();
				UPED_Payment = null;
			}
			Close();
		}

		private void button16_Click(object sender, EventArgs e)
		{
			CashOK();
		}

		/// <summary>
		/// Looks at the latest POS_CashLedger row whose Description is '3'. The batch counts as
		/// open unless isdailybatchclosed is "1". Any exception returns false, which blocks a cash
		/// payment.
		/// </summary>
		private bool IsBatchOpen()
		{
			try
			{
				return BLL.DB.GetDataField("select top 1 isnull(isdailybatchclosed,0) isdailybatchclosed from POS_CashLedger where [Description] = '3' order by recordid desc  ", "isdailybatchclosed", 0) != "1";
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Posts the typed cash amount. It checks that the amount is numeric and the batch is open
		/// first, then takes the sale path or the return path. Both paths call SetAmount. When the
		/// remaining balance reaches zero or below, it opens the drawer, sets IspaymentMaid to 1
		/// and closes the form.
		/// </summary>
		private void CashOK()
		{
			try
			{
				try
				{
					// Reset on every attempt, so a rejected entry leaves "0" rather than an
					// earlier amount.
					amtpaid = "0";
					if (!ClsGeneral.IsNumeric(txtCashAmount.Text))
					{
						Validation.v.MsgBox("Invalid Amount..!!");
						txtCashAmount.Focus();
						txtCashAmount.SelectAll();
						return;
					}
					if (!IsBatchOpen())
					{
						Validation.v.MsgBox("Current Batch has been closed, \r\n\r\nPlease close the POS and login again..!!");
						return;
					}
					if (!IsReturnedTransaction)
					{
						if (!checkchargeacc("Cash"))
						{
							return;
						}
						amtpaid = txtCashAmount.Text.Trim();
						// The bill is inserted on the first tender only. InsertPos fills
						// BillNumber through ref, and later tenders reuse it.
						if (BillNumber.Trim() == "0" || BillNumber.Trim() == "")
						{
							if (!obj_Parent.InsertPos(obj_Parent, ref BillNumber, "CASH", 0))
							{
								Validation.v.MsgBox("Payment could not be saved..!!\r\nPlease try again");
								return;
							}
						}
						// IsBillSave true lets GetAllPayMode write the CASH payment row once the
						// balance is settled.
						SetAmount(lbltype.Text, txtCashAmount.Text.Trim(), BillNumber, IsBillSave: true);
						paidcashcounter++;
						// Remaining is read back from the label SetAmount just wrote.
						if (Convert.ToDecimal(lblRemaining.Text.Replace("$", "").Trim()) <= 0m)
						{
							if (GlobalData.GlobalVariables.RegularRecPrintNo != "")
							{
								// Prints RegularRecPrintNo copies, or one copy when that setting
								// is empty. iscashamt is true only around each GetBill call.
								for (int i = 0; i < Convert.ToInt32(GlobalData.GlobalVariables.RegularRecPrintNo); i++)
								{
									iscashamt = true;
									GetBill(BillNumber, "SALES", thermalprinter, false);
									iscashamt = false;
								}
							}
							else
							{
								iscashamt = true;
								GetBill(BillNumber, "SALES", thermalprinter, false);
								iscashamt = false;
							}
							try
							{
								// Drawer failures are swallowed so the payment still completes and
								// the form closes.
								openCashDrawer(thermalprinter);
							}
							catch
							{
							}
							IspaymentMaid = 1;
							Close();
						}
					}
					else if (IsReturnedTransaction)
					{
						// Returns reject Coupon, TERMINAL2 and Food Stamp, judged by the panel
						// type in lbltype.
						if (lbltype.Text.ToUpper() == "Coupon".ToUpper())
						{
							Validation.v.MsgBox("'Coupon' could not be used in 'Return' item..!!");
							return;
						}
						if (lbltype.Text.ToUpper() == "TERMINAL2".ToUpper())
						{
							Validation.v.MsgBox("'TERMINAL2' could not be used in 'Return' item..!!");
							return;
						}
						if (lbltype.Text.ToUpper() == "Food Stamp".ToUpper())
						{
							Validation.v.MsgBox("'Food Stamp' could not be used in 'Return' item..!!");
							return;
						}
						if (!checkchargeaccReturnItemCase("Cash", ReturnDGV))
						{
							return;
						}
						// A return must be paid in one full amount. Example: pay $25.00 with a
						// typed 20 leaves 5 and is rejected.
						if (Convert.ToDecimal(lblPayAmount.Text.Replace("$", "").Trim()) - Convert.ToDecimal(txtCashAmount.Text) != 0m)
						{
							Validation.v.MsgBox("Invalid Amount..!!\r\n\r\n Partial Payment is not allowed in case of 'Return' item ");
							txtCashAmount.Focus();
							txtCashAmount.SelectAll();
							return;
						}
						// Writes the return's cash row directly, with IsReturned '1' and keyed on
						// ReturnedBillNumber. That is why SetAmount below passes IsBillSave false
						// and no second CASH row is added.
						BLL.DB.GetData("Insert into pos_payment (batchdesc,IsReturned,[POSID],[PaymentType],[Amount],CreatedBy ) values('" + (BatchDesc ?? "").Replace("'", "''") + "','1'," + Convert.ToInt64(ReturnedBillNumber).ToString() + ",'CASH','" + txtCashAmount.Text.Replace("'", "''") + "','" + GlobalData.GlobalVariables.UserRID.ToString().Replace("'", "''") + "')");
						SetAmount(lbltype.Text, txtCashAmount.Text.Trim(), "0", IsBillSave: false);
						paidcashcounter++;
						if (Convert.ToDecimal(lblRemaining.Text.Replace("$", "").Trim()) <= 0m)
						{
							try
							{
								openCashDrawer(thermalprinter);
							}
							catch
							{
							}
							IspaymentMaid = 1;
							PaymentMaidMode = "CASH";
							Close();
						}
					}
					pnlCash.Visible = true;
				}
				catch (Exception ex)
				{
					BLL.Errorlog.WriteError("POS_Payment", "CashOK", ex.Message, ex);
					Validation.v.MsgBox(ex.Message);
				}
			}
			finally
			{
				// Runs on every exit, including early returns, so the cash box keeps focus for
				// another entry.
				txtCashAmount.Focus();
				txtCashAmount.SelectAll();
			}
		}

		private void txt_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter ('\r') submits the cash payment.
			if (e.KeyChar == '\r')
			{
				button16_Click(sender, new EventArgs());
			}
		}

		/// <summary>
		/// Switches the form to one tender. It cancels and clears an idle pin-pad transaction, sets
		/// CardType from PaymentType, and hides every panel before showing pnl. It prefills txt
		/// with the amount already paid for that type. Card types then request a swipe.
		/// </summary>
		private void SetPanel(Panel pnl, string PaymentType, TextBox txt)
		{
			// Only a pin pad whose State is "" is cancelled, so a transaction that has already
			// started is left alone.
			if (IsPinPadInit && UPED_Payment != null && UPED_Payment.State == "")
			{
				UPED_Payment.CancelTransaction();
				UPED_Payment.ClearProps();
			}
			CardType = "";
			if (PaymentType == "Debit Card")
			{
				CardType = "debit";
			}
			if (PaymentType == "Credit Card")
			{
				CardType = "credit";
			}
			if (PaymentType == "Credit Card Return")
			{
				CardType = "credit";
			}
			if (PaymentType == "FSA/HRA")
			{
				CardType = "fsa";
				label13.Visible = true;
				label32.Visible = true;
				txtHealthCareAmt.Visible = true;
				txtRxAmt.Visible = true;
				label33.Visible = true;
				label34.Visible = true;
				label13.Location = new Point(10, 230);
				label32.Location = new Point(240, 230);
				txtHealthCareAmt.Location = new Point(120, 230);
				txtRxAmt.Location = new Point(314, 230);
				label33.Location = new Point(200, 230);
				label34.Location = new Point(400, 230);
				label14.Location = new Point(54, 265);
				label31.Location = new Point(261, 265);
				txtCCAmt.Location = new Point(120, 265);
				txtissuer.Location = new Point(314, 265);
			}
			else
			{
				label33.Visible = false;
				label34.Visible = false;
				label13.Visible = false;
				label32.Visible = false;
				txtHealthCareAmt.Visible = false;
				txtRxAmt.Visible = false;
				label14.Location = new Point(56, 232);
				label31.Location = new Point(255, 232);
				txtCCAmt.Location = new Point(120, 230);
				txtissuer.Location = new Point(314, 230);
			}
			lbltype.Text = PaymentType.ToUpper();
			pnlCC.Visible = false;
			pnlCheck.Visible = false;
			pnlFoodStamp.Visible = false;
			pnlCash.Visible = false;
			pnlChargeAcc.Visible = false;
			pnl.Location = new Point(320, 26);
			pnl.BringToFront();
			pnl.Visible = true;
			// Case-insensitive match on Type. The "$" is stripped before parsing, so "$ 12.50"
			// prefills "12.50" as formatted by FormatDecimal.
			foreach (DataGridViewRow row in dgvDisplayPrint1.Rows)
			{
				if (row.Cells["Type"].Value.ToString().Trim().ToLower() == PaymentType.Trim().ToLower())
				{
					txt.Text = ClsGeneral.FormatDecimal(Convert.ToDecimal(row.Cells["Amount Paid"].Value.ToString().Replace("$", "").Trim()).ToString());
					break;
				}
			}
			if (PaymentType == "Credit Card Return" || PaymentType == "Debit Card" || PaymentType == "Credit Card" || PaymentType == "FSA/HRA")
			{
				if (UPED_Payment != null && IsVerifoneSwiper)
				{
					// The swipe request waits up to 60 and only runs with a Verifone swiper and an
					// existing pin-pad object.
					UPED_Payment.SwipeTimeout = 60L;
					UPED_Payment.RequestCardSwipe();
				}
			}
			txt.Focus();
			txt.SelectAll();
		}

		/// <summary>
		/// Maps function keys to tenders. F2 is cash, F3 cheque, F4 credit card, F5 debit card, F6
		/// Food Stamp, F7 Coupon, F8 ChargeAccount, F9 Terminal2 and F11 fsa/hra. Returning true
		/// stops further key handling.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			int msg2 = msg.Msg;
			// 256 and 260 are WM_KEYDOWN and WM_SYSKEYDOWN. Because keyData.ToString() with a
			// modifier reads like "F2, Shift", only an unmodified key matches.
			if (msg2 == 256 || msg2 == 260)
			{
				if (keyData.ToString().Trim() == "F2")
				{
					setpanell("cash");
					return true;
				}
				if (keyData.ToString().Trim() == "F3")
				{
					setpanell("cheque");
					return true;
				}
				if (keyData.ToString().Trim() == "F4")
				{
					setpanell("credit card");
					return true;
				}
				if (keyData.ToString().Trim() == "F5")
				{
					setpanell("debit card");
					return true;
				}
				if (keyData.ToString().Trim() == "F8")
				{
					setpanell("ChargeAccount");
					return true;
				}
				if (keyData.ToString().Trim() == "F11")
				{
					setpanell("fsa/hra");
					return true;
				}
				if (keyData.ToString().Trim() == "F9")
				{
					setpanell("Terminal2");
					return true;
				}
				if (keyData.ToString().Trim() == "F7")
				{
					setpanell("Coupon");
					return true;
				}
				if (keyData.ToString().Trim() == "F6")
				{
					setpanell("Food Stamp");
					return true;
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Adds amount to the first grid row whose Type matches PaymentType, then re-sums every row
		/// into gridtotal. Remaining is set to pay amount minus gridtotal. Example: pay $50.00,
		/// Cash row $0.00, amount 30 gives a Cash row of $30.00 and remaining $20.00. GetAllPayMode
		/// then runs.
		/// </summary>
		private void SetAmount(string PaymentType, string amount, string Billnumber, bool IsBillSave)
		{
			gridtotal = 0m;
			foreach (DataGridViewRow row in dgvDisplayPrint1.Rows)
			{
				if (row.Cells["Type"].Value.ToString().Trim().ToLower() == PaymentType.Trim().ToLower())
				{
					row.Cells["Amount Paid"].Value = "$ " + ClsGeneral.FormatDecimal((Convert.ToDecimal(row.Cells["Amount Paid"].Value.ToString().Replace("$", "").Trim()) + Convert.ToDecimal(amount)).ToString());
					break;
				}
			}
			foreach (DataGridViewRow row2 in dgvDisplayPrint1.Rows)
			{
				// Every row is summed, including rows hidden by SetDGVColWidth.
				gridtotal += Convert.ToDecimal(row2.Cells["Amount Paid"].Value.ToString().Replace("$", "").Trim());
			}
			lbltype.Text = PaymentType.ToUpper();
			lblRemaining.Text = "$ " + ClsGeneral.FormatDecimal((Convert.ToDecimal(lblPayAmount.Text.Replace("$", "").Trim()) - gridtotal).ToString());
			GetAllPayMode(Billnumber, IsBillSave);
		}

		/// <summary>
		/// Reloads the per-type totals from the grid and takes Balance from lblRemaining. At zero
		/// or below it appends Coupon, Food Stamp and Cash parts to PaymentMaidMode, writes a
		/// pos_payment row for each non-zero one, and calls setBalance. Otherwise it fills the
		/// entry boxes with the balance.
		/// </summary>
		private void GetAllPayMode(string Billnumber, bool IsBillSave)
		{
			Balance = 0m;
			CashPaid = 0m;
			OnDeliveryPaid = 0m;
			CreditCardPaid = 0m;
			ChequePaid = 0m;
			ChargeAccPaid = 0m;
			FoodStamp = 0m;
			Coupon = 0m;
			FSA = 0m;
			Terminal2Paid = 0m;
			foreach (DataGridViewRow row in dgvDisplayPrint1.Rows)
			{
				if (row.Cells["Type"].Value.ToString().Trim().ToLower() == "Cash".ToLower())
				{
					CashPaid = Convert.ToDecimal(row.Cells["Amount Paid"].Value.ToString().Replace("$", "").Trim());
				}
				else if (row.Cells["Type"].Value.ToString().Trim().ToLower().Replace("$", "")
					.Replace(" ", "") == "CreditCard".ToLower())
				{
					CreditCardPaid = Convert.ToDecimal(row.Cells["Amount Paid"].Value.ToString().Replace("$", "").Trim());
				}
				else if (row.Cells["Type"].Value.ToString().Trim().ToLower() == "Cheque".ToLower())
				{
					ChequePaid = Convert.ToDecimal(row.Cells["Amount Paid"].Value.ToString().Replace("$", "").Trim());
				}
				else if (row.Cells["Type"].Value.ToString().Trim().ToLower() == "ChargeAccount".ToLower())
				{
					ChargeAccPaid = Convert.ToDecimal(row.Cells["Amount Paid"].Value.ToString().Replace("$", "").Trim());
				}
				else if (row.Cells["Type"].Value.ToString().Trim().ToLower().Replace("$", "")
					.Replace(" ", "") == "Coupon".ToLower())
				{
					Coupon = Convert.ToDecimal(row.Cells["Amount Paid"].Value.ToString().Replace("$", "").Trim());
				}
				else if (row.Cells["Type"].Value.ToString().Trim().ToLower() == "Food Stamp".ToLower())
				{
					FoodStamp = Convert.ToDecimal(row.Cells["Amount Paid"].Value.ToString().Replace("$", "").Trim());
				}
				else if (row.Cells["Type"].Value.ToString().Trim().ToLower() == "FSA/HRA".ToLower())
				{
					FSA = Convert.ToDecimal(row.Cells["Amount Paid"].Value.ToString().Replace("$", "").Trim());
				}
				else if (row.Cells["Type"].Value.ToString().Trim().ToLower() == "Debit Card".ToLower())
				{
					DebitCardPaid = Convert.ToDecimal(row.Cells["Amount Paid"].Value.ToString().Replace("$", "").Trim());
				}
				else if (row.Cells["Type"].Value.ToString().Trim().ToLower() == "T2 Credit Card".ToLower())
				{
					CreditCardPaid = Convert.ToDecimal(row.Cells["Amount Paid"].Value.ToString().Replace("$", "").Trim());
				}
				else if (row.Cells["Type"].Value.ToString().Trim().ToLower() == "T2 Debit Card".ToLower())
				{
					DebitCardPaid = Convert.ToDecimal(row.Cells["Amount Paid"].Value.ToString().Replace("$", "").Trim());
				}
				else if (row.Cells["Type"].Value.ToString().Trim().ToLower() == "Terminal2".ToLower())
				{
					Terminal2Paid = Convert.ToDecimal(row.Cells["Amount Paid"].Value.ToString().Replace("$", "").Trim());
				}
			}
			Balance = Convert.ToDecimal(lblRemaining.Text.Replace("$", "").Trim());
			if (Balance <= 0m)
			{
				if (Coupon > 0m)
				{
					PaymentMaidMode = PaymentMaidMode + " Coupon: " + Coupon + ",";
					// These inserts use the BillNumber field, while setBalance below gets the
					// Billnumber argument.
					BLL.DB.GetData("Insert into pos_payment ([POSID],[PaymentType],[Amount],CreatedBy ) values(" + BillNumber + ",'Coupon','" + Coupon.ToString().Replace("'", "''")
						.Replace("$", "")
						.Trim() + "','" + GlobalData.GlobalVariables.UserRID.ToString() + "')");
				}
				if (FoodStamp > 0m)
				{
					PaymentMaidMode = PaymentMaidMode + " Food Stamp: " + FoodStamp + ",";
					BLL.DB.GetData("Insert into pos_payment ([POSID],[PaymentType],[Amount],CreatedBy ) values(" + BillNumber + ",'FoodStamp','" + FoodStamp.ToString().Replace("'", "''").ToString()
						.Replace("$", "")
						.Trim() + "','" + GlobalData.GlobalVariables.UserRID.ToString() + "')");
				}
				// A CASH row is written only for sales, because the return path already inserted
				// its own row.
				if (IsBillSave && CashPaid > 0m)
				{
					PaymentMaidMode = PaymentMaidMode + " CASH: " + CashPaid + ",";
					BLL.DB.GetData("Insert into pos_payment ([POSID],[PaymentType],[Amount],CreatedBy ) values(" + BillNumber + ",'CASH','" + CashPaid.ToString().Replace("'", "''")
						.Replace("$", "")
						.Trim() + "','" + GlobalData.GlobalVariables.UserRID.ToString() + "')");
				}
				setBalance(Billnumber);
			}
			else if (Balance >= 0m)
			{
				// Every entry box shows the balance to two decimals, so 20 becomes "20.00".
				txtCCAmt.Text = string.Format("{0:0.00}", Balance);
				txtCashAmount.Text = string.Format("{0:0.00}", Balance);
				txtCheckAmount.Text = string.Format("{0:0.00}", Balance);
				txtChargeAccAmt.Text = string.Format("{0:0.00}", Balance);
				txtterminalcash.Text = string.Format("{0:0.00}", Balance);
			}
		}
	}
}
