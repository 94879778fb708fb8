/*
 * Builds a point-of-sale receipt in two forms: an HTML string and a drawing on a printed page.
 * printGenBill is the entry point: it calls getBillTextForMail, which builds the HTML and hands it
 * to SendMailToPatient, then hooks GenBillDrawString to the PrintPage event and either previews or
 * prints. Both builders read the same DataTable: header fields from row 0 and one receipt line per
 * row. Both reset and accumulate the class-level totals (total, AmountToCollect, TotalDiscount,
 * TotalTax, totalQty). The drawing path tracks a running vertical position, with AlignAmount
 * right-aligning amounts and getpaymentstring leaving the next free position in top.
 */
#pragma warning disable 108

using System.Data;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;
using System;
using GlobalData;
using DrateFen.BLL;
using DrateFen.Utils;


namespace DrateFen
{


    /// <summary>
    /// Payment window for POS
    /// </summary>
    public partial class POS_Payment : System.Windows.Forms.Form
    {

        #region------ Generate Bill Text For Mail
        /// <summary>
        /// Gets the bill text for mail.
        /// </summary>
        /// <param name="dtPrint">The dt print.</param>
        /// <param name="BillNo">The bill no.</param>
        /// <param name="Msg">The MSG.</param>
        /// <param name="IsReprient">if set to <c>true</c> [is reprient].</param>
        /// <param name="IsReturned">The is returned.</param>
        /// <param name="BatchDesc">The batch desc.</param>
        /// <returns>The receipt as HTML text</returns>
        private string getBillTextForMail(DataTable dtPrint, string BillNo, string Msg, bool IsReprient, string IsReturned, string BatchDesc)
        {
            string Msgtext = "";
            string currentDate = ClsGeneral.ServerDate().Date.ToString("MM/dd/yyyy");
            
            string RS = string.Empty;
            total = 0;
            StringFormat StrFormat = new StringFormat();
            StrFormat.Alignment = StringAlignment.Center;
            StrFormat.LineAlignment = StringAlignment.Center;

            // The header reads row 0 only, so dtPrint must have at least one row; printGenBill
            // checks Rows.Count > 0 before calling this method.
            Msgtext = "<div style='font-family:Times New Roman; width:300px '><center><div style=' size:12px;'><b>" + dtPrint.Rows[0]["Name"].ToString() + "</b></div> <div style='size:10px;'>" + dtPrint.Rows[0]["Address"].ToString() + "<br/>" + dtPrint.Rows[0]["City"].ToString() + " " + dtPrint.Rows[0]["State"].ToString() + " - " + dtPrint.Rows[0]["Zip"].ToString() + "<br />Ph # " + PhoneString(dtPrint.Rows[0]["Phone"].ToString()) + "</div></center>";


            // Defaults to the server's current time. The lookups below replace it with the stored
            // creation time of the bill.
            DateTime now = ClsDate.ServerDateTime();

            DataTable dt = null;
            // A reprint of a returned bill takes its date from the first pos_cashledger row with
            // Description 2 for this bill, narrowed by BatchDesc when that is non-empty. If no row
            // matches, the server time stays. A returned bill that is not a reprint matches
            // neither branch and keeps the server time. Single quotes are doubled so each value
            // stays inside its SQL literal.
            if ((IsReturned == "1") && IsReprient)
            {
                if (BatchDesc != "")
                    dt =
                        DB.GetData("select top 1 * from pos_cashledger where Description =2 and BatchDesc = '" + BatchDesc.Replace("'", "''") +
                                   "' and billno = '" + BillNo.Replace("'", "''") + "'");
                else
                    dt = DB.GetData("select top 1 * from pos_cashledger where Description = 2 and billno = '" + BillNo.Replace("'", "''") + "'");
                if (dt.Rows.Count > 0)
                    now = Convert.ToDateTime(ClsGeneral.GetDataField(dt, "createddate", 0));
            }
            else if (IsReturned != "1")
            {
                // Any bill not marked returned reads createddate from pos_pos by recordid. Unlike
                // the branch above, this one reads row 0 without checking the row count.
                dt = DB.GetData("select * from pos_pos where recordid = '" + BillNo.Replace("'", "''") + "'");
                now = Convert.ToDateTime(ClsGeneral.GetDataField(dt, "createddate", 0));
            }

            // Writes the receipt number, GlobalVariables.UserId and the date, then uses Msg as the
            // title word (for example "RETURN" gives "RETURN RECEIPT"). It then opens the
            // three-column item table, which is closed after the loop.
            Msgtext = Msgtext + "----------------------------------------------------------------------<br/><div style=' size:10px;'> <b>Receipt # :</b> " + BillNo + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<b>Sales : </b>" + GlobalVariables.UserId + "<br/><b>Date : </b>" + now.ToString("ddd MMM d yyyy      HH:mm:ss tt") + "<br/>----------------------------------------------------------------------<br/><center>" + Msg + " RECEIPT </center>----------------------------------------------------------------------<br/><table width='300px'><tr><td width='180px'><b>Description </b></td><td  width='50px'><b>Qty</b></td><td  width='70px'><b>Amount</b></td></tr>";

            // These totals are class fields. They are zeroed here so a second call does not add
            // onto the first. GenBillDrawString zeroes and sums them the same way, so the printed
            // page recomputes the same figures.
            total = 0;
            AmountToCollect = 0;
            TotalDiscount = 0;
            TotalTax = 0;
            totalQty = 0;
            for (int y = 0; y < dtPrint.Rows.Count; y++)
            {
                // RS keeps the raw description so the "Rx#" test can choose the price column for
                // this line.
                RS = dtPrint.Rows[y]["description"].ToString();
                Msgtext = Msgtext + "<tr><td> " + dtPrint.Rows[y]["description"].ToString() + " </td>";

                Msgtext = Msgtext + "<td> " + dtPrint.Rows[y]["Qty"].ToString() + " </td>";
                if (Msg == "RETURN")
                {
                    // Lines whose description contains "Rx#" show and sum UnitPrice; all other
                    // lines use Amount. In RETURN mode both are formatted to two decimals.
                    if (RS.Contains("Rx#"))
                    {
                        total = total + Convert.ToDouble(dtPrint.Rows[y]["UnitPrice"].ToString());
                        Msgtext = Msgtext + "<td> " + string.Format("{0:0.00}", Convert.ToDouble(dtPrint.Rows[y]["UnitPrice"].ToString())) + " </td></tr>";
                    }
                    else
                    {
                        total = total + Convert.ToDouble(dtPrint.Rows[y]["Amount"].ToString());
                        Msgtext = Msgtext + "<td> " + string.Format("{0:0.00}", Convert.ToDouble(dtPrint.Rows[y]["Amount"].ToString())) + " </td></tr>";
                    }
                }

                else
                {
                    // In sale mode the Rx# price goes out exactly as stored, for example
                    // "12.5000". The replace below shortens such values.
                    if (RS.Contains("Rx#"))
                    {
                        total = total + Convert.ToDouble(dtPrint.Rows[y]["UnitPrice"].ToString());
                        Msgtext = Msgtext + "<td> " + dtPrint.Rows[y]["UnitPrice"].ToString() + " </td></tr>";
                    }
                    else
                    {
                        total = total + Convert.ToDouble(dtPrint.Rows[y]["Amount"].ToString());
                        Msgtext = Msgtext + "<td> " + string.Format("{0:0.00}", Convert.ToDouble(dtPrint.Rows[y]["Amount"].ToString())) + " </td></tr>";
                    }
                }
                // The replace runs over the whole HTML built so far, not only the new cell. For
                // example "12.5000" becomes "12.50", and any ".0000" in earlier text, descriptions
                // included, is changed as well.
                if (Msgtext.Contains(".0000"))
                {
                    Msgtext = Msgtext.Replace(".0000", ".00");
                }

                // Discount, Tax, TotalAmount and Qty are summed for every row in both modes. Qty
                // goes through Convert.ToInt32 on its string, so a value such as "1.5" throws a
                // FormatException.
                TotalDiscount = TotalDiscount + Convert.ToDouble(dtPrint.Rows[y]["Discount"].ToString());
                TotalTax = TotalTax + Convert.ToDouble(dtPrint.Rows[y]["Tax"].ToString());
                // AmountToCollect is the sum of the TotalAmount column. It is not computed from
                // the Total, Tax and Discount figures printed beside it.
                AmountToCollect = AmountToCollect + (Convert.ToDouble(dtPrint.Rows[y]["TotalAmount"].ToString()));
                totalQty = totalQty + Convert.ToInt32(dtPrint.Rows[y]["Qty"].ToString());
            }

            Msgtext = Msgtext + "</table>----------------------------------------------------------------------<br/>";
         
           

            // Each double goes through ToString and decimal.Parse before being formatted to two
            // places, so 7.5 gives "7.50". decimal.Parse with its default style rejects exponent
            // text, so a double that prints as "1E-05" throws here.
            string item_amount = string.Format("{0:0.00}", decimal.Parse(total.ToString()));
            string AmountToCollectTitle = string.Format("{0:0.00}", decimal.Parse(AmountToCollect.ToString()));
            string TotalTaxTitle = string.Format("{0:0.00}", decimal.Parse(TotalTax.ToString()));
            string TotalDiscountTitle = string.Format("{0:0.00}", decimal.Parse(TotalDiscount.ToString()));

            Msgtext = Msgtext + "<table  width='300px'><tr><td><b>Total :</b></td><td  width='70px'> " + item_amount + "</td></tr>";

            Msgtext = Msgtext + "<tr><td><b>Tax (+) :  </b></td><td> " + TotalTaxTitle + "</td></tr>";


            Msgtext = Msgtext + "<tr><td><b>Discount (-) : </b></td><td> " + TotalDiscountTitle + "</td></tr>";

            // Only the label changes with Msg; the figure is AmountToCollect either way. Unlike
            // the printed page, the HTML never applies AmtRoundoff.
            if (Msg == "RETURN")
            {
                Msgtext = Msgtext + "<tr><td><b>Amount To Return :  </b></td>";
            }
            else
            {
                Msgtext = Msgtext + "<tr><td><b>Amount To Collect :  </b></td>";
            }

            Msgtext = Msgtext + "<td>" + AmountToCollectTitle + "</td></tr>";



            // Reprints take their tender rows from getReceiptpaymentstring, using the bill number,
            // return flag and batch; new sales use the current payment fields through
            // getpaymentstring. Both overloads receive Msgtext by ref, so they can append rows
            // inside the open summary table.
            if (IsReprient)
                getReceiptpaymentstring(ref Msgtext, BillNo, IsReturned, BatchDesc);
            else
                getpaymentstring(ref Msgtext);


            // Closes the summary table opened above and adds the item count, which is summed from
            // Qty.
            Msgtext = Msgtext + "</table><br/><center>Total Number of Item :  " + totalQty.ToString() + " <br/>";
        
            Msgtext = Msgtext + "----------------------------------------------------------------------<br/>";

            Msgtext = Msgtext + " Thank you for shopping at<br/><b>" + dtPrint.Rows[0]["Name"].ToString() + "</b></center></div>";

            // Msgtext is passed by ref before being returned, so the caller gets whatever
            // SendMailToPatient leaves in it. printGenBill discards this return value.
            SendMailToPatient(ref Msgtext);

            return Msgtext;
        }
        #endregion

        #region------ POS Receipt DrawString on Paper
        /// <summary>
        /// Gens the bill draw string.
        /// </summary>
        /// <param name="e">The e.</param>
        /// <param name="dtPrint">The dt print.</param>
        /// <param name="BillNo">The bill no.</param>
        /// <param name="Msg">The MSG.</param>
        /// <param name="IsReprient">if set to <c>true</c> [is reprient].</param>
        /// <param name="IsReturned">The is returned.</param>
        /// <param name="BatchDesc">The batch desc.</param>
        private void GenBillDrawString(PrintPageEventArgs e, DataTable dtPrint, string BillNo, string Msg, bool IsReprient, string IsReturned, string BatchDesc)
        {
            string currentDate = ClsGeneral.ServerDate().Date.ToString("MM/dd/yyyy");
            string RS = string.Empty;
            total = 0;
            StringFormat StrFormat = new StringFormat();
            StrFormat.Alignment = StringAlignment.Center;
            StrFormat.LineAlignment = StringAlignment.Center;

            //Heading
            StrPrint = dtPrint.Rows[0]["Name"].ToString();
            // The header lines are centred on x = 120 through StrFormat's centre alignment, at y =
            // 10, 30, 50 and 70. Each call creates its own Font and SolidBrush.
            e.Graphics.DrawString(StrPrint, new Font("Times New Roman", 12, FontStyle.Bold), new SolidBrush(Color.Black), 120, 10, StrFormat);
            StrPrint = dtPrint.Rows[0]["Address"].ToString();
            e.Graphics.DrawString(StrPrint, new Font("Times New Roman", 10), new SolidBrush(Color.Black), 120, 30, StrFormat);
            StrPrint = dtPrint.Rows[0]["City"].ToString() + " " + dtPrint.Rows[0]["State"].ToString() + " - " + dtPrint.Rows[0]["Zip"].ToString();
            e.Graphics.DrawString(StrPrint, new Font("Times New Roman", 10), new SolidBrush(Color.Black), 120, 50, StrFormat);
            StrPrint = "Ph # " + PhoneString(dtPrint.Rows[0]["Phone"].ToString());
            e.Graphics.DrawString(StrPrint, new Font("Times New Roman", 10), new SolidBrush(Color.Black), 120, 70, StrFormat);

            DateTime now = ClsDate.ServerDateTime();

            DataTable dt = null;
            // Same date selection as the HTML path, but only the createddate column is fetched.
            if ((IsReturned == "1") && IsReprient)
            {
                if (BatchDesc != "")
                    dt =
                        DB.GetData("select top 1 createddate from pos_cashledger where Description =2 and BatchDesc = '" + BatchDesc.Replace("'", "''") +
                                   "' and billno = '" + BillNo.Replace("'", "''") + "'");
                else
                    dt = DB.GetData("select top 1 createddate from pos_cashledger where Description = 2 and billno = '" + BillNo.Replace("'", "''") + "'");
                if (dt.Rows.Count > 0)
                    now = Convert.ToDateTime(ClsGeneral.GetDataField(dt, "createddate", 0));
            }
            else if (IsReturned != "1")
            {
                dt = DB.GetData("select createddate from pos_pos where recordid = '" + BillNo.Replace("'", "''") + "'");
                now = Convert.ToDateTime(ClsGeneral.GetDataField(dt, "createddate", 0));
            }


            // The header block is one multi-line string drawn at y = 90, with spacing made by
            // padding. For example, "RETURN RECEIPT" has 14 characters, so PadLeft(32) puts 18
            // spaces before it.
            StrPrint = (" Receipt # : " + BillNo).PadRight(40) + "Sales : " + GlobalVariables.UserId + "\r\n Date : " + now.ToString("ddd MMM d yyyy      HH:mm:ss tt") + "\r\n-----------------------------------------------------\r\n" +
                            (Msg + " RECEIPT").PadLeft(32) + "\r\n-----------------------------------------------------\r\n" + " Description".PadLeft(15) + " Qty".PadLeft(20) + "Amount".PadLeft(13);
            drawStringDoc(e, StrPrint, 0, 90);

            // v is the left offset for item text and is always 10 here. x is the running vertical
            // position, passed as the y argument of each draw call. It starts at 200, below the
            // header block.
            int v = 0;
            int x = 0;

            v = 10;
            x = 200;

            total = 0;
            AmountToCollect = 0;
            TotalDiscount = 0;
            TotalTax = 0;
            totalQty = 0;
            for (int y = 0; y < dtPrint.Rows.Count; y++)
            {
                RS = "";
                // The description is wrapped by stringNewLine with width 20 and then passed
                // through formatDescription. Unlike the HTML path, the "Rx#" test here runs on
                // this processed text.
                RS = formatDescription(stringNewLine(dtPrint.Rows[y]["description"].ToString(), 20));
                if (Msg == "RETURN")
                {
                    if (RS.Contains("Rx#"))
                    {
                        total = total + Convert.ToDouble(dtPrint.Rows[y]["UnitPrice"].ToString());
                        StrPrint = string.Format("{0:0.00}", (Convert.ToDouble(dtPrint.Rows[y]["UnitPrice"].ToString())));
                    }
                    else
                    {
                        total = total + Convert.ToDouble(dtPrint.Rows[y]["Amount"].ToString());
                        StrPrint = string.Format("{0:0.00}", (Convert.ToDouble(dtPrint.Rows[y]["Amount"].ToString())));
                    }
                }

                else
                {
                    if (RS.Contains("Rx#"))
                    {
                        total = total + Convert.ToDouble(dtPrint.Rows[y]["UnitPrice"].ToString());
                        // The sale-mode Rx# price is left as stored. Here the ".0000" trim applies
                        // only to this line's amount string.
                        StrPrint = dtPrint.Rows[y]["UnitPrice"].ToString();
                    }
                    else
                    {
                        total = total + Convert.ToDouble(dtPrint.Rows[y]["Amount"].ToString());
                        StrPrint = string.Format("{0:0.00}", (Convert.ToDouble(dtPrint.Rows[y]["Amount"].ToString())));
                    }
                }
                
                if(StrPrint.Contains(".0000"))
                {
                    StrPrint = StrPrint.Replace(".0000", ".00");
                }

                // strQty is a class field. It holds the raw Qty text drawn in the quantity column
                // at x = 145.
                strQty = dtPrint.Rows[y]["Qty"].ToString();

                // For a wrapped description, quantity and amount are drawn once on the first row's
                // height, and each text line is drawn 20 units lower than the last. A three-line
                // description advances x by 60. Because "\r\n" is turned into "|" before
                // splitting, a "|" already in the description also breaks the line.
                if (RS != "" && RS.Contains("\r\n"))
                {

                    string[] strArray = RS.Replace("\r\n", "|").Split('|');

                    drawStringDoc(e, strQty, 145, x);

                    AlignAmount(e, StrPrint.Trim(), 165, x);

                    foreach (string strE1 in strArray)
                    {
                        drawItemStringDoc(e, strE1, v, x + 2);
                        v = 10;
                        x += 20;


                    }
                }
                else
                {
                    // A single-line item draws its description, quantity and amount on one row,
                    // then advances x by one 20-unit step.
                    drawItemStringDoc(e, RS, v, x + 2);

                    drawStringDoc(e, strQty, 145, x);

                    AlignAmount(e, StrPrint.Trim(), 165, x);
                    v = 10;
                    x += 20;
                }


                TotalDiscount = TotalDiscount + Convert.ToDouble(dtPrint.Rows[y]["Discount"].ToString());
                TotalTax = TotalTax + Convert.ToDouble(dtPrint.Rows[y]["Tax"].ToString());
                AmountToCollect = AmountToCollect + (Convert.ToDouble(dtPrint.Rows[y]["TotalAmount"].ToString()));
                totalQty = totalQty + Convert.ToInt32(dtPrint.Rows[y]["Qty"].ToString());
            }

            StrPrint = "-----------------------------------------------------";
            // Pulls the divider 5 units up toward the last item row.
            x -= 5;
            drawStringDoc(e, StrPrint, 0, x);

            string item_amount;

            string AmountToCollectTitle, TotalTaxTitle, TotalDiscountTitle;

            item_amount = string.Format("{0:0.00}", decimal.Parse(total.ToString()));
            AmountToCollectTitle = string.Format("{0:0.00}", decimal.Parse(AmountToCollect.ToString()));
            TotalTaxTitle = string.Format("{0:0.00}", decimal.Parse(TotalTax.ToString()));
            TotalDiscountTitle = string.Format("{0:0.00}", decimal.Parse(TotalDiscount.ToString()));

            // The summary rows are drawn 20 units apart: Total, Tax, Discount, then the collect or
            // return amount.
            x += 20;
            drawStringDoc(e, "Total :  ", 10, x);
            AlignAmount(e, item_amount, 165, x);


            x += 20;
            drawStringDoc(e, "Tax (+)  ", 10, x);
            AlignAmount(e, TotalTaxTitle, 165, x);

            x += 20;
            drawStringDoc(e, "Discount (-)  ", 10, x);
            AlignAmount(e, TotalDiscountTitle, 165, x);

            x += 20;
            if (Msg == "RETURN")
            {
                drawStringDoc(e, "Amount To Return :  ", 10, x);
            }
            else
            {
                drawStringDoc(e, "Amount To Collect :  ", 10, x);
            }
            // When the iscashamt field is set, the printed amount is rounded to a 0 or 5 cent step
            // by AmtRoundoff. For example, 12.38 prints as 12.40, while the HTML still shows
            // 12.38.
            if (iscashamt)
            {
                AlignAmount(e, AmtRoundoff(AmountToCollectTitle), 165, x);
            }
            else
            { 
                AlignAmount(e, AmountToCollectTitle, 165, x);
            }

            x += 20;

            // Tender rows start at the current x. The new-sale overload stores the next free
            // position in the top field when it finishes.
            if (IsReprient)
                getReceiptpaymentstring(e, x, BillNo, IsReturned, BatchDesc);
            else
                getpaymentstring(e, x);


            // top is a class field that this method does not reset. When it is positive it
            // replaces x, so the item count lands below the tender rows.
            if (top > 0) x = top;
            StrPrint = "Total Number of Item :  " + totalQty.ToString();
            drawStringDoc(e, StrPrint, 10, x + 5);

            // The overdue charge-account balance is added only when the setting is on, BillNo is
            // numeric and the bill is not a return. The patient comes from the first rx_process
            // row whose recordid matches any non-zero Rxid among this bill's pos_posdetail lines.
            // Rxp_GetPatientoverdueBalance then supplies the Due column.
            if (GlobalVariables.DisplayChargeAccBalanceOnBill && ClsGeneral.IsNumeric(BillNo) && IsReturned != "1")
            {
                DataTable dt1 = DB.GetData("select top 1 PatientID from rx_process where recordid in( select Rxid from pos_posdetail where posid='" + BillNo.Replace("'", "''") + "' and isnull(rxid,0)!=0)");
                if (dt1.Rows.Count > 0)
                {
                    DataTable dt2 = DB.GetData("Rxp_GetPatientoverdueBalance", "@PatientID", dt1.Rows[0]["PatientID"].ToString().Trim());
                    if (dt2.Rows.Count > 0)
                    {
                        if (ClsGeneral.IsNumeric(dt2.Rows[0]["Due"].ToString()))
                        {
                            // Due must be numeric and not exactly "" or "0". The test compares
                            // text, so "0.00" passes and prints as 0.00.
                            if (dt2.Rows[0]["Due"].ToString() != "" && dt2.Rows[0]["Due"].ToString() != "0")
                            {
                                if (ClsGeneral.IsNumeric(dt2.Rows[0]["Due"].ToString()))
                                {
                                    StrPrint = "Charge A/c Over Due Balance : " + string.Format("{0:0.00}", (Convert.ToDouble(dt2.Rows[0]["Due"].ToString())));
                                    // The balance is drawn at x + 25 and x grows by 13, which
                                    // pushes the closing divider and footer down.
                                    drawStringDoc(e, StrPrint, 10, x + 25);
                                    x += 13;
                                }
                            }
                        }
                    }
                }
            }


            StrPrint = "-----------------------------------------------------";
            drawStringDoc(e, StrPrint, 0, x + 20);

            StrPrint = "Thank you for shopping at";
            // The footer is centred on x = 120 at x + 40 and x + 60, below the divider drawn at x
            // + 20.
            e.Graphics.DrawString(StrPrint, new Font("Times New Roman", 10, FontStyle.Regular), new SolidBrush(Color.Black), 120, x + 40, StrFormat);
            StrPrint = dtPrint.Rows[0]["Name"].ToString();
            e.Graphics.DrawString(StrPrint, new Font("Times New Roman", 10, FontStyle.Bold), new SolidBrush(Color.Black), 120, x + 60, StrFormat);

        }
        #endregion

        #region ---Amount Roundoff
        /// <summary>
        /// Rounds the cents digit to a 0 or 5 step for cash amounts. The input must parse as a
        /// decimal. Examples: 12.31 gives "12.30", 12.34 gives "12.35", 12.37 gives "12.35", and
        /// 12.38 gives "12.40".
        /// </summary>
        private string AmtRoundoff(string roundamount)
            {
            // Normalizing to two decimals first means the split always gives a two-character
            // fraction: val2 is the tenths digit and val3 the hundredths digit. An input such as
            // "12" becomes "12.00".
            string val=string.Format("{0:0.00}", decimal.Parse(roundamount.ToString()));

            string[] strArray = val.Split('.');
            string val1 = strArray[0].ToString();
            val = strArray[1].ToString();

            string val2 = val.Substring(0, 1);

            string val3 = val.Substring(1, 1);

            // The branches are tested in order. The "== n" halves never change the outcome: 0–2
            // goes to 0, 3–5 goes to 5, 6–7 goes to 5, and 8–9 goes to the next 0.
            if ((Convert.ToDecimal(val3) == 0) || (Convert.ToDecimal(val3) <= 2))
            {
                // The result is built as text; for example 12.31 gives "12" + "." + "3" + "0".
                roundamount = Convert.ToString(val1 + "." + val2 + "0");
            }
            else if ((Convert.ToDecimal(val3) == 3) || (Convert.ToDecimal(val3) <= 5))
            {
                roundamount = Convert.ToString(val1 + "." + val2 + "5");
            }
            else if ((Convert.ToDecimal(val3) == 5) || (Convert.ToDecimal(val3) <= 7))
            {
                roundamount = Convert.ToString(val1 + "." + val2 + "5");
            }
            else if ((Convert.ToDecimal(val3) == 8) || (Convert.ToDecimal(val3) <= 9))
            {
                // The carry goes through decimal addition, so it rolls into the whole part: 12.98
                // gives 12.90 + 0.10 = "13.00", and 9.99 gives "10.00".
                roundamount = string.Format("{0:0.00}", decimal.Parse(val1 + "." + val2 + "0") + 0.10m);
            }
            return roundamount;

        }
       #endregion

        #region ---- Generate Bill Text For Print

        /// <summary>
        /// Prints the gen bill.
        /// </summary>
        /// <param name="dtPrint">The dt print.</param>
        /// <param name="PrinterName">Name of the printer.</param>
        /// <param name="BillNo">The bill no.</param>
        /// <param name="Msg">The MSG.</param>
        /// <param name="IsReprint">if set to <c>true</c> [is reprint].</param>
        /// <param name="IsReturned">The is returned.</param>
        /// <param name="BatchDesc">The batch desc.</param>
        public void printGenBill(DataTable dtPrint, string PrinterName, string BillNo, string Msg, bool IsReprint, string IsReturned, string BatchDesc)
        {
            // A blank printer name returns before anything else, so no mail text is built either.
            if (PrinterName.Trim() == "") return;
            PrintDocument printDocument1 = new PrintDocument();
            // With no rows, no PrintPage handler is attached and the document has nothing to draw.
            if (dtPrint.Rows.Count > 0)
            {
                // Called only for its effects: it fills the total fields and runs
                // SendMailToPatient. The returned HTML is not used.
                getBillTextForMail(dtPrint, BillNo, Msg, IsReprint, IsReturned, BatchDesc);
                // The handler captures the arguments and draws the whole receipt on each PrintPage
                // event. It never sets HasMorePages, so the receipt is always one page.
                printDocument1.PrintPage += delegate(object sender1, PrintPageEventArgs e1)
                {
                    GenBillDrawString(e1, dtPrint, BillNo, Msg, IsReprint, IsReturned, BatchDesc);
                };

            }


            // The name "printpreview" shows a preview dialog instead of printing. The preview
            // fires PrintPage itself, so GenBillDrawString runs when the dialog renders.
            if (PrinterName.Trim() == "printpreview")
            {
                try
                {
                    System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
                    printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();



                    printPreviewDialog1.Height = 650;
                    printPreviewDialog1.Width = 50;
                    printPreviewDialog1.Document = printDocument1;
                    printPreviewDialog1.PrintPreviewControl.Zoom = 1.0;

                    printPreviewDialog1.ShowDialog();
                    printDocument1.Dispose();
                    return;

                }
                catch
                {
                }
            }

            // For a real printer, the name is set just before Print, which raises PrintPage and
            // draws the page.
            printDocument1.PrinterSettings.PrinterName = PrinterName;
            try
            {
                printDocument1.Print();
            }
            catch (Exception ex)
            {

                // An exception with exactly this message is ignored without a message. Any other
                // message is shown through Validation.v.MsgBox.
                if (ex.Message == "The data area passed to a system call is too small")
                    return;
                else
                    Validation.v.MsgBox(ex.Message);

            }


        }
        #endregion

        /// <summary>
        /// Draws one label-and-amount row for each tender field above zero, in a fixed order, each
        /// 20 units below the last. Zero or negative tenders are skipped. For example, cash 20 and
        /// card 5 starting at y = 300 give rows at 300 and 320, and top ends as 340.
        /// </summary>
        public void getpaymentstring(PrintPageEventArgs e, int y)
        {
            string PrintStr = "";


            if (CashPaid > 0)
            {
                PrintStr = "Cash :";
                drawStringDoc(e, PrintStr, 10, y);
                PrintStr = string.Format("{0:0.00}", decimal.Parse(CashPaid.ToString()));
                AlignAmount(e, PrintStr, 165, y);
                y += 20;

            }
            if (Terminal2Paid > 0)
            {
                PrintStr = "Terminal2 :";
                drawStringDoc(e, PrintStr, 10, y);
                PrintStr = string.Format("{0:0.00}", decimal.Parse(Terminal2Paid.ToString()));
                AlignAmount(e, PrintStr, 165, y);
                y += 20;

            }

            if (OnDeliveryPaid > 0)
            {
                PrintStr = "Delivery Amount :";
                drawStringDoc(e, PrintStr, 10, y);
                PrintStr = string.Format("{0:0.00}", decimal.Parse(OnDeliveryPaid.ToString()));
                AlignAmount(e, PrintStr, 165, y);
                y += 20;

            }
            if (Coupon > 0)
            {
                PrintStr = "Coupon :";
                drawStringDoc(e, PrintStr, 10, y);
                PrintStr = string.Format("{0:0.00}", decimal.Parse(Coupon.ToString()));
                AlignAmount(e, PrintStr, 165, y);
                y += 20;

            }
            if (FoodStamp > 0)
            {
                PrintStr = "Food Stamp :";
                drawStringDoc(e, PrintStr, 10, y);
                PrintStr = string.Format("{0:0.00}", decimal.Parse(FoodStamp.ToString()));
                AlignAmount(e, PrintStr, 165, y);
                y += 20;

            }
            if (FSA > 0)
            {
                PrintStr = "FSA/HRA :";
                drawStringDoc(e, PrintStr, 10, y);
                PrintStr = string.Format("{0:0.00}", decimal.Parse(FSA.ToString()));
                AlignAmount(e, PrintStr, 165, y);
                y += 20;

            }
            if (CreditCardPaid > 0)
            {
                PrintStr = "CreditCard :";
                drawStringDoc(e, PrintStr, 10, y);
                PrintStr = string.Format("{0:0.00}", decimal.Parse(CreditCardPaid.ToString()));
                AlignAmount(e, PrintStr, 165, y);
                y += 20;

            }
            if (DebitCardPaid > 0)
            {
                PrintStr = "DebitCard :";
                drawStringDoc(e, PrintStr, 10, y);
                PrintStr = string.Format("{0:0.00}", decimal.Parse(DebitCardPaid.ToString()));
                AlignAmount(e, PrintStr, 165, y);
                y += 20;

            }
            if (ChequePaid > 0)
            {
                PrintStr = "Cheque :";
                drawStringDoc(e, PrintStr, 10, y);
                PrintStr = string.Format("{0:0.00}", decimal.Parse(ChequePaid.ToString()));
                AlignAmount(e, PrintStr, 165, y);
                y += 20;

            }
            if (ChargeAccPaid > 0)
            {
                PrintStr = "ChargeAcc :";
                drawStringDoc(e, PrintStr, 10, y);
                PrintStr = string.Format("{0:0.00}", decimal.Parse(ChargeAccPaid.ToString()));
                AlignAmount(e, PrintStr, 165, y);
                y += 20;

            }

            // A negative Balance is change due. It is printed without its minus sign, so -3.5
            // prints "3.50".
            if (Balance < 0)
            {
                PrintStr = "Change :";
                drawStringDoc(e, PrintStr, 10, y);
                PrintStr = string.Format("{0:0.00}", decimal.Parse(Balance.ToString().Replace("-", "")));
                AlignAmount(e, PrintStr, 165, y);
                y += 20;
            }
            // top tells GenBillDrawString where the item count goes below these rows.
            top = y;
        }

        /// <summary>
        /// Right-aligns an amount by starting it 7 units further left for each extra character: 4
        /// characters start at x + 38, down to 10 at x - 4. Any other length, shorter or longer,
        /// starts at x - 11. With x = 165, "12.50" starts at 196 and "123.45" at 189.
        /// </summary>
        private void AlignAmount(PrintPageEventArgs e, string amount, int x, int y)
        {
            int amountlenght = 0;

            amountlenght = amount.Length;
            if (amountlenght == 4)
            {
                drawStringDoc(e, amount, x + 38, y);
            }
            else if (amountlenght == 5)
            {
                drawStringDoc(e, amount, x + 31, y);
            }
            else if (amountlenght == 6)
            {
                drawStringDoc(e, amount, x + 24, y);
            }
            else if (amountlenght == 7)
            {
                drawStringDoc(e, amount, x + 17, y);
            }
            else if (amountlenght == 8)
            {
                drawStringDoc(e, amount, x + 10, y);
            }
            else if (amountlenght == 9)
            {
                drawStringDoc(e, amount, x + 3, y);
            }
            else if (amountlenght == 10)
            {
                drawStringDoc(e, amount, x - 4, y);
            }
            else
            {
                drawStringDoc(e, amount, x - 11, y);
            }
        }
    }
}
