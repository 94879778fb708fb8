/*
 * Provides a base form for simple reports: two date pickers, a Generate button and a grid that
 * shows the rows of Query. A subclass sets Query in its own constructor, which runs after this one
 * and before Load. Load and Generate both run the same handler, so the grid is filled as the form
 * opens. Each run binds the result of DB.GetData with the chosen days as @From and @To.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DrateFen.BLL;

namespace DrateFen.POS.POSReports
{
    /// <summary>
    /// The plain date-range list the missing Reports-menu forms share: From/To, Generate, and the rows of the
    /// report's query (days From..To as @From/@To) in a grid.
    /// </summary>
    public class DateRangeReport : Form
    {
        protected DateTimePicker dtpFrom, dtpTo;
        protected Button btnGenerate;
        protected DataGridView dgvList;
        protected string Query = "";

        public DateRangeReport(string name, string title)
        {
            // Tag is set to true here with no rights check.
            Tag = true;
            Name = name;
            Label lblTitle = new Label { Text = title, Location = new Point(12, 10), AutoSize = true, Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold) };
            Label lblFrom = new Label { Text = "From :", Location = new Point(12, 47), AutoSize = true };
            dtpFrom = new DateTimePicker { Name = "dtpFrom", Format = DateTimePickerFormat.Short, Location = new Point(60, 43), Size = new Size(110, 20) };
            Label lblTo = new Label { Text = "To :", Location = new Point(185, 47), AutoSize = true };
            dtpTo = new DateTimePicker { Name = "dtpTo", Format = DateTimePickerFormat.Short, Location = new Point(220, 43), Size = new Size(110, 20) };
            btnGenerate = new Button { Name = "btnGenerate", Text = "&Generate", Location = new Point(345, 40), Size = new Size(90, 27) };
            dgvList = new DataGridView { Name = "dgvList", Location = new Point(12, 80), Size = new Size(760, 400), ReadOnly = true, AllowUserToAddRows = false };
            btnGenerate.Click += new EventHandler(btnGenerate_Click);
            Controls.AddRange(new Control[] { lblTitle, lblFrom, dtpFrom, lblTo, dtpTo, btnGenerate, dgvList });
            ClientSize = new Size(784, 492);
            // The pickers default to the current date, so the first load shows today's rows.
            Load += new EventHandler(btnGenerate_Click);
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                // @To is midnight after the To day, and queries compare with "< @To", so the whole
                // To day is included. A From and To on the same day gives a 24-hour window; a From
                // later than To gives no rows.
                dgvList.DataSource = DB.GetData(Query, new[] { new SqlParameter("@From", dtpFrom.Value.Date), new SqlParameter("@To", dtpTo.Value.Date.AddDays(1)) });
                ClsGeneral.DgvSetting(dgvList, false, "", "");
            }
            catch (Exception ex)
            {
                Errorlog.WriteError(Name, "btnGenerate_Click", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }
    }
}
