/*
 * The caller sets MaxRowCount before showing the dialog. OK hands that bound to ClsGeneral, whose
 * Search_SNo checks the text box and leaves its result in ClsGeneral.SearchSNo. That result is
 * copied into SNo only on success, when DialogResult becomes OK. A failed check keeps the dialog
 * open with the text selected for retyping.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrateFen.BLL;

namespace DrateFen
{
    /// <summary>
    /// Asks for a grid row's serial number. On OK with a number from 1 to MaxRowCount, Flag is
    /// "1" and SNo holds the number; otherwise Flag stays "0".
    /// </summary>
    public class SearchPopUp : Form
    {
        public int MaxRowCount;
        public string Flag = "0";
        public string SNo = "";

        Label lblSNo;
        TextBox txtSNo;
        Button btnOk;
        Button btnCancel;
        NumericTextBox objNumericTextBox = new NumericTextBox();

        public SearchPopUp()
        {
            InitializeComponent();
        }

        void InitializeComponent()
        {
            lblSNo = new Label();
            txtSNo = new TextBox();
            btnOk = new Button();
            btnCancel = new Button();
            SuspendLayout();
            lblSNo.AutoSize = true;
            lblSNo.Location = new Point(15, 18);
            lblSNo.Name = "lblSNo";
            lblSNo.Text = "S.No :";
            txtSNo.BorderStyle = BorderStyle.FixedSingle;
            txtSNo.Location = new Point(70, 15);
            txtSNo.MaxLength = 9;
            txtSNo.Name = "txtSNo";
            txtSNo.Size = new Size(120, 20);
            txtSNo.TabIndex = 0;
            txtSNo.KeyPress += new KeyPressEventHandler(objNumericTextBox.OnKeyPress);
            btnOk.Location = new Point(30, 50);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 25);
            btnOk.TabIndex = 1;
            btnOk.Text = "&OK";
            btnOk.Click += new EventHandler(btnOk_Click);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(115, 50);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 25);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "&Cancel";
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(215, 90);
            Controls.Add(lblSNo);
            Controls.Add(txtSNo);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "SearchPopUp";
            Text = "Find S.No";
            ResumeLayout(false);
            PerformLayout();
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The bound goes through the shared static ClsGeneral.MaxRowCount, so it is set
                // again on every click, just before Search_SNo reads it.
                ClsGeneral.MaxRowCount = MaxRowCount;
                if (ClsGeneral.Search_SNo(txtSNo))
                {
                    SNo = ClsGeneral.SearchSNo;
                    Flag = "1";
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    txtSNo.Focus();
                    txtSNo.SelectAll();
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("SearchPopUp", "btnOk_Click", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
    }
}
