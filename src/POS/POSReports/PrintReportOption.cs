/*
 * Prints a one-page test on a chosen installed printer. The POS printer is selected when it is
 * installed; otherwise the first printer is selected.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DrateFen.BLL;
using GlobalData;

namespace DrateFen.POS.POSReports
{
    /// <summary>Test Report: prints a test page on the printer chosen (the POS printer first).</summary>
    public class PrintReportOption : Form
    {
        ComboBox cmbPrinter;
        Button btnPrint;

        public PrintReportOption()
        {
            // Tag is set to true here with no rights check.
            Tag = true;
            Name = "PrintReportOption";
            Label lblPrinter = new Label { Text = "Printer :", Location = new Point(12, 15), AutoSize = true };
            cmbPrinter = new ComboBox { Name = "cmbPrinter", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(80, 12), Size = new Size(250, 21) };
            btnPrint = new Button { Name = "btnPrint", Text = "&Print", Location = new Point(345, 9), Size = new Size(90, 27) };
            btnPrint.Click += new EventHandler(btnPrint_Click);
            Controls.AddRange(new Control[] { lblPrinter, cmbPrinter, btnPrint });
            foreach (string printer in PrinterSettings.InstalledPrinters)
                cmbPrinter.Items.Add(printer);
            // If the POS printer name is not among the installed printers, SelectedIndex stays at
            // -1, and the next line falls back to the first printer.
            cmbPrinter.SelectedItem = GlobalVariables.POSPrinter;
            if (cmbPrinter.SelectedIndex < 0 && cmbPrinter.Items.Count > 0)
                cmbPrinter.SelectedIndex = 0;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                PrintDocument doc = new PrintDocument();
                // The printer is taken from the combo's text, so with no printers installed the
                // name is empty.
                doc.PrinterSettings.PrinterName = cmbPrinter.Text;
                // HasMorePages is never set, so it stays false and exactly one page prints.
                doc.PrintPage += delegate (object s, PrintPageEventArgs pe)
                {
                    // Prints "Test Report", the pharmacy name, and the current time in 12-hour
                    // form with AM or PM.
                    pe.Graphics.DrawString("Test Report" + Environment.NewLine + GlobalVariables.PharmacyName + Environment.NewLine + DateTime.Now.ToString("MM/dd/yyyy hh:mm tt"),
                        new Font("Arial", 10), Brushes.Black, 10, 10);
                };
                // Prints straight to the chosen printer with no dialog. Printer errors fall to the
                // catch, which logs them and reports the message.
                doc.Print();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(Name, "btnPrint_Click", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
    }
}
