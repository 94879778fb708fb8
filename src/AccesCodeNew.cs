/*
 * Implements a lock screen. On load it marks the application as locked, then takes an access code
 * from an on-screen keypad or the keyboard and looks it up in the RX_User table. The digit, Back
 * and CLR handlers edit the code box through the shared txt field, which each of them points at
 * txtAccessCode on first use. OK and Enter both go through setcode: on a match it stores the
 * user's identity in global variables, clears ClsGeneral.IsLocked and closes the form. Exit ends
 * the whole application instead.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DrateFen.BLL;
using static DrateFen.Validation;
using GlobalData;



namespace DrateFen
{
    public partial class AccesCodeNew : Form
    {
        DataTable dtPharmacyInfo = new DataTable();
        public string CategoryName;
        public string DailyBatchOpenDate = "";
        public string CategoryID = string.Empty;
        public int OkPressed = 0;
        public int flag = 0;
        public decimal CurrentAmount = 0;
        public int Quentity = 0;
        public int lockselectedindex = 0;

        public string FormMode;
        public decimal DiscountAmount;
        public string DiscountType;

        /// <summary>
        /// Box the keypad handlers edit. It starts null and is set to txtAccessCode by the first
        /// digit, Back or CLR click; SetData assumes it is already set.
        /// </summary>
        private TextBox txt;

        public AccesCodeNew()
        {

            try
            {

                // Tag is set to true just before it is tested, so the else branch runs and
                // InitializeComponent builds the controls.
                this.Tag = true;
                if (!Convert.ToBoolean(Tag)) { this.Close(); }
                else
                {

                    InitializeComponent();

                }
            }
            catch (Exception Ex)
            {
                v.MsgBox(Ex.Message);
                Errorlog.WriteError("AccesCodeNew", "AccesCodeNew", Ex.Message, Ex);
            }
        }


        /// <summary>
        /// All ten digit buttons share this handler and insert their own Text. A key whose text
        /// contains a dot is inserted only when the box has no dot yet; any other key goes straight
        /// to SetData.
        /// </summary>
        private void btn1_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (this.txt == null)
                {
                    this.txt = this.txtAccessCode;
                }
                if (((Button)sender).Text.Trim().Contains("."))
                {
                    if (!txt.Text.Trim().Contains("."))
                    {
                        SetData(((Button)sender).Text);
                    }
                }
                else
                {
                    SetData(((Button)sender).Text);
                }

            }
            catch (Exception Ex)
            {
                v.MsgBox(Ex.Message);
                Errorlog.WriteError("AccesCodeNew", "btn1_Click_1", Ex.Message, Ex);
            }
        }
        /// <summary>
        /// Replaces the current selection with input at the caret, then puts the caret after the
        /// inserted text. For example, with "12" and the caret at 1, pressing 5 gives "152" with
        /// the caret at 2.
        /// </summary>
        private void SetData(string input)
        {
            try
            {
                int strt = Convert.ToInt32(txt.SelectionStart);
                txt.Text = txt.Text.Remove(strt, txt.SelectedText.Length);
                // This branch runs only for a box named txtQty. It turns a lone "0" into empty,
                // drops dots from the input and stops once the length exceeds MaxLength.
                if (txt.Name == "txtQty")
                {
                    if (txt.Text.Trim() == "0") txt.Text = "";
                    input = input.Replace(".", "");
                    if (txt.Text.Length > txt.MaxLength) return;

                }


                // If removing the selection emptied the box while the caret was past 0, the caret
                // is moved to 0 so Insert does not throw ArgumentOutOfRangeException.
                if (txt.Text.Trim() == "" && strt > 0)
                    strt = 0;

                txt.Text = txt.Text.Insert(strt, input.ToString());
                txt.Focus();
                txt.Select(strt + input.Length, 0);
            }
            catch (Exception Ex)
            {
                v.MsgBox(Ex.Message);
                Errorlog.WriteError("AccesCodeNew", "SetData", Ex.Message, Ex);
            }
        }

        private void btnClear_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (this.txt == null)
                {
                    this.txt = this.txtAccessCode;
                }
                txt.Clear();
                txt.Focus();
                if (this.txt.Text.Length > 0)
                {
                    this.txt.Select((txt.Text.Length), 0);
                }
            }
            catch (Exception Ex)
            {
                v.MsgBox(Ex.Message);
                Errorlog.WriteError("AccesCodeNew", "btnClear_Click_1", Ex.Message, Ex);
            }
        }

        /// <summary>
        /// Deletes the character before the caret, ignoring any selection. With "123" and the caret
        /// at 3, strt is 2 and the result is "12", caret 2. With the caret at 0, strt is clamped to
        /// 0, so the first character is removed: "123" becomes "23".
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.txt == null)
                {
                    this.txt = this.txtAccessCode;
                }
                if (txt.Text.Length > 0)
                {
                    int strt = txt.SelectionStart - 1;
                    if (strt < 0) strt = 0;
                    txt.Text = txt.Text.Remove(strt, 1);
                    if (txt.Text == "" && strt > 0)
                        strt = 0;
                    txt.Focus();
                    txt.Select(strt, 0);
                }
                else
                    txt.Focus();
            }
            catch (Exception Ex)
            {
                v.MsgBox(Ex.Message);
                Errorlog.WriteError("AccesCodeNew", "btnBack_Click", Ex.Message, Ex);
            }
        }


        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Single entry point for the OK button and the Enter key. Only a code that CheckAccesCode
        /// accepts clears the lock flag and closes the form; otherwise focus goes back to the code
        /// box so the user can try again.
        /// </summary>
        private void setcode()
        {
            if (!CheckAccesCode())
                txtAccessCode.Focus();
            else
            {
                ClsGeneral.IsLocked = false;
                this.Close();
            }
        }


        private void btnok_Click(object sender, EventArgs e)
        {
            setcode();
        }

        private void setCurrentDate()
        {
            // Copies the server's time into both DB.CurrentDateTime and ClsGeneral.CurrentDateTime
            // so that both hold the same value.
            DB.CurrentDateTime = ClsDate.ServerDateTime();
            ClsGeneral.CurrentDateTime = DB.CurrentDateTime;
        }

        private void AccesCodeNew_Load(object sender, EventArgs e)
        {
            // The lock flag is raised on load and is lowered only by a successful setcode.
            ClsGeneral.IsLocked = true;
            this.Icon = Properties.Resources.Pos;
            GlobalVariables.PharmacyName = GlobalVariables.PharmacyName == null ? "BelmeRix" : GlobalVariables.PharmacyName.ToString();

            // The Enter handler is attached here rather than in InitializeComponent.
            txtAccessCode.KeyDown += new KeyEventHandler(txtAccessCode_KeyDown);
            txtAccessCode.Focus();
            txtAccessCode.Select();
        }
        /// <summary>
        /// Sends the trimmed code as a parameter and reads at most one matching user. RecordID
        /// fills both UserRID and RPH_RecordID. An empty code or no matching row shows "Invalid
        /// Access Code" and returns false. A query error shows the message and also returns false,
        /// so the form stays open.
        /// </summary>
        private bool CheckAccesCode()
        {
            DataTable dtAccess = null;
            try
            {
                if (txtAccessCode.Text.Trim() != "")
                {
                    try
                    {
                        SqlParameter[] param = new SqlParameter[] { new SqlParameter("@AccessCode", txtAccessCode.Text.Trim()) };
                        dtAccess = DB.GetData("Select top 1 RecordID,Userid,Rph_Initials from RX_User where accesscode = @AccessCode", param);

                        if (dtAccess != null && dtAccess.Rows.Count > 0)
                        {
                            GlobalData.GlobalVariables.UserRID = dtAccess.Rows[0]["RecordID"].ToString();
                            GlobalData.GlobalVariables.RPH_RecordID = GlobalData.GlobalVariables.UserRID;
                            GlobalData.GlobalVariables.UserId = dtAccess.Rows[0]["Userid"].ToString();
                            GlobalData.GlobalVariables.Rph = dtAccess.Rows[0]["Rph_Initials"].ToString();
                            return true;
                        }
                        else
                        {
                            Validation.v.MsgBox("Invalid Access Code..!!");
                            return false;
                        }
                    }
                    catch (Exception Ex)
                    {
                        Validation.v.MsgBox("Error..!!" + Environment.NewLine + Environment.NewLine + Ex.Message);
                        return false;
                    }

                }
                else
                {
                    Validation.v.MsgBox("Invalid Access Code..!!");
                    return false;
                }
            }
            catch (Exception Ex)
            {
                Validation.v.MsgBox("Error..!!" + Environment.NewLine + Environment.NewLine + Ex.Message);
                return false;
            }

        }
        /// <summary>
        /// Ends the whole application rather than closing only this form, so the caller is never
        /// returned to while still locked.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void ____btnok_Click(object sender, EventArgs e)
        {
            setcode();

        }

        private void txtAccessCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                setcode();
            }
        }


    }
}
