/*
 * Holds static helpers that screens call directly: settings encoding, text and number formatting,
 * the user-rights lookup, form and button styling, grid set-up, CSV export, serial-number entry
 * and mail. Theme is the shared state most styling reads; while it is null, colours, images and
 * fonts are left as they are. MaxRowCount and SearchSNo carry a serial-number search between a
 * screen and Search_SNo. MyDataGridViewPrinter keeps the printer that DgvPrinting made. A helper
 * with a try block logs its exception through Errorlog and returns an empty or false result rather
 * than throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using DrateFen.Controls;
using DrateFen.Utils;
using GARLADORCustomControl;
using GlobalData;

namespace DrateFen.BLL
{
    /// <summary>Helpers shared by every screen: settings encoding, data access shortcuts, session state, and the form, button and grid look.</summary>
    public static partial class ClsGeneral
    {
        public static DateTime CurrentDateTime;

        // Session state
        public static CuurentTheme Theme;
        /// <summary>
        /// LastActionDatetime starts at the moment the class is first used. IsLocked and
        /// AutoLockTimeGapInSec are not touched in this class and are set and read by callers.
        /// </summary>
        public static DateTime LastActionDatetime = DateTime.Now;
        public static bool IsLocked;
        public static int AutoLockTimeGapInSec;
        public static string MandatioryCtlName = "";

        // Serial-number search: MaxRowCount is set by the caller, SearchSNo is the number found
        public static int MaxRowCount;
        /// <summary>
        /// Holds the last number Search_SNo accepted, as text. It is cleared to "" at the start of
        /// each check, so a rejected entry leaves it empty.
        /// </summary>
        public static string SearchSNo = "";

        public static Hashtable AllImagesBitmap = new Hashtable();
        /// <summary>
        /// Replaced on each DgvPrinting call, and null until the first one.
        /// </summary>
        public static DataGridViewPrinter MyDataGridViewPrinter;

        // Colours
        public static Color controlBackColor = Color.FromArgb(255, 255, 192);
        /// <summary>
        /// controlBackColor marks the control being edited (setctrlbackcoloronCurrentControl).
        /// controlDefaultColor is put back when the focus moves on (setctrlfocus).
        /// </summary>
        public static Color controlDefaultColor = Color.White;
        public static Color GridSNoColor = Color.FromArgb(144, 238, 144);
        public static Color GridSNoEmptyColor = Color.White;
        public static Color GridActiveBackColor = Color.FromArgb(144, 238, 144);
        public static Color GridInactiveBackColor = Color.Red;
        public static Color GridInactiveForeColor = Color.White;

        /// <summary>Encodes a setting (a connection string, a mail password) for App.config or the database.</summary>
        public static string EncodePassword(string text)
        {
            // Returns the Base64 of the UTF-8 bytes, which DecodePassword reverses. Null is taken
            // as "", which encodes to "".
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text ?? ""));
        }

        public static string DecodePassword(string encoded)
        {
            // Text that is not valid Base64 throws FormatException to the caller. Null or ""
            // decodes to "".
            return Encoding.UTF8.GetString(Convert.FromBase64String(encoded ?? ""));
        }

        public static bool IsNumeric(string text)
        {
            double d;
            // Parses with the current culture's default float rules, so signs, decimals, exponents
            // and group separators all pass. Under en-US, "-1.5", "1e3" and "1,000" all count as
            // numeric.
            return double.TryParse(text, out d);
        }

        /// <summary>The value of a cell as text, or "" when the row or column is not there.</summary>
        public static string GetDataField(DataTable dt, string column, int row)
        {
            // A null table, a row past the end or an unknown column gives "". A DBNull cell also
            // gives "" through ToString.
            if (dt == null || row >= dt.Rows.Count || !dt.Columns.Contains(column))
                return "";
            return dt.Rows[row][column].ToString();
        }

        public static DateTime ServerDate()
        {
            return ClsDate.ServerDateTime();
        }

        public static string GetUniqueKey()
        {
            return DB.GetUniqueKey();
        }

        public static string GenerateUniqueStringId()
        {
            // Returns 32 upper-case hex digits with no hyphens.
            return Guid.NewGuid().ToString("N").ToUpper();
        }

        /// <summary>A 15-digit number from the clock (yyMMddHHmmssfff).</summary>
        public static long GenerateUniqueIntegerID()
        {
            // The fields yy, MM, dd, HH, mm, ss and fff give 2+2+2+2+2+2+3 = 15 digits, which fits
            // in a long. The value rises with the local clock.
            return Convert.ToInt64(DateTime.Now.ToString("yyMMddHHmmssfff"));
        }

        public static string FormatDecimal(string value)
        {
            // The value must parse as a decimal in the current culture, or Convert.ToDecimal
            // throws. "3.456" gives "3.46".
            return Convert.ToDecimal(value).ToString("0.00");
        }

        public static string AddStringToLeft(string value, int length, string pad)
        {
            // Pads with the first character of pad, or with spaces when pad is empty. ("7", 3,
            // "0") gives "007". A value already at least length long comes back unchanged and is
            // never cut.
            return (value ?? "").PadLeft(length, string.IsNullOrEmpty(pad) ? ' ' : pad[0]);
        }

        /// <summary>An 11-digit NDC as 5-4-2 (12345-6789-01); anything else as given.</summary>
        public static string FromatDrugNDC(string ndc)
        {
            // Only exactly 11 characters that parse as a number are split, so "12345678901" gives
            // "12345-6789-01". A dashed or 10-digit NDC comes back as given, and null comes back
            // as null.
            if (ndc == null || ndc.Length != 11 || !IsNumeric(ndc))
                return ndc;
            return ndc.Substring(0, 5) + "-" + ndc.Substring(5, 4) + "-" + ndc.Substring(9, 2);
        }

        /// <summary>A copy of the table with an "SNo" column first, numbered from 1.</summary>
        public static DataTable AutoNumberedTable(DataTable dt)
        {
            // Works on a copy, so the caller's table is untouched. An existing SNo column keeps
            // its place and type and is renumbered; a new one is an int column moved to the front.
            DataTable table = dt.Copy();
            if (!table.Columns.Contains("SNo"))
                table.Columns.Add("SNo", typeof(int)).SetOrdinal(0);
            for (int i = 0; i < table.Rows.Count; i++)
                table.Rows[i]["SNo"] = i + 1;
            return table;
        }

        #region User rights
        /// <summary>
        /// "FullAccess", "ReadOnly" or "" for the logged-in user (GlobalVariables.UserRID) on the
        /// RX_ApplicationModule row whose RecordId is rightId. The ADMIN user has full access.
        /// </summary>
        public static string GetUserRights(string rightId)
        {
            try
            {
                // ADMIN is matched on UserId trimmed and upper-cased. That user gets FullAccess
                // with no database lookup.
                if ((GlobalVariables.UserId ?? "").Trim().ToUpper() == "ADMIN")
                    return FormPermissionType.FullAccess.ToString();
                int userId, appId;
                // A non-numeric user or module id gives "", meaning no access, before any query
                // runs.
                if (!int.TryParse(GlobalVariables.UserRID, out userId) || !int.TryParse(rightId, out appId))
                    return "";
                // Rows of an inactive module are filtered out, so such a module gives "" to
                // everyone except ADMIN.
                DataTable dt = DB.GetData("select u.FullAccess, u.ReadOnly from UserRights u inner join RX_ApplicationModule m on m.RecordId = u.AppId where u.UserId = @UserId and u.AppId = @AppId and m.IsActive = 1",
                    new SqlParameter[] { new SqlParameter("@UserId", userId), new SqlParameter("@AppId", appId) });
                // FullAccess is looked for in every row before ReadOnly is checked. When a user
                // has several rows for one module, full access wins over read-only.
                foreach (DataRow row in dt.Rows)
                {
                    if (IsSet(row["FullAccess"]))
                        return FormPermissionType.FullAccess.ToString();
                }
                foreach (DataRow row in dt.Rows)
                {
                    if (IsSet(row["ReadOnly"]))
                        return FormPermissionType.ReadOnly.ToString();
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("ClsGeneral", "GetUserRights", ex.Message, ex);
            }
            // Reached when no row has either right set, when no row matches, or after a logged
            // exception.
            return "";
        }

        static bool IsSet(object value)
        {
            // NULL counts as not set. 1 counts as set, and so does a true bit, since
            // Convert.ToInt32 turns true into 1.
            return value != DBNull.Value && Convert.ToInt32(value) == 1;
        }
        #endregion

        #region Forms
        public static void FormSetting(Form frm)
        {
            try
            {
                frm.ShowInTaskbar = false;
                // KeyPreview lets the form see key presses before the focused control does.
                frm.KeyPreview = true;
                frm.MaximizeBox = false;
                frm.MinimizeBox = false;
                frm.StartPosition = FormStartPosition.CenterScreen;
                if (Theme != null && Theme.BackGroundColor != Color.Empty)
                    frm.BackColor = Theme.BackGroundColor;
                // Buttons inside panels and group boxes are restyled too, because Buttons walks
                // the whole control tree.
                foreach (Button btn in Buttons(frm))
                    BtnSetting(btn);
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("ClsGeneral", "FormSetting", ex.Message, ex);
            }
        }

        /// <summary>FormSetting plus the program's icon, for the forms of the main window.</summary>
        public static void MDIFormSetting(Form frm)
        {
            try
            {
                FormSetting(frm);
                // The icon is set after FormSetting, so a failure loading it is logged without
                // undoing the styling.
                frm.Icon = Properties.Resources.Pos;
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("ClsGeneral", "MDIFormSetting", ex.Message, ex);
            }
        }

        /// <summary>Shows the form modally over a grey shade of the screen; returns when it closes.</summary>
        public static void BackGroundPopup(Form frm)
        {
            ShowOverShade(frm, Color.Gray, "BackGroundPopup");
        }

        /// <summary>Shows the form modally over a dark shade of the screen; returns when it closes.</summary>
        public static void BackGroundBlackPopup(Form frm)
        {
            ShowOverShade(frm, Color.Black, "BackGroundBlackPopup");
        }

        static void ShowOverShade(Form frm, Color shade, string methodName)
        {
            try
            {
                // A form whose rights check failed has Tag false and has closed itself.
                if (frm == null || frm.IsDisposed || (frm.Tag is bool && !(bool)frm.Tag))
                    return;
                // The shade is a borderless, half-transparent form covering the primary screen.
                // The dialog is shown with the shade as its owner, so it stays above it. The using
                // block disposes the shade once the dialog closes.
                using (Form back = new Form())
                {
                    back.FormBorderStyle = FormBorderStyle.None;
                    back.ShowInTaskbar = false;
                    back.StartPosition = FormStartPosition.Manual;
                    back.Bounds = Screen.PrimaryScreen.Bounds;
                    back.BackColor = shade;
                    back.Opacity = 0.5;
                    back.Show();
                    // A dialog left at WindowsDefaultLocation is centred on the screen. Any start
                    // position the caller chose is kept.
                    if (frm.StartPosition == FormStartPosition.WindowsDefaultLocation)
                        frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog(back);
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("ClsGeneral", methodName, ex.Message, ex);
            }
        }

        /// <summary>
        /// Searches depth-first: each button is returned before the buttons inside its own
        /// children, and containers are searched at every level.
        /// </summary>
        static IEnumerable<Button> Buttons(Control parent)
        {
            foreach (Control ctrl in parent.Controls)
            {
                if (ctrl is Button)
                    yield return (Button)ctrl;
                foreach (Button btn in Buttons(ctrl))
                    yield return btn;
            }
        }
        #endregion

        #region Buttons
        /// <summary>Enables or disables the buttons and gives them the theme's look for that state.</summary>
        public static void EnabledButton(Button[] buttons, bool enabled)
        {
            foreach (Button btn in buttons)
            {
                // Null entries are skipped. With no theme, only Enabled changes and the look stays
                // as it is.
                if (btn == null) continue;
                btn.Enabled = enabled;
                if (Theme == null) continue;
                if (enabled)
                    StyleButton(btn, Theme.ButtonBackGroundImage, Theme.ButtonForeColor, Theme.ButtonFont, Theme.ButtonFontsize);
                else
                    StyleButton(btn, Theme.DisabledButtonBackGroundImage, Theme.DisabledButtonForeColor, Theme.DisabledButtonFont, Theme.DisabledButtonFontsize);
            }
        }

        public static void BtnSetting(Button btn)
        {
            // Restyles one button for the state it is already in.
            EnabledButton(new Button[] { btn }, btn.Enabled);
        }

        public static void SelectedButton(Button btn)
        {
            if (Theme == null || btn == null) return;
            StyleButton(btn, Theme.SelectedButtonBackGroundImage, Theme.SelectedButtonForeColor, Theme.SelectedButtonFont, Theme.SelectedButtonFontsize);
        }

        public static void MouseHoverSelect(Button btn)
        {
            // A disabled button keeps its disabled look on hover.
            if (btn == null || !btn.Enabled) return;
            SelectedButton(btn);
        }

        /// <summary>Hover look for the large sale-screen buttons: colours and image only, their font stays.</summary>
        public static void MouseHoverSelectBig(Button btn)
        {
            if (Theme == null || btn == null || !btn.Enabled) return;
            // Passing an empty font name and size makes StyleButton leave the font alone.
            StyleButton(btn, Theme.SelectedButtonBackGroundImage, Theme.SelectedButtonForeColor, "", "");
        }

        public static void MouseHoverLeaveBig(Button btn)
        {
            if (Theme == null || btn == null) return;
            StyleButton(btn, Theme.ButtonBackGroundImage, Theme.ButtonForeColor, "", "");
        }

        static void StyleButton(Button btn, Image image, Color foreColor, string fontName, string fontSize)
        {
            // A null image, or a colour that is Empty or fully transparent, leaves that part of
            // the look unchanged. A partial theme therefore changes only what it defines.
            if (image != null)
            {
                btn.BackgroundImage = image;
                btn.BackgroundImageLayout = Theme.ButtonImagelayout;
            }
            if (foreColor != Color.Empty && foreColor.A != 0)
                btn.ForeColor = foreColor;
            // A font is applied only when its name is given and its size parses as a number above
            // 0. The button's current style, such as bold or italic, is kept. An empty name or
            // size, as the Big hover methods pass, keeps the font as it is.
            float size;
            // Only a different font: Mono raises FontChanged for an equal one too (EODClosed's btnPrint restyles on FontChanged).
            if (!string.IsNullOrEmpty(fontName) && float.TryParse(fontSize, out size) && size > 0 && !new Font(fontName, size, btn.Font.Style).Equals(btn.Font))
                btn.Font = new Font(fontName, size, btn.Font.Style);
        }
        #endregion

        #region Controls
        public static void setctrlbackcoloronCurrentControl(Control ctrl)
        {
            SetBackColor(ctrl, controlBackColor);
        }

        public static void setctrlbackcoloronControl(Control ctrl)
        {
            SetBackColor(ctrl, controlDefaultColor);
        }

        static void SetBackColor(Control ctrl, Color color)
        {
            // SearchCombo and NumCtrl take the colour on their inner text box. Controls other than
            // text boxes and combo boxes keep their colour.
            if (ctrl is SearchCombo)
                ((SearchCombo)ctrl).TextBox1.BackColor = color;
            else if (ctrl is NumCtrl)
                ((NumCtrl)ctrl).textBox1.BackColor = color;
            else if (ctrl is TextBoxBase || ctrl is ComboBox)
                ctrl.BackColor = color;
        }

        /// <summary>Moves the focus from one control to the next, into the text box of a composite control.</summary>
        public static void setctrlfocus(Control from, Control to)
        {
            try
            {
                if (from != null)
                    setctrlbackcoloronControl(from);
                // For a SearchCombo or NumCtrl, the focus goes to its inner text box, the part
                // that takes typing.
                if (to is SearchCombo)
                    to = ((SearchCombo)to).TextBox1;
                else if (to is NumCtrl)
                    to = ((NumCtrl)to).textBox1;
                to.Focus();
                // The whole text is selected so the next key press replaces it. A null target ends
                // in the catch and is logged.
                if (to is TextBoxBase)
                    ((TextBoxBase)to).SelectAll();
                else
                    to.Select();
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("ClsGeneral", "setctrlfocus", ex.Message, ex);
            }
        }
        #endregion

        #region Grids
        /// <summary>The common grid look with a hidden "Select" check-box column.</summary>
        public static void DgvSetting(DataGridView dgv)
        {
            // The Select column is added and then hidden, but it stays in the grid. Code can still
            // tick it, as MultipleSearchSN0 does, and it remains the only editable column.
            DgvSetting(dgv, true, "", "");
            if (dgv.Columns["Select"] != null)
                dgv.Columns["Select"].Visible = false;
        }

        /// <summary>
        /// The common grid look: read-only, whole-row selection, no row headers, theme colours.
        /// addSelect puts an editable "Select" check-box column first. rightColumns and
        /// centreColumns are comma lists of the columns aligned right (amounts) and centred.
        /// </summary>
        public static void DgvSetting(DataGridView dgv, bool addSelect, string rightColumns, string centreColumns)
        {
            try
            {
                // The column is inserted only when missing, so calling DgvSetting again on the
                // same grid adds no second Select column.
                if (addSelect && dgv.Columns["Select"] == null)
                    dgv.Columns.Insert(0, new DataGridViewCheckBoxColumn { Name = "Select", HeaderText = "", Width = 30 });
                dgv.AllowUserToAddRows = false;
                dgv.AllowUserToDeleteRows = false;
                dgv.AllowUserToResizeRows = false;
                dgv.RowHeadersVisible = false;
                dgv.MultiSelect = false;
                dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgv.BackgroundColor = Color.White;
                dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv.ColumnHeadersDefaultCellStyle.Font = new Font(dgv.Font, FontStyle.Bold);
                AlignColumns(dgv, rightColumns, DataGridViewContentAlignment.MiddleRight);
                AlignColumns(dgv, centreColumns, DataGridViewContentAlignment.MiddleCenter);
                // With a Select column the grid is editable, but every other column is read-only,
                // so only the check box can change. Without it, the whole grid is read-only.
                if (addSelect)
                {
                    dgv.ReadOnly = false;
                    foreach (DataGridViewColumn col in dgv.Columns)
                        col.ReadOnly = col.Name != "Select";
                }
                else
                {
                    dgv.ReadOnly = true;
                }
                if (Theme != null && Theme.HeaderColor != Color.Empty)
                {
                    // Header visual styles are turned off because WinForms ignores a custom header
                    // back colour while they are on.
                    dgv.EnableHeadersVisualStyles = false;
                    dgv.ColumnHeadersDefaultCellStyle.BackColor = Theme.HeaderColor;
                }
                ThemeRows(dgv);
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("ClsGeneral", "DgvSetting", ex.Message, ex);
            }
        }

        /// <summary>The result grid of a SearchCombo: white titles on the header colour it set, theme row colours.</summary>
        public static void DgvSearchComboSetting(DataGridView dgv, string ctrlType)
        {
            try
            {
                // Visual styles are off for the same reason: the white titles and the header
                // colour set by the SearchCombo only show that way.
                dgv.EnableHeadersVisualStyles = false;
                dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
                ThemeRows(dgv);
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("ClsGeneral", "DgvSearchComboSetting", ex.Message, ex);
            }
        }

        static void AlignColumns(DataGridView dgv, string columns, DataGridViewContentAlignment alignment)
        {
            // Names are trimmed, and empty or unknown names are skipped. "Amount, Total," aligns
            // Amount and Total.
            foreach (string name in (columns ?? "").Split(','))
            {
                if (name.Trim() != "" && dgv.Columns[name.Trim()] != null)
                    dgv.Columns[name.Trim()].DefaultCellStyle.Alignment = alignment;
            }
        }

        static void ThemeRows(DataGridView dgv)
        {
            // Each colour applies only when the theme sets it; an Empty colour leaves the grid's
            // own.
            if (Theme == null) return;
            if (Theme.GridRowColor != Color.Empty)
                dgv.RowsDefaultCellStyle.BackColor = Theme.GridRowColor;
            if (Theme.GridAltRowColor != Color.Empty)
                dgv.AlternatingRowsDefaultCellStyle.BackColor = Theme.GridAltRowColor;
            if (Theme.GridSelRowColor != Color.Empty)
                dgv.DefaultCellStyle.SelectionBackColor = Theme.GridSelRowColor;
        }

        /// <summary>Replaces the commas in a column's cells with spaces.</summary>
        public static void RemoveCommainString(DataGridView dgv, string column)
        {
            try
            {
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    // Null and DBNull cells are left as they are. An unknown column name throws
                    // and is logged.
                    if (row.Cells[column].Value != null && row.Cells[column].Value != DBNull.Value)
                        row.Cells[column].Value = row.Cells[column].Value.ToString().Replace(",", " ");
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("ClsGeneral", "RemoveCommainString", ex.Message, ex);
            }
        }

        /// <summary>The valueColumn values of the rows whose checkColumn is ticked, as a comma list ("" when none).</summary>
        public static string GetCheckedDetail(DataGridView dgv, string checkColumn, string valueColumn)
        {
            List<string> values = new List<string>();
            try
            {
                // Names as .NET's grid compares them, whatever their case (Mono's grid minds case).
                DataGridViewColumn checkCol = dgv.Columns[checkColumn] ?? dgv.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => string.Equals(c.Name, checkColumn, StringComparison.OrdinalIgnoreCase));
                DataGridViewColumn valueCol = dgv.Columns[valueColumn] ?? dgv.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => string.Equals(c.Name, valueColumn, StringComparison.OrdinalIgnoreCase));
                // No check column gives "". A missing value column throws at the first ticked row,
                // before anything is added, so the result through the catch is also "".
                if (checkCol == null) return "";
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    object check = row.Cells[checkCol.Index].Value;
                    // A ticked row adds its value as text: rows with values 5 and 9 ticked give
                    // "5,9". Null and DBNull checks count as unticked.
                    if (check != null && check != DBNull.Value && Convert.ToBoolean(check))
                        values.Add(Convert.ToString(row.Cells[valueCol.Index].Value));
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("ClsGeneral", "GetCheckedDetail", ex.Message, ex);
            }
            return string.Join(",", values);
        }

        /// <summary>Sets up MyDataGridViewPrinter to print the grid on the document's pages.</summary>
        public static void DgvPrinting(DataGridView dgv, PrintDocument printDocument, string title, string fromDate, string toDate)
        {
            try
            {
                // Only DocumentName is set on printDocument here. The printer built from the grid,
                // title and date range is kept in MyDataGridViewPrinter.
                printDocument.DocumentName = title;
                MyDataGridViewPrinter = new DataGridViewPrinter(dgv, title, fromDate, toDate);
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("ClsGeneral", "DgvPrinting", ex.Message, ex);
            }
        }

        /// <summary>
        /// Writes the grid's visible columns to a CSV file that Excel opens, in the Reports folder
        /// beside the program, and tells the user where it is.
        /// </summary>
        public static bool ExportReport(DataGridView dgv, string reportName, ProgressBar progressBar)
        {
            try
            {
                List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
                foreach (DataGridViewColumn col in dgv.Columns)
                {
                    // Hidden columns and check-box, button and image columns are left out. The
                    // rest are written in the order they appear on screen (DisplayIndex), not
                    // their order in Columns.
                    if (col.Visible && !(col is DataGridViewCheckBoxColumn) && !(col is DataGridViewButtonColumn) && !(col is DataGridViewImageColumn))
                        columns.Add(col);
                }
                columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));

                string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports");
                Directory.CreateDirectory(folder);
                // The time stamp gives each export made in a different second its own file.
                // "Sales" becomes Sales_ followed by yyyyMMdd_HHmmss and then .csv.
                string path = Path.Combine(folder, reportName + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv");

                if (progressBar != null)
                {
                    progressBar.Minimum = 0;
                    // Maximum is at least 1, so the bar has a range even for an empty grid. Value
                    // is capped at Maximum below.
                    progressBar.Maximum = Math.Max(dgv.Rows.Count, 1);
                    progressBar.Value = 0;
                }
                StringBuilder csv = new StringBuilder();
                // A column with no header text is headed by its Name.
                csv.AppendLine(string.Join(",", columns.ConvertAll(c => CsvField(c.HeaderText == "" ? c.Name : c.HeaderText))));
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    if (row.IsNewRow) continue;
                    // FormattedValue writes each cell as the grid shows it, formats included, not
                    // the raw value.
                    csv.AppendLine(string.Join(",", columns.ConvertAll(c => CsvField(Convert.ToString(row.Cells[c.Index].FormattedValue)))));
                    if (progressBar != null)
                        progressBar.Value = Math.Min(row.Index + 1, progressBar.Maximum);
                }
                // The UTF-8 byte-order mark lets Excel read non-ASCII text correctly.
                File.WriteAllText(path, csv.ToString(), new UTF8Encoding(true));
                // Not through Validation.MsgBox, which upper-cases the path.
                MessageBox.Show("Report saved to " + path, GlobalVariables.PharmacyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("ClsGeneral", "ExportReport", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
                return false;
            }
            finally
            {
                // Runs on success and failure alike, so the bar is back at 0 when the method
                // returns.
                if (progressBar != null)
                    progressBar.Value = 0;
            }
        }

        static string CsvField(string text)
        {
            text = text ?? "";
            // A field holding a comma, quote or line break is wrapped in quotes, with inner quotes
            // doubled: a"b,c becomes "a""b,c".
            if (text.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
                return "\"" + text.Replace("\"", "\"\"") + "\"";
            return text;
        }
        #endregion

        #region Serial-number search
        /// <summary>Checks the typed serial number against 1..MaxRowCount and keeps it in SearchSNo.</summary>
        public static bool Search_SNo(TextBox txt)
        {
            int sno;
            // Cleared first, so after a rejected entry SearchSNo is "". With MaxRowCount 0, every
            // number is rejected.
            SearchSNo = "";
            if (int.TryParse(txt.Text.Trim(), out sno) && sno >= 1 && sno <= MaxRowCount)
            {
                SearchSNo = sno.ToString();
                return true;
            }
            Validation.v.MsgBox("Invalid S.No. Enter a number from 1 to " + MaxRowCount + ".");
            return false;
        }

        /// <summary>Checks a comma list of serial numbers ("1,3,") against 1..MaxRowCount.</summary>
        public static bool MultipleSearchSN0_1(TextBox txt)
        {
            // Only validates: nothing is ticked and the numbers are not kept.
            return SerialNumbers(txt.Text, MaxRowCount) != null;
        }

        /// <summary>Checks a comma list of serial numbers against the grid's rows and ticks exactly those rows' "Select".</summary>
        public static bool MultipleSearchSN0(TextBox txt, DataGridView dgv)
        {
            List<int> numbers = SerialNumbers(txt.Text, dgv.Rows.Count);
            if (numbers == null) return false;
            // EndEdit commits any edit in progress first, so that edit does not overwrite the
            // ticks set below. Every row is set, so rows not listed are unticked. The grid must
            // have a Select column.
            dgv.EndEdit();
            foreach (DataGridViewRow row in dgv.Rows)
                row.Cells["Select"].Value = numbers.Contains(row.Index + 1);
            return true;
        }

        static List<int> SerialNumbers(string text, int max)
        {
            List<int> numbers = new List<int>();
            // The trailing comma is dropped first, so "1,3," gives 1 and 3. Empty text leaves one
            // empty part and fails. Duplicates are kept, and the first bad part stops the check
            // with a message.
            foreach (string part in text.Trim().TrimEnd(',').Split(','))
            {
                int sno;
                if (!int.TryParse(part.Trim(), out sno) || sno < 1 || sno > max)
                {
                    Validation.v.MsgBox("Invalid S.No. '" + part.Trim() + "'. Enter numbers from 1 to " + max + ", separated by commas.");
                    return null;
                }
                numbers.Add(sno);
            }
            return numbers;
        }
        #endregion

        #region Mail
        /// <summary>Sends a mail through the SMTP server; addresses may be comma lists, empty attachment names are skipped.</summary>
        public static bool SendMyMail(string to, string from, string subject, string bcc, string cc, string body, bool isHtml,
            string password, string smtpServer, string port, string enableSsl, string[] attachments)
        {
            try
            {
                using (MailMessage mail = new MailMessage())
                {
                    // from is both the sender and the SMTP user name.
                    mail.From = new MailAddress(from);
                    AddAddresses(mail.To, to);
                    AddAddresses(mail.CC, cc);
                    AddAddresses(mail.Bcc, bcc);
                    mail.Subject = subject;
                    mail.Body = body;
                    mail.IsBodyHtml = isHtml;
                    // Mail lines may not pass 998 characters (a receipt's HTML is one line): such a body goes base64.
                    if (body != null && body.Split('\n').Any(line => line.Length > 998))
                        mail.BodyEncoding = Encoding.UTF8;
                    if (attachments != null)
                    {
                        foreach (string file in attachments)
                        {
                            // Entries that are null, empty or only spaces are skipped. A named
                            // file that cannot be opened throws, and the mail is not sent.
                            if (!string.IsNullOrEmpty(file) && file.Trim() != "")
                                mail.Attachments.Add(new Attachment(file));
                        }
                    }
                    int portNo;
                    // A port that does not parse falls back to 25.
                    using (SmtpClient smtp = new SmtpClient(smtpServer, int.TryParse(port, out portNo) ? portNo : 25))
                    {
                        // SSL is on for "1", or for "true" in any case and with any surrounding
                        // spaces. Anything else, null included, leaves it off.
                        smtp.EnableSsl = enableSsl == "1" || (enableSsl ?? "").Trim().ToLower() == "true";
                        smtp.Credentials = new NetworkCredential(from, password);
                        smtp.Send(mail);
                    }
                }
                // True only once Send returns. Any failure, from a bad address to the server, is
                // logged and gives false.
                return true;
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("ClsGeneral", "SendMyMail", ex.Message, ex);
                return false;
            }
        }

        static void AddAddresses(MailAddressCollection collection, string addresses)
        {
            // Commas and semicolons both separate addresses. Blanks are skipped, so null or ""
            // adds none. A malformed address throws to SendMyMail's catch.
            foreach (string address in (addresses ?? "").Split(',', ';'))
            {
                if (address.Trim() != "")
                    collection.Add(address.Trim());
            }
        }
        #endregion
    }
}
