/*
 * Reuses the PatientPayment screen and puts an account combo in place of the name label. On load,
 * the combo is filled with active billing rows for active charge-account patients, headed by a
 * placeholder row whose RecordID is 0. Each selection copies the row into the inherited BillingID,
 * PatientID, PName and PBalance fields and shows the balance. After a save, the amount and remark
 * are cleared and the selection is re-run, which refreshes the balance.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DrateFen.BLL;

namespace DrateFen
{
    /// <summary>
    /// "Charge Acc Payment" (MDIPOS): picks a charge-account holder and takes a payment on the account, by cash,
    /// cheque or card (the card through POS_Payment's charge-account mode, with the devices MDIPOS passes in).
    /// </summary>
    public class ChargeAccPayment : PatientPayment
    {
        private ComboBox cmbAccount;

        public ChargeAccPayment()
        {
            type = "patientPayment";
            cmbAccount = new ComboBox { Name = "cmbAccount", Location = new Point(12, 10), Size = new Size(360, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            lblName.Visible = false;
            Controls.Add(cmbAccount);
            Text = "Charge Account Payment";
            Load += new EventHandler(ChargeAccPayment_Load);
            cmbAccount.SelectedIndexChanged += new EventHandler(cmbAccount_SelectedIndexChanged);
        }

        private void ChargeAccPayment_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = DB.GetData("select b.RecordID, b.PatientID, p.PName from rx_billing b inner join rx_patient p on p.RecordID = b.PatientID "
                    + "where b.Status = 1 and p.Status = 1 and p.ChargeAccount = 1 order by p.PName");
                // The placeholder row leaves PatientID as DBNull, so selecting it sets PatientID
                // to "" and BillingID to "0".
                DataRow dr = dt.NewRow();
                dr["RecordID"] = 0;
                dr["PName"] = "Select Account";
                dt.Rows.InsertAt(dr, 0);
                cmbAccount.DisplayMember = "PName";
                cmbAccount.ValueMember = "RecordID";
                // The SelectedIndexChanged handler is attached in the constructor, so setting
                // DataSource and SelectedIndex here already runs it and shows "Balance : 0" for
                // the placeholder.
                cmbAccount.DataSource = dt;
                cmbAccount.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(this.Name, "ChargeAccPayment_Load", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        private void cmbAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView row = cmbAccount.SelectedItem as DataRowView;
            // The handler can fire while the combo has no current item, and it returns without
            // changes then.
            if (row == null) return;
            BillingID = row["RecordID"].ToString();
            PatientID = row["PatientID"].ToString();
            PName = row["PName"].ToString();
            // The placeholder skips the query. Otherwise the due amount is the sum of debits minus
            // credits over active transactions, rounded to two places. For example, debits of 150
            // and credits of 40 give 110.00. The outer isnull makes an account with no
            // transactions return one row of 0, so Rows[0] exists.
            PBalance = BillingID == "0" ? "0" : DB.GetData("select convert(decimal(18,2), isnull(sum(isnull(AmtDebited, 0) - isnull(AmtCredited, 0)), 0)) as Due "
                + "from RX_ChargeAccTransaction where Status = 1 and BillingID = @BillingID", new[] { new System.Data.SqlClient.SqlParameter("@BillingID", Convert.ToInt32(BillingID)) }).Rows[0]["Due"].ToString();
            lblBalance.Text = "Balance : " + PBalance;
        }

        /// <summary>The screen stays open for the next payment.</summary>
        protected override void Saved()
        {
            Validation.v.MsgBox("Payment Saved Successfully..!!");
            txtAmount.Text = "";
            txtRemark.Text = "";
            // Re-running the selection handler reads the balance again, so it includes the payment
            // just saved.
            cmbAccount_SelectedIndexChanged(cmbAccount, EventArgs.Empty);
        }
    }
}
