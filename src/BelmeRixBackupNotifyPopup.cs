/*
 * Shows a fixed-size dialog that reminds the cashier to close an earlier day's batch. The
 * constructor builds the controls in code.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrateFen
{
    /// <summary>Tells the cashier that the daily batch opened on DailyBatchOpenDate, an earlier day, is still open.</summary>
    public class BelmeRixBackupNotifyPopup : Form
    {
        /// <summary>
        /// Set this before the form is shown. The Load handler reads it once to build the message,
        /// so later changes do not appear.
        /// </summary>
        public string DailyBatchOpenDate = "";
        Label lblMessage;
        Button btnOk;

        public BelmeRixBackupNotifyPopup()
        {
            lblMessage = new Label { Name = "lblMessage", Location = new Point(12, 12), Size = new Size(380, 80), Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold) };
            btnOk = new Button { Name = "btnOk", Text = "&OK", Location = new Point(160, 100), Size = new Size(80, 30) };
            btnOk.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { lblMessage, btnOk });
            // The OK button is both the accept and the cancel button, so Enter and Esc also close
            // the dialog.
            AcceptButton = btnOk;
            CancelButton = btnOk;
            ClientSize = new Size(404, 142);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "BelmeRixBackupNotifyPopup";
            Text = "Daily Batch";
            Load += delegate
            {
                lblMessage.Text = "The daily batch opened on" + DailyBatchOpenDate + " is still open.\r\n\r\nPlease close the batch (EOD) of that day.";
            };
        }
    }
}
