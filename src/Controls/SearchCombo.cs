/*
 * Turns text typed into TextBox1 into a SQL condition, runs it and lists the matches in a separate
 * DataGridView given through SetCtr, where the user picks a row with the arrows and Enter or with
 * a click. A pick puts the row's ValueMember cell in Tag, which GetID reads back, and its
 * DisplayMember cell in the text. Each change to two or more characters runs findtxt. findtxt
 * calls setquery to choose Query and OrderBy by CtrlType and build the condition in asd, then runs
 * it and binds the result. gridsetting then hides and styles columns and reattaches the grid's
 * handlers. FillCombo instead loads the whole QueryName result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Xml;
using System.Data.SqlClient;
using DrateFen.BLL;
using System.Configuration;
using System.Threading;
using GlobalData;

namespace DrateFen.Controls
{
    public partial class SearchCombo : UserControl
    {
        /// <summary>
        /// Stored and returned by ServerName, DatabaseName, UserId and Password.
        /// LoadDatatableFromDatabase builds its connection from the "DSN" connection string, not
        /// from these fields.
        /// </summary>
        private string Server_Name = "", Database_Name = "", uid = "", pwd = "";
        /// <summary>
        /// Statement set through QueryName. LoadDataTable runs it as it stands when FillCombo is
        /// called and no XML path is in force.
        /// </summary>
        private string SqlQuery_pub = "";
        /// <summary>
        /// Backing value of XmlFilePath. Its setter also sets XMLUsed, which decides whether
        /// LoadDataTable looks at this path or at QueryName.
        /// </summary>
        private string XML_File_Path = "";
        private string XML_Field_Display = "";
        /// <summary>
        /// Values chosen through ThreadPriority and kept in Thread_Priority; the numbers belong to
        /// this enum alone.
        /// </summary>
        public enum ThreadingPriority
        {
            Highest = 0,
            Normal = 1,
            Lowest = 2,
            BelowNormal = 3,
            AboveNormal = 4
        }
        /// <summary>
        /// 1 when XmlFilePath was last set to a non-blank path, 0 otherwise; LoadDataTable branches
        /// on it.
        /// </summary>
        byte XMLUsed = 0;
        /// <summary>
        /// When non-empty, a pick by click or Enter runs this statement once through
        /// getadditionaldata, after every "$tag$" in it is replaced by the picked Tag. The result
        /// replaces the grid's contents.
        /// </summary>
        public string Additinalquery = "";
        private XmlDocument doc = new XmlDocument();
        /// <summary>
        /// Backing field of ctrl. gridsetting detaches and reattaches the grid handlers on whatever
        /// grid this holds at that moment, so a grid swapped in through SetCtr gets them on its
        /// next load.
        /// </summary>
        private System.Windows.Forms.DataGridView withEventsField_ctrl = new System.Windows.Forms.DataGridView();

        /// <summary>
        /// Raised around each programmatic write to TextBox1.Text so that TextBox1_TextChanged
        /// returns at once. Without it, a pick would start a new search that rebinds the grid and
        /// may clear the Tag just set.
        /// </summary>
        public bool locktextchange = false;
        private int _x;
        public int x
        {
            get { return _x; }
            set
            {
                _x = value;
            }
        }
        private int _y;
        public int y
        {
            get { return _y; }
            set
            {
                _y = value;
            }
        }
        /// <summary>
        /// FillCombo loads only while this is zero or below.
        /// </summary>
        int Allowthread = 0;
        /// <summary>
        /// 1 normally and 3 while the mouse hovers over the grid. TextBox1_LostFocus leaves the
        /// grid visible when it is 3, so focus leaving the text box for a click on the grid does
        /// not hide the grid before the click lands. A click and each text change reset it to 1.
        /// </summary>
        public byte indication = 1;
        /// <summary>
        /// Condition built by setquery for the current text. findtxt may wrap it with Filter, then
        /// runs it and clears it after each query.
        /// </summary>
        string asd = "";
        ThreadingPriority Thread_Priority = ThreadingPriority.Normal;
        /// <summary>
        /// With the default 10, this cap and the fixed more-than-10 threshold in
        /// TextBox1_TextChanged agree. Set to 5, an 8-row result still shows all 8 rows, because
        /// the cap only applies above 10 rows.
        /// </summary>
        private int _TotalRowAllowed = 10;
        private bool _LoadProfileData = false;
        private string _DisplayMember = "";
        private string _ValueMember = "";
        /// <summary>
        /// Selects the search builder in setquery, the hidden columns in gridsetting and the red
        /// marking in InActiveSetting. Every comparison trims it and ignores case.
        /// </summary>
        private string _ctrltype = "";
        /// <summary>
        /// One column name or a comma-separated list; gridsetting hides each named column the grid
        /// has and skips names it lacks.
        /// </summary>
        private string _HidenMember = "";
        /// <summary>
        /// Comma-separated column names searched by GetDynamicQuery, the builder used when CtrlType
        /// matches no case in setquery. The "oneclickitem" case overwrites it with
        /// "ItemName,Barcode".
        /// </summary>
        private string _SearchingMember = "";
        /// <summary>
        /// Aborted by KillThread when it holds a thread.
        /// </summary>
        private Thread thread_FillLoadRx;
        /// <summary>
        /// Created on demand by LoadDatatableFromDatabase and set back to null at the end of each
        /// call.
        /// </summary>
        private SqlConnection conn = null;
        /// <summary>
        /// Position counter in the comma-splitting builders, reset to 1 at their start. Once past
        /// the first part, prefix becomes "%", so later parts match anywhere in the column rather
        /// than only at its start.
        /// </summary>
        private int icount = 1;
        /// <summary>
        /// Shared accumulator for the clauses a builder appends. Every builder empties it first, so
        /// it holds only one builder's output at a time.
        /// </summary>
        string sss = "";
        /// <summary>
        /// Extra alternative set by GetPatientData and GetChargeAccountData for numeric text. A
        /// non-empty value is joined in front of the other condition as "phone or (rest)".
        /// </summary>
        string phone = "";
        string DEA = "";
        string FAX = "";
        /// <summary>
        /// Holds "%" from the second comma part on inside GetDynamicQuery, so only the first part
        /// is anchored at the column start.
        /// </summary>
        string Opr = "";
        /// <summary>
        /// Account-number alternative built by GetChargeAccountData for numeric text and joined in
        /// front of everything else with " or ".
        /// </summary>
        string ChgAccNo = "";
        /// <summary>
        /// Counts of numeric and non-numeric comma parts in the serial check shared by the family,
        /// prescriber, patient and charge-account builders. Finding one of each stops the scan and
        /// switches to serial mode.
        /// </summary>
        int IcountNumeric = 0, IcountString = 0;
        /// <summary>
        /// Last numeric part seen before the serial check stops; it becomes the SNo prefix in the
        /// local row filter.
        /// </summary>
        string lastserial = "";
        bool IsSerialSearch = false;
        /// <summary>
        /// Leading wildcard for the second and later comma parts in the item and name builders;
        /// empty for the first part.
        /// </summary>
        string prefix = "";
        string UPC = "";
        /// <summary>
        /// ORDER BY text chosen by setquery for the drug, one-click and barcode types. It is
        /// emptied first, so every other type runs with no ORDER BY.
        /// </summary>
        string OrderBy = "";
        /// <summary>
        /// When "1", the next TextBox1_LostFocus only changes it to "2" and leaves the grid and the
        /// colour as they are.
        /// </summary>
        public string FromEnter = "0";
        /// <summary>
        /// Set once getadditionaldata has run, so a second pick within the same focus does not run
        /// Additinalquery again; TextBox1_GotFocus clears it.
        /// </summary>
        bool IsGenericShown = false;
        /// <summary>
        /// When false, findtxt builds the condition but sends no query and does not rebind the
        /// grid.
        /// </summary>
        private bool _DirectSearch = true;
        /// <summary>
        /// Base SELECT that findtxt extends. setquery replaces it for each known CtrlType; for any
        /// other type it keeps the value the host set.
        /// </summary>
        private string _Query = "";
        /// <summary>
        /// Extra condition that findtxt ANDs with the typed condition when it is non-blank.
        /// </summary>
        private string _filter = "";
        /// <summary>
        /// Tag starts as an empty string because GetID calls Tag.ToString(), which would fail on
        /// the null default. Resize keeps the text box as wide as the control, and Load prepares
        /// Query before any typing.
        /// </summary>
        public SearchCombo()
        {
            InitializeComponent();
            this.Tag = "";
            this.Resize += new System.EventHandler(this.SearchCombo_Resize);
            this.Load += new EventHandler(SearchCombo_Load);
        }

        /// <summary>
        /// Internal name for the result grid; SetCtr exposes the same field to the host.
        /// </summary>
        System.Windows.Forms.DataGridView ctrl
        {
            get { return withEventsField_ctrl; }
            set
            {
                withEventsField_ctrl = value;
            }
        }
        /// <summary>
        /// Cancels the cell operation that failed. Handling the event also stops the grid from
        /// showing its default error dialog for bad bound values.
        /// </summary>
        void dgv_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Picks the clicked row. Tag gets the trimmed ValueMember cell and the text box gets the
        /// trimmed DisplayMember cell; then the grid hides and focus returns to the text box with
        /// the caret at the end.
        /// </summary>
        void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (ctrl == null) return;
            // A header click gives RowIndex -1, and an index past the last row is also ignored, so
            // only data rows are picked.
            if (e.RowIndex < 0 || ctrl.Rows.Count - 1 < e.RowIndex) return;
            this.Tag = ctrl.Rows[e.RowIndex].Cells[ValueMember].Value.ToString().Trim();
            // Suppresses TextBox1_TextChanged for this write, which would otherwise search again
            // and rebind the grid.
            locktextchange = true;
            this.TextBox1.Text = ctrl.Rows[e.RowIndex].Cells[DisplayMember].Value.ToString().Trim();
            locktextchange = false;
            ctrl.Visible = false;
            indication = 1;
            this.TextBox1.Focus();
            TextBox1.Select(TextBox1.Text.Length, 0);
            // The additional statement runs only once per focus, guarded by IsGenericShown.
            if (Additinalquery != "")
            {
                if (!IsGenericShown)
                {

                    getadditionaldata();

                }
            }
        }
        /// <summary>
        /// Row cap for the grid's height; TextBox1_TextChanged applies it only when a result has
        /// more than 10 rows.
        /// </summary>
        public int TotalRowAllowed
        {
            get { return _TotalRowAllowed; }
            set { _TotalRowAllowed = value; }
        }
        [Description("Select the Priority of Threading")]
        public ThreadingPriority ThreadPriority
        {
            get
            {
                return Thread_Priority;
            }
            set
            {
                Thread_Priority = value;
            }
        }
        [Description("Enter the Server Name")]
        public string ServerName
        {
            get
            {
                return Server_Name;
            }
            set
            {
                Server_Name = value;
            }
        }
        public bool LoadProfileData
        {
            get
            {
                return _LoadProfileData;
            }
            set
            {
                _LoadProfileData = value;
            }
        }
        public string CtrlType
        {
            get
            {
                return _ctrltype;
            }
            set
            {
                _ctrltype = value;
            }
        }
        public string HidenMember
        {
            get
            {
                return _HidenMember;
            }
            set
            {
                _HidenMember = value;
            }
        }
        public string SearchingMember
        {
            get
            {
                return _SearchingMember;
            }
            set
            {
                _SearchingMember = value;
            }
        }
        /// <summary>
        /// Tag as text: the picked row's ValueMember value. It is empty at start, after the text is
        /// cleared, and after a search whose rows lack that ID.
        /// </summary>
        public string GetID
        {
            get
            {
                return this.Tag.ToString();
            }
        }
        public string DisplayMember
        {
            get
            {
                return _DisplayMember;
            }
            set
            {
                _DisplayMember = value;
            }
        }
        public string ValueMember
        {
            get
            {
                return _ValueMember;
            }
            set
            {
                _ValueMember = value;
            }
        }
        [Description("Enter the Path Of Xml File to Read from")]
        public string XmlFilePath
        {
            get
            {
                return XML_File_Path;
            }
            set
            {
                XMLUsed = 1;
                XML_File_Path = value;
                // A blank or whitespace-only path switches the source back to QueryName at once.
                if (string.IsNullOrEmpty(value.Trim()))
                {
                    XMLUsed = 0;
                }
            }
        }
        [Description("Enter the comma seperated Field Names to be Displayed in Control and on which Distinct Query will be executed")]
        public string XMLFieldDisplay
        {
            get
            {
                return XML_Field_Display;
            }
            set
            {
                XML_Field_Display = value;
            }
        }
        [Description("Enter the Database Name ")]
        public string DatabaseName
        {
            get
            {
                return Database_Name;
            }
            set
            {
                Database_Name = value;
            }
        }
        public string UserId
        {
            get
            {
                return uid;
            }
            set
            {
                uid = value;
            }
        }
        public string Password
        {
            get
            {
                return pwd;
            }
            set
            {
                pwd = value;
            }
        }
        public string QueryName
        {
            get
            {
                return SqlQuery_pub;
            }
            set
            {
                SqlQuery_pub = value;
            }
        }
        /// <summary>
        /// Read by FillCombo; a value above zero makes FillCombo do nothing.
        /// </summary>
        public int AllowThreading
        {
            set
            {
                Allowthread = value;
            }
            get
            {
                return Allowthread;
            }

        }
        /// <summary>
        /// Grid used for results. gridsetting attaches the handlers to it on the next load, not
        /// when it is assigned here.
        /// </summary>
        public DataGridView SetCtr
        {
            set
            {
                ctrl = value;
            }
            get
            {
                return ctrl;
            }
        }

        /// <summary>
        /// Chooses the data source from XMLUsed. With the SQL source, a blank QueryName shows a
        /// message box and nothing is loaded.
        /// </summary>
        private void LoadDataTable()
        {
            if (XMLUsed == 1)
            {
                if (string.IsNullOrEmpty(XML_File_Path.Trim()))
                {
                    MessageBox.Show("First,Fill the XML File Path Property,Plz", "Control Error");
                }
            }
            else
            {
                if (string.IsNullOrEmpty(SqlQuery_pub.Trim()))
                {
                    MessageBox.Show("First,Fill the Query Name Property,Plz", "Control Error");
                }
                else LoadDatatableFromDatabase(SqlQuery_pub);


            }
        }
        /// <summary>
        /// Reads the file into a DataSet, with byte-order-mark detection off, and returns its first
        /// table. A file that yields no table makes the Tables[0] lookup throw.
        /// </summary>
        private DataTable ReadXMLData(string Filepath)
        {
            DataSet d = new DataSet();
            StreamReader sr = new StreamReader(Filepath, false);
            d.ReadXml(sr);
            return d.Tables[0];
        }

        /// <summary>
        /// Flattens each row into a single "data" column by joining its cells with commas. Example:
        /// cells 12, "ABC" and DBNull build ",12,ABC," in the loop, and removing the first
        /// character leaves "12,ABC,". A table with no columns leaves str empty, and Remove(0, 1)
        /// then throws.
        /// </summary>
        private DataTable concate(DataTable tbl)
        {
            DataTable CurrentData = new DataTable();
            //Adding Columns to Datatable... To make up the new concatenated row from the cells of each row.
            CurrentData.Columns.Add(new DataColumn("data", System.Type.GetType("System.String")));

            DataRow drCurrentRow = null;
            DataRow dr = null;
            int i = 0;
            string str = "";
            foreach (DataRow dr_loopVariable in tbl.Rows)
            {
                dr = dr_loopVariable;
                drCurrentRow = CurrentData.NewRow();
                for (i = 0; i <= tbl.Columns.Count - 1; i++)
                {
                    // DBNull cells add nothing between the commas, since concatenation uses their
                    // empty string form.
                    str = str + "," + dr[i];

                }
                str = str.Remove(0, 1);
                drCurrentRow[0] = str;
                CurrentData.Rows.Add(drCurrentRow);
                // str must be reset for each row because it is declared outside the loop.
                str = "";
            }
            return CurrentData;

        }
        /// <summary>
        /// Returns one row per distinct combination of the comma-listed fields; the parameter sss
        /// is the field list and hides the shared field. Rows come sorted by those fields, so equal
        /// combinations sit next to each other, and comparing each row with the last kept one is
        /// enough. Each kept combination becomes one "Data" string: values 1 and "X" give ", 1, X",
        /// and dropping the first character leaves " 1, X".
        /// </summary>
        private DataTable SelectDistinct1(DataTable SourceTable, string sss)
        {
            string[] fFieldNames = null;
            fFieldNames = sss.Split(Convert.ToChar(","));

            object[] LastValues;
            DataTable dt;
            LastValues = new object[fFieldNames.Length];
            dt = new DataTable();
            dt.Columns.Add("Data");
            DataRow dr;
            int i;
            foreach (DataRow sourceRow_loopVariable in SourceTable.Select("", string.Join(", ", fFieldNames)))
            {
                dr = sourceRow_loopVariable;
                // LastValues starts as nulls, so the first sorted row always counts as new.
                if (!fieldValuesAreEqual(LastValues, dr, fFieldNames))
                {
                    DataRow dr1 = null;
                    string str = "";
                    dr1 = dt.NewRow();
                    for (i = 0; i <= fFieldNames.Length - 1; i++)
                    {
                        str = str + ", " + dr[fFieldNames[i]];
                    }

                    str = str.Remove(0, 1);
                    dr1[0] = str;
                    dt.Rows.Add(dr1);

                    setLastValues(LastValues, dr, fFieldNames);
                }
            }
            return dt;
        }


        private void setLastValues(object[] lastValues, DataRow sourceRow, string[] fieldNames)
        {
            int i;
            for (i = 0; i <= fieldNames.Length - 1; i++)
            {
                lastValues[i] = sourceRow[fieldNames[i]];
            }
        }

        /// <summary>
        /// True only when each field equals the value kept from the last distinct row. A null slot,
        /// which exists only before the first row is kept, counts as different. The comparison uses
        /// Equals, so DBNull matches DBNull.
        /// </summary>
        private bool fieldValuesAreEqual(object[] lastValues, DataRow currentRow, string[] fieldNames)
        {
            bool bEqual = true;
            int i;
            for (i = 0; i <= fieldNames.Length - 1; i++)
            {
                if ((lastValues[i] == null || !(lastValues[i].Equals(currentRow[fieldNames[i]]))))
                {
                    bEqual = false;
                    break;
                }
            }
            return bEqual;
        }
        /// <summary>
        /// fill combo
        /// </summary>
        public void FillCombo()
        {
            if (Allowthread <= 0)
            {
                LoadDataTable();
            }
        }

        /// <summary>
        /// Opens a connection from the "DSN" connection string passed through
        /// ClsGeneral.DecodePassword, runs SqlQuery, loads the reader into a new DataTable, binds
        /// it and calls gridsetting. Errors from opening or running the query show a message box.
        /// Anything thrown outside the inner try, such as a missing "DSN" entry, is swallowed and
        /// the grid keeps its old data.
        /// </summary>
        private void LoadDatatableFromDatabase(string SqlQuery)
        {
            try
            {
                SqlCommand cmd = new SqlCommand();
                
                if(conn==null)
                    conn = new SqlConnection(ClsGeneral.DecodePassword(ConfigurationManager.ConnectionStrings["DSN"].ConnectionString));
                SqlDataReader sdr = null;                
                try
                {

                    conn.Open();
                    cmd.CommandText = SqlQuery;
                    cmd.Connection = conn;
                    sdr = cmd.ExecuteReader();
                    // The grid must be unbound before Rows.Clear, which throws on a data-bound
                    // grid.
                    ctrl.DataSource = null;
                    ctrl.Rows.Clear();
                    DataTable dtLoad = new DataTable();
                    dtLoad.Load(sdr);
                    ctrl.DataSource = dtLoad;
                    gridsetting();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // If Open or ExecuteReader fails, sdr is still null and is not closed.
                    if (sdr != null) sdr.Close();
                    conn.Close();
                    // The connection is disposed after each load and the field cleared, so a
                    // later call creates a new one.
                    conn.Dispose();
                    conn = null;
                }

            }
            catch { }
        }

        /// <summary>
        /// Builds an OR of prefix matches over each SearchingMember column. Numeric text is matched
        /// whole on every column. Other text skips any column named NDC, and its comma parts are
        /// ANDed per column, with the second part onward allowed anywhere. Example: columns
        /// "Name,Code" and text "AB,CD" give "((Name like 'AB%') and (Name like '%CD%')) or((Code
        /// like 'AB%') and (Code like '%CD%'))".
        /// </summary>
        private string GetDynamicQuery(string ttt)
        {
            string sql = "";
            Opr = "";
            sss = "";

            string by = _SearchingMember;
            string b;
            string[] Array = by.Split(Convert.ToChar(","));
            for (int i = 0; i <= Array.Length - 1; i++)
            {
                b = Array[i];
                if (IsNumeric(ttt))
                {
                    this.sss = sss + "(" + b + " like '" + ttt.Trim().ToUpper() + "%') or";
                }
                else
                {
                    if (b.Trim().ToUpper() == "NDC") continue;
                    if (ttt.Contains(","))
                    {
                        string[] Array1 = ttt.Split(',');
                        string c;
                        string part = "";
                        // Opr is reset for each column, so that column's first part is anchored at
                        // the start again.
                        Opr = "";
                        for (int j = 0; j <= Array1.Length - 1; j++)
                        {
                            c = Array1[j];
                            part = part + "(" + b + " like '" + Opr + c.Trim().ToUpper() + "%') and ";
                            Opr = "%";
                        }
                        // The 5-character cut removes the " and " after this column's last part
                        // before it is wrapped in parentheses.
                        this.sss = sss + "(" + part.Substring(0, part.Length - 5) + ") or";
                    }
                    else
                    {
                        this.sss = sss + "(" + b + " like '" + ttt.Trim().ToUpper() + "%') or";
                    }
                }
            }

            if (!string.IsNullOrEmpty(sss))
            {
                // Each clause ends with " or" (3 chars) or " and " (5 chars); the trailing joiner
                // is cut off by length. Example: "(a like 'X%') or(b like 'X%') or" loses its last
                // 3 characters. A text ending with " and " loses its last 5 characters instead.
                if (sss.EndsWith(" and "))
                    sql = sss.Substring(0, sss.Length - 5);
                else
                    sql = sss.Substring(0, sss.Length - 3);
            }
            return sql;

        }
        /// <summary>
        /// Builds a family-name condition, or filters the current rows locally. The first loop
        /// counts numeric and text comma parts, ignoring slashes and empty parts, and stops once
        /// both kinds appear. Example: "SMITH,12" counts SMITH as text and 12 as numeric, so
        /// lastserial is "12" and serial mode starts.
        /// </summary>
        private string GetFamilyData(string ttt)
        {
            IcountString = 0;
            IcountNumeric = 0;
            IsSerialSearch = false;
            lastserial = "";
            string[] Array = ttt.Split(Convert.ToChar(","));
            foreach (string item in Array)
            {
                if (string.IsNullOrEmpty(item))
                {

                }
                else
                {
                    if (IsNumeric(item.Replace("/", "")))
                    {
                        IcountNumeric++;
                        lastserial = item;
                    }
                    else
                    {
                        IcountString++;
                    }

                    if (IcountNumeric > 0 && IcountString > 0)
                    {
                        IsSerialSearch = true;
                        break;
                    }
                }
            }
            if (IsSerialSearch)
            {
                // Serial mode narrows the rows already bound by SNo prefix instead of querying,
                // and the empty return gives no SQL condition for this text. The cast needs the
                // grid bound to a DataTable, which is how findtxt and LoadDatatableFromDatabase
                // leave it.
                DataTable dt = (DataTable)ctrl.DataSource;
                dt.DefaultView.RowFilter = " SNo like '" + lastserial + "%'";
                ctrl.DataSource = dt.DefaultView.ToTable();
                gridsetting();
                return "";
            }
            else
            {
                string sql = "";
                sss = "";
                phone = "";
                // Only the first two comma parts are used, both against FMName. Text containing a
                // comma always splits into at least two parts, so Array1[1] exists. Example:
                // "AB,CD" gives "(FMName like 'AB%') and (FMName like 'CD%')".
                if (ttt.Contains(","))
                {
                    string[] Array1 = ttt.Split(Convert.ToChar(","));

                    if (Array1.Length > 0)
                    {
                        if (!string.IsNullOrEmpty(Array1[0]))
                        {
                            this.sss = sss + "(FMName like '" + Array1[0].Trim().ToUpper() + "%') and ";
                        }
                        if (!string.IsNullOrEmpty(Array1[1]))
                        {
                            this.sss = sss + "(FMName like '" + Array1[1].Trim().ToUpper() + "%') and ";
                        }
                    }
                }
                else
                {
                    this.sss = sss + "(FMName like '" + ttt.Trim().ToUpper() + "%')";
                }

                // Clauses from the comma branch end with " and ", which the 5-character cut
                // removes; a single clause has none and is kept whole. Each inserted part is
                // uppercased, so a lowercase " and " can only come from the builder itself.
                if (!string.IsNullOrEmpty(sss))
                {
                    if (sss.Contains(" and "))
                        sql = sss.Substring(0, sss.Length - 5);
                    else
                        sql = sss;
                }
                return sql;
            }
        }
        /// <summary>
        /// Builds an item condition. Text that is numeric once slashes are removed matches UPC by
        /// prefix. Otherwise each non-empty comma part is ANDed against ItemName, the first as a
        /// prefix and later ones anywhere: "AMOX,500" gives "(ItemName like 'AMOX%') and (ItemName
        /// like '%500%')". icount also counts empty parts, so in ",AB" the part AB already gets the
        /// leading %.
        /// </summary>
        private string GetDrugData(string ttt)
        {
            string sql = "";
            prefix = "";
            icount = 1;
            sss = "";
            if (IsNumeric(ttt.Replace("/", "")))
            {
                this.sss = sss + "(UPC like '" + ttt.Replace("/", "").Trim().ToUpper() + "%')";
            }
            else
            {


                if (ttt.Contains(","))
                {
                    string[] Array = ttt.Split(Convert.ToChar(","));
                    string b;
                    for (int i = 0; i <= Array.Length - 1; i++)
                    {
                        b = Array[i];
                        if (icount > 1)
                            prefix = "%";
                        if (!string.IsNullOrEmpty(b))
                        {
                            this.sss = sss + "(ItemName like '" + prefix + b.Trim().ToUpper() + "%') and ";
                        }

                        icount++;
                    }
                }
                else
                {
                    this.sss = sss + "(ItemName like '" + ttt.Trim().ToUpper() + "%')";
                }
            }
            if (!string.IsNullOrEmpty(sss))
            {
                if (sss.Contains(" and "))
                    sql = sss.Substring(0, sss.Length - 5);
                else
                    sql = sss;
            }
            // A non-empty phone is put in front as "phone or (condition)".
            if (phone != "")
            {
                sql = phone + " or (" + sql + ")";
            }
            return sql;
        }
        /// <summary>
        /// Same scheme as GetDrugData, with numeric text matched on NDC_ProductID and other text on
        /// Drug_Name.
        /// </summary>
        private string GetAllergyDrugData(string ttt)
        {
            string sql = "";
            prefix = "";
            icount = 1;
            sss = "";
            if (IsNumeric(ttt.Replace("/", "")))
            {
                this.sss = sss + "(NDC_ProductID like '" + ttt.Replace("/", "").Trim().ToUpper() + "%')";
            }
            else
            {
                if (ttt.Contains(","))
                {
                    string[] Array = ttt.Split(Convert.ToChar(","));
                    string b;
                    for (int i = 0; i <= Array.Length - 1; i++)
                    {
                        b = Array[i];
                        if (icount > 1)
                            prefix = "%";
                        if (!string.IsNullOrEmpty(b))
                        {
                            this.sss = sss + "(Drug_Name like '" + prefix + b.Trim().ToUpper() + "%') and ";
                        }

                        icount++;
                    }
                }
                else
                {
                    this.sss = sss + "(Drug_Name like '" + ttt.Trim().ToUpper() + "%')";
                }
            }
            if (!string.IsNullOrEmpty(sss))
            {
                if (sss.Contains(" and "))
                    sql = sss.Substring(0, sss.Length - 5);
                else
                    sql = sss;
            }
            if (phone != "")
            {
                sql = phone + " or (" + sql + ")";
            }
            return sql;
        }

        /// <summary>
        /// Numeric means decimal.Parse succeeds under the current culture: "123", "12.5" and "-3"
        /// pass, while "12A" and empty text fail. Callers strip slashes first, so text typed as
        /// "12/34" is tested as "1234" and passes.
        /// </summary>
        public static bool IsNumeric(string Text)
        {
            try
            {
                if (string.IsNullOrEmpty(Text)) return false;
                decimal.Parse(Text);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Doubles each single quote so the text stays inside the SQL string literals the builders
        /// wrap it in: O'NEIL becomes O''NEIL. setquery applies it before every builder it calls;
        /// null is returned as null.
        /// </summary>
        private static string EscapeQuotes(string text)
        {
            if (text == null) return text;
            return text.Replace("'", "''");
        }

        /// <summary>
        /// Always requires is_active = 1. Numeric text, with slashes removed, is matched as a
        /// prefix of Barcode or UPC; other text is matched as a prefix of Barcode, ItemName or UPC.
        /// Comma parts are not split, and the result is never empty.
        /// </summary>
        private string GetOneClickItem(string ttt)
        {
            string sql = "";
            prefix = "";
            icount = 1;
            sss = "";
            if (IsNumeric(ttt.Replace("/", "")))
            {
                sss = sss + "is_active = 1 and (Barcode like '" + ttt.Replace("/", "").Trim().ToUpper() + "%' or UPC like '" + ttt.Replace("/", "").Trim().ToUpper() + "%')";
            }
            else
            {
                // Barcode and ItemName use the text as typed, slashes included, while UPC uses it
                // with slashes removed.
                sss = sss + "is_active = 1 and (Barcode like '" + ttt.Trim().ToUpper() + "%' or ItemName like '" + ttt.Trim().ToUpper() + "%' or UPC like '" + ttt.Replace("/", "").Trim().ToUpper() + "%')";
            }

            if (!string.IsNullOrEmpty(sss))
            {
                sql = sss;
            }

            return sql;
        }

        /// <summary>
        /// Same serial check as GetPatientData. Otherwise "LAST,FIRST" matches p.lname and p.fname
        /// by prefix, and text without a comma matches p.lname only. Example: "DOE,J" gives
        /// "(p.lname like 'DOE%') and (p.fname like 'J%')".
        /// </summary>
        private string GetPrescriberData(string ttt)
        {
            IcountString = 0;
            IcountNumeric = 0;
            IsSerialSearch = false;
            lastserial = "";
            string[] Array = ttt.Split(Convert.ToChar(","));
            foreach (string item in Array)
            {
                if (string.IsNullOrEmpty(item))
                {

                }
                else
                {
                    if (IsNumeric(item.Replace("/", "")))
                    {
                        IcountNumeric++;
                        lastserial = item;
                    }
                    else
                    {
                        IcountString++;
                    }

                    if (IcountNumeric > 0 && IcountString > 0)
                    {
                        IsSerialSearch = true;
                        break;
                    }
                }
            }
            if (IsSerialSearch)
            {
                DataTable dt = (DataTable)ctrl.DataSource;
                dt.DefaultView.RowFilter = " SNo like '" + lastserial + "%'";
                ctrl.DataSource = dt.DefaultView.ToTable();
                gridsetting();
                return "";
            }
            else
            {
                string sql = "";
                sss = "";
                if (ttt.Contains(","))
                {
                    string[] Array1 = ttt.Split(Convert.ToChar(","));

                    if (Array1.Length > 0)
                    {
                        if (!string.IsNullOrEmpty(Array1[0]))
                        {
                            this.sss = sss + "(p.lname like '" + Array1[0].Trim().ToUpper() + "%') and ";
                        }
                        if (!string.IsNullOrEmpty(Array1[1]))
                        {
                            this.sss = sss + "(p.fname like '" + Array1[1].Trim().ToUpper() + "%') and ";
                        }
                    }
                }
                else
                {
                    this.sss = sss + "(p.lname like '" + ttt.Trim().ToUpper() + "%')";
                }

                if (!string.IsNullOrEmpty(sss))
                {
                    if (sss.Contains(" and "))
                        sql = sss.Substring(0, sss.Length - 5);
                    else
                        sql = sss;
                }
                return sql;
            }
        }
        /// <summary>
        /// Builds a patient condition in three modes. Mixed numeric and text comma parts filter the
        /// bound rows by SNo. Fully numeric text matches date of birth or phone. Other text matches
        /// "LAST,FIRST" or a last name.
        /// </summary>
        private string GetPatientData(string ttt)
        {
            IcountString = 0;
            IcountNumeric = 0;
            IsSerialSearch = false;
            lastserial = "";

            string[] Array = ttt.Split(Convert.ToChar(","));
            foreach (string item in Array)
            {
                if (string.IsNullOrEmpty(item))
                {

                }
                else
                {
                    if (IsNumeric(item.Replace("/", "")))
                    {
                        IcountNumeric++;
                        lastserial = item;
                    }
                    else
                    {
                        IcountString++;
                    }

                    if (IcountNumeric > 0 && IcountString > 0)
                    {
                        IsSerialSearch = true;
                        break;
                    }
                }
            }
            if (IsSerialSearch)
            {
                DataTable dt = (DataTable)ctrl.DataSource;
                dt.DefaultView.RowFilter = " SNo like '" + lastserial + "%'";
                ctrl.DataSource = dt.DefaultView.ToTable();
                gridsetting();
                return "";

            }
            else
            {

                string sql = "";
                sss = "";
                phone = "";
                // DOB is formatted by style 101 as mm/dd/yyyy and stripped of slashes, so the
                // digits of that form, typed with or without slashes, match by prefix. A partial
                // entry such as "0102" matches every DOB whose digits start that way.
                if (IsNumeric(ttt.Replace("/", "")))
                {
                    // The DOB clause closes one more parenthesis than it opens, and the phone
                    // clause opens one more than it closes. They balance only once combined below
                    // as "phone or (DOB)", so neither can stand alone.
                    this.sss = sss + "(replace(convert(varchar(15),p.DOB ,101),'/','') like '" + ttt.Replace("/", "").Trim().ToUpper() + "%'))";
                    this.phone = "(((replace(convert(varchar(15),p.phone),'-','') like '" + ttt.Replace("-", "").Trim().ToUpper() + "%'))";
                }
                else
                {
                    if (ttt.Contains(","))
                    {
                        string[] Array1 = ttt.Split(Convert.ToChar(","));

                        if (Array1.Length > 0)
                        {
                            if (!string.IsNullOrEmpty(Array1[0]))
                            {
                                this.sss = sss + "(p.lname like '" + Array1[0].Trim().ToUpper() + "%') and ";
                            }
                            if (!string.IsNullOrEmpty(Array1[1]))
                            {
                                this.sss = sss + "(p.fname like '" + Array1[1].Trim().ToUpper() + "%') and ";
                            }
                        }
                    }
                    else
                    {
                        this.sss = sss + "(p.lname like '" + ttt.Trim().ToUpper() + "%')";
                    }
                }

                if (!string.IsNullOrEmpty(sss))
                {
                    if (sss.Contains(" and "))
                        sql = sss.Substring(0, sss.Length - 5);
                    else
                        sql = sss;
                }
                if (phone != "")
                {
                    sql = phone + " or (" + sql + ")";
                }
                return sql;
            }
        }

        /// <summary>
        /// Like GetPatientData, with one more alternative for numeric text: b.patientid with dashes
        /// removed, matched by prefix and placed outermost.
        /// </summary>
        private string GetChargeAccountData(string ttt)
        {
            IcountString = 0;
            IcountNumeric = 0;
            IsSerialSearch = false;
            lastserial = "";

            string[] Array = ttt.Split(Convert.ToChar(","));
            foreach (string item in Array)
            {
                if (string.IsNullOrEmpty(item))
                {

                }
                else
                {
                    if (IsNumeric(item.Replace("/","")))
                    {
                        IcountNumeric++;
                        lastserial = item;
                    }
                    else
                    {
                        IcountString++;
                    }

                    if (IcountNumeric > 0 && IcountString > 0)
                    {
                        IsSerialSearch = true;
                        break;
                    }
                }
            }
            if (IsSerialSearch)
            {
                DataTable dt = (DataTable)ctrl.DataSource;
                dt.DefaultView.RowFilter = " SNo like '" + lastserial + "%'";
                ctrl.DataSource = dt.DefaultView.ToTable();
                gridsetting();
                return "";

            }
            else
            {

                string sql = "";
                sss = "";
                phone = "";
                ChgAccNo = "";
                if (IsNumeric(ttt.Replace("/", "")))
                {
                    this.sss = sss + "(replace(convert(varchar(15),p.DOB ,101),'/','') like '" + ttt.Replace("/", "").Trim().ToUpper() + "%'))";
                    this.phone = "(((replace(convert(varchar(15),p.phone),'-','') like '" + ttt.Replace("-", "").Trim().ToUpper() + "%'))";
                    this.ChgAccNo = "(replace(convert(varchar(15),b.patientid),'-','') like '" + ttt.Replace("/", "").Replace("-", "").Trim().ToUpper() + "%')";
                }
                else
                {
                    if (ttt.Contains(","))
                    {
                        string[] Array1 = ttt.Split(Convert.ToChar(","));

                        if (Array1.Length > 0)
                        {
                            if (!string.IsNullOrEmpty(Array1[0]))
                            {
                                this.sss = sss + "(p.lname like '" + Array1[0].Trim().ToUpper() + "%') and ";
                            }
                            if (!string.IsNullOrEmpty(Array1[1]))
                            {
                                this.sss = sss + "(p.fname like '" + Array1[1].Trim().ToUpper() + "%') and ";
                            }
                        }
                    }
                    else
                    {
                        this.sss = sss + "(p.lname like '" + ttt.Trim().ToUpper() + "%')";
                    }
                }

                if (!string.IsNullOrEmpty(sss))
                {
                    if (sss.Contains(" and "))
                        sql = sss.Substring(0, sss.Length - 5);
                    else
                        sql = sss;
                }
                if (phone != "")
                {
                    sql = phone + " or (" + sql + ")";
                }
                // Final shape for numeric text is "account or (phone or (DOB))", with the phone
                // and DOB parentheses balancing as in GetPatientData.
                if (ChgAccNo != "")
                {
                    sql = ChgAccNo + " or (" + sql + ")";
                }
                return sql;
            }
        }
        /// <summary>
        /// Sets Query and OrderBy for CtrlType. When isexecute is true, it also builds asd from the
        /// trimmed, uppercased, quote-escaped text. Load calls it with false so Query is ready
        /// before typing, and findtxt calls it with true. Types that gridsetting knows but this
        /// method does not, such as ChargeAccountGroup or allergydrug, fall through to
        /// GetDynamicQuery with the host's Query.
        /// </summary>
        private void setquery(bool isexecute)
        {
            // Emptied first, so only the types below that set it get an ORDER BY.
            OrderBy = "";
            if (CtrlType.ToLower().Trim() == "Patient".ToLower())
            {
                Query = GlobalData.GlobalVariables.PatientQuery + " ";
                if (isexecute)
                    asd = GetPatientData(EscapeQuotes(this.TextBox1.Text.Trim().ToUpper()));
            }
            else if (CtrlType.ToLower().Trim() == "ChargeAccount".ToLower())
            {
                Query = GlobalData.GlobalVariables.ChargeAccPatientQuery + " ";
                if (isexecute)
                    asd = GetChargeAccountData(EscapeQuotes(this.TextBox1.Text.Trim().ToUpper()));
            }
            else if (CtrlType.ToLower().Trim() == "prescriber".ToLower())
            {
                Query = GlobalData.GlobalVariables.PrescriberQuery + "  ";
                if (isexecute)
                    asd = GetPrescriberData(EscapeQuotes(this.TextBox1.Text.Trim().ToUpper()));
            }
            else if (CtrlType.ToLower().Trim() == "allprescriber".ToLower())
            {
                Query = GlobalData.GlobalVariables.PrescriberQueryAll + "  ";
                if (isexecute)
                    asd = GetPrescriberData(EscapeQuotes(this.TextBox1.Text.Trim().ToUpper()));
            }
            else if (CtrlType.ToLower().Trim() == "drug".ToLower())
            {
                OrderBy = " order by abs(Isnull(Qty_In_Hand,0)) desc ";
                Query = GlobalData.GlobalVariables.DrugQueryWithQTY + "  ";
                
                if (isexecute)
                    asd = GetDrugData(EscapeQuotes(this.TextBox1.Text.Trim().ToUpper()));
            }
            else if (CtrlType.ToLower().Trim() == "oneclickitem".ToLower())
            {
                // The search columns are forced here, although GetOneClickItem builds its own
                // fixed condition.
                OrderBy = " order by Barcode desc ";
                _SearchingMember = "ItemName,Barcode";
                Query = GlobalData.GlobalVariables.DrugQueryWithQTY + "  ";
                if (isexecute)
                    asd = GetOneClickItem(EscapeQuotes(this.TextBox1.Text.Trim().ToUpper()));
            }
            else if (CtrlType.ToLower().Trim() == "barcode".ToLower())
            {
                OrderBy = " order by Barcode desc ";
                // A fixed statement rather than one from GlobalVariables, with QOH as the quantity
                // alias.
                Query = "select RecordID,Itemname,Barcode,Price,Qty_In_Hand as 'QOH' from pos_oneclickitem  ";

                if (isexecute)
                    asd = GetOneClickItem(EscapeQuotes(this.TextBox1.Text.Trim().ToUpper()));
            }
            else if (CtrlType.ToLower().Trim() == "alldrug".ToLower())
            {
                OrderBy = " order by convert(bigint,abs(Isnull(Qty_In_Hand,0))) desc ";
                Query = GlobalData.GlobalVariables.DrugQuery + "  ";
                if (isexecute)
                    asd = GetDrugData(EscapeQuotes(this.TextBox1.Text.Trim().ToUpper()));
            }
            else
            {
                if (isexecute)
                    asd = GetDynamicQuery(EscapeQuotes(this.TextBox1.Text.Trim().ToUpper()));
            }
        }
        /// <summary>
        /// Matches a non-blank PatientName by prefix; from the second comma part on, parts match
        /// anywhere and are joined with " and ". Example: "SMI" gives "(isnull(PatientName,'') !=''
        /// and isnull(PatientName,'') like 'SMI%')". Numeric text is matched the same way after
        /// slashes are removed.
        /// </summary>
        private string GetSSPatientData(string ttt)
        {
            string sql = "";
            prefix = "";
            icount = 1;
            sss = "";
            if (IsNumeric(ttt.Replace("/", "")))
            {
                this.sss = sss + "(isnull(PatientName,'') !='' and isnull(PatientName,'') like '" + ttt.Replace("/", "").Trim().ToUpper() + "%')";
            }
            else
            {
                if (ttt.Contains(","))
                {
                    string[] Array = ttt.Split(Convert.ToChar(","));
                    string b;
                    for (int i = 0; i <= Array.Length - 1; i++)
                    {
                        b = Array[i];
                        if (icount > 1)
                            prefix = "%";
                        if (!string.IsNullOrEmpty(b))
                        {
                            this.sss = sss + "(isnull(PatientName,'') !='' and isnull(PatientName,'') like '" + prefix + b.Trim().ToUpper() + "%') and ";
                        }

                        icount++;
                    }
                }
                else
                {
                    this.sss = sss + "(isnull(PatientName,'') !='' and isnull(PatientName,'') like '" + ttt.Trim().ToUpper() + "%')";
                }
            }
            if (!string.IsNullOrEmpty(sss))
            {
                sql = sss;
            }
            return sql;
        }

        /// <summary>
        /// Same scheme as GetSSPatientData, on PrescriberName.
        /// </summary>
        private string GetSSPrescriberData(string ttt)
        {
            string sql = "";
            prefix = "";
            icount = 1;
            sss = "";
            if (IsNumeric(ttt.Replace("/", "")))
            {
                this.sss = sss + "(isnull(PrescriberName,'') !='' and isnull(PrescriberName,'') like '" + ttt.Replace("/", "").Trim().ToUpper() + "%')";
            }
            else
            {
                if (ttt.Contains(","))
                {
                    string[] Array = ttt.Split(Convert.ToChar(","));
                    string b;
                    for (int i = 0; i <= Array.Length - 1; i++)
                    {
                        b = Array[i];
                        if (icount > 1)
                            prefix = "%";
                        if (!string.IsNullOrEmpty(b))
                        {
                            this.sss = sss + "(isnull(PrescriberName,'') !='' and isnull(PrescriberName,'') like '" + prefix + b.Trim().ToUpper() + "%') and ";
                        }

                        icount++;
                    }
                }
                else
                {
                    this.sss = sss + "(isnull(PrescriberName,'') !='' and isnull(PrescriberName,'') like '" + ttt.Trim().ToUpper() + "%')";
                }
            }
            if (!string.IsNullOrEmpty(sss))
            {
                sql = sss;
            }
            return sql;
        }
        /// <summary>
        /// Same scheme as GetSSPatientData, on DrugName.
        /// </summary>
        private string GetSSDrugData(string ttt)
        {
            string sql = "";
            prefix = "";
            icount = 1;
            sss = "";
            if (IsNumeric(ttt.Replace("/", "")))
            {
                this.sss = sss + "(isnull(DrugName,'') !='' and isnull(DrugName,'') like '" + ttt.Replace("/", "").Trim().ToUpper() + "%')";
            }
            else
            {
                if (ttt.Contains(","))
                {
                    string[] Array = ttt.Split(Convert.ToChar(","));
                    string b;
                    for (int i = 0; i <= Array.Length - 1; i++)
                    {
                        b = Array[i];
                        if (icount > 1)
                            prefix = "%";
                        if (!string.IsNullOrEmpty(b))
                        {
                            this.sss = sss + "(isnull(DrugName,'') !='' and isnull(DrugName,'') like '" + prefix + b.Trim().ToUpper() + "%') and ";
                        }

                        icount++;
                    }
                }
                else
                {
                    this.sss = sss + "(isnull(DrugName,'') !='' and isnull(DrugName,'') like '" + ttt.Trim().ToUpper() + "%')";
                }
            }
            if (!string.IsNullOrEmpty(sss))
            {
                sql = sss;
            }

            return sql;
        }

        /// <summary>
        /// Same scheme as GetSSPatientData, on GroupName.
        /// </summary>
        private string GetChargeAccGroupData(string ttt)
        {
            string sql = "";
            prefix = "";
            icount = 1;
            sss = "";
            if (IsNumeric(ttt.Replace("/", "")))
            {
                sss = sss + "(isnull(GroupName,'') !='' and isnull(GroupName,'') like '" + ttt.Replace("/", "").Trim().ToUpper() + "%')";
            }
            else
            {
                if (ttt.Contains(","))
                {
                    string[] Array = ttt.Split(Convert.ToChar(","));
                    string b;
                    for (int i = 0; i <= Array.Length - 1; i++)
                    {
                        b = Array[i];
                        if (icount > 1)
                            prefix = "%";
                        if (!string.IsNullOrEmpty(b))
                        {
                            sss = sss + "(isnull(GroupName,'') !='' and isnull(GroupName,'') like '" + prefix + b.Trim().ToUpper() + "%') and ";
                        }

                        icount++;
                    }
                }
                else
                {
                    sss = sss + "(isnull(GroupName,'') !='' and isnull(GroupName,'') like '" + ttt.Trim().ToUpper() + "%')";
                }
            }
            if (!string.IsNullOrEmpty(sss))
            {
                sql = sss;
            }
            return sql;
        }
        /// <summary>
        /// Same scheme as GetSSPatientData, on Drug.
        /// </summary>
        private string GetDrugPriceListData(string ttt)
        {
            string sql = "";
            prefix = "";
            icount = 1;
            sss = "";
            if (IsNumeric(ttt.Replace("/", "")))
            {
                sss = sss + "(isnull(Drug,'') !='' and isnull(Drug,'') like '" + ttt.Replace("/", "").Trim().ToUpper() + "%')";
            }
            else
            {
                if (ttt.Contains(","))
                {
                    string[] Array = ttt.Split(Convert.ToChar(","));
                    string b;
                    for (int i = 0; i <= Array.Length - 1; i++)
                    {
                        b = Array[i];
                        if (icount > 1)
                            prefix = "%";
                        if (!string.IsNullOrEmpty(b))
                        {
                            sss = sss + "(isnull(Drug,'') !='' and isnull(Drug,'') like '" + prefix + b.Trim().ToUpper() + "%') and ";
                        }

                        icount++;
                    }
                }
                else
                {
                    sss = sss + "(isnull(Drug,'') !='' and isnull(Drug,'') like '" + ttt.Trim().ToUpper() + "%')";
                }
            }
            if (!string.IsNullOrEmpty(sss))
            {
                sql = sss;
            }

            return sql;
        }

        /// <summary>
        /// Runs the search for the current text. The statement is Query, then " and " if Query
        /// already contains "where" anywhere in any case, or " where " if not, then the condition
        /// in parentheses and then OrderBy. Example: Query "select * from T" with condition "(A
        /// like 'X%')" runs "select * from T where ((A like 'X%'))". Any exception is swallowed,
        /// and the grid keeps its previous rows.
        /// </summary>
        void findtxt()
        {
            try
            {

                if (!string.IsNullOrEmpty(TextBox1.Text.Trim()))
                {
                    setquery(true);
                }
                // Example: Filter "Active = 1" and condition "(B)" give " (Active = 1) and ((B))".
                if (Filter.Trim() != "")
                {
                    asd = " (" + Filter + ") and (" + asd + ")";
                }
                if (DirectSearch)
                {                                        
                    if (!string.IsNullOrEmpty(asd))
                    {
                        DataTable dt = DB.GetData((Query.ToLower().Contains("where") ? Query + " and " : Query + " where ") + "(" + asd + ")" + OrderBy);

                        // Hidden here; TextBox1_TextChanged shows it again if rows came back.
                        ctrl.Visible = false;
                        asd = "";
                        if (dt.Rows.Count <= 0) this.Tag = "";                        
                        // A Tag survives only if some new row's trimmed ValueMember text equals
                        // it. When the ValueMember column is missing, no row matches.
                        bool tagFound = false;
                        foreach (DataRow r in dt.Rows)
                        {
                            if (dt.Columns.Contains(ValueMember) && r[ValueMember].ToString().Trim() == Convert.ToString(this.Tag)) tagFound = true;
                        }
                        // Rows that do not include the remembered ID clear it as well.
                        if (!tagFound) this.Tag = "";
                        // Unbinding first lets Rows.Clear run on a grid that was data-bound.
                        ctrl.DataSource = null;
                        ctrl.Rows.Clear();
                        ctrl.DataSource = dt;
                        gridsetting();
                    }
                }                                
            }
            catch
            {
            }
        }
        /// <summary>
        /// Only hides the grid; it does not move it.
        /// </summary>
        private void SetCtrlLocation()
        {
            ctrl.Visible = false;
        }

        /// <summary>
        /// Clears IsGenericShown so the next pick may run Additinalquery again, and sets the back
        /// colour from ClsGeneral.controlBackColor.
        /// </summary>
        private void TextBox1_GotFocus(object sender, System.EventArgs e)
        {
            IsGenericShown = false;
            this.TextBox1.BackColor = ClsGeneral.controlBackColor;
        }
        /// <summary>
        /// Moves the selection with the arrow keys while the text is not blank. A single row is
        /// simply selected, and the early return means the arrows cannot move off it. Down and Up
        /// move one row and stop at the last or first row. They act only when a row is already
        /// selected, which TextBox1_TextChanged sets up by selecting row 0. The finally block runs
        /// even after the early return and scrolls to the selection.
        /// </summary>
        private void TextBox1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if(ctrl==null)
            {
                return;
            }
            try
            {
                
                if (!string.IsNullOrEmpty(TextBox1.Text.Trim()))
                {
                    if (ctrl.Rows.Count == 1)
                    {
                        ctrl.Rows[0].Selected = true;
                        return;
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.Down)
                    {
                        if (ctrl.Rows.Count > 0)
                        {
                            if (ctrl.SelectedRows.Count > 0)
                            {
                                if (ctrl.SelectedRows[0].Index == ctrl.Rows.Count - 1)
                                {
                                    ctrl.Rows[ctrl.Rows.Count - 1].Selected = true;
                                }
                                else
                                {
                                    ctrl.Rows[ctrl.SelectedRows[0].Index + 1].Selected = true;
                                }
                            }
                        }
                    }


                    if (e.KeyCode == System.Windows.Forms.Keys.Up)
                    {
                        if (ctrl.Rows.Count > 0)
                        {
                            if (ctrl.SelectedRows.Count > 0)
                            {
                                if (ctrl.SelectedRows[0].Index == 0)
                                {
                                    ctrl.Rows[0].Selected = true;
                                }
                                else
                                {
                                    ctrl.Rows[ctrl.SelectedRows[0].Index - 1].Selected = true;
                                }
                            }
                            // Focus and the caret are restored after Up, so the caret ends after
                            // the last character.
                            this.TextBox1.Focus();
                            TextBox1.Select(TextBox1.Text.Length, 0);
                            
                        }
                    }
                }
            }
            finally
            {
                if(ctrl!=null)
                {
                    if (ctrl.SelectedRows.Count > 0)
                        scrollGrid(ctrl.SelectedRows[0].Index);
                }                
            }
        }

        /// <summary>
        /// Keeps the selected row near the middle of the visible rows. With 10 rows visible, the
        /// first visible row at 0 and half = 5, index 5 sets the first row to 0 again and the view
        /// stays put. Index 6 sets the first visible row to 1, so moving down keeps the selection
        /// on the sixth visible line.
        /// </summary>
        void scrollGrid(int index)
        {
            int displayRows =  ctrl.DisplayedRowCount(false) / 2  ;
            if (ctrl.FirstDisplayedScrollingRowIndex + displayRows > index ||
                   ctrl.FirstDisplayedScrollingRowIndex +
                        ctrl.DisplayedRowCount(false) - displayRows  <= index)
            {
                index = Math.Max(index - displayRows, 0);
                // FirstDisplayedScrollingRowIndex is -1 when no row is displayed, and the grid is
                // not scrolled then.
                if (ctrl.FirstDisplayedScrollingRowIndex >= 0)
                {
                    ctrl.FirstDisplayedScrollingRowIndex = index;
                }
            }


        }

        /// <summary>
        /// Wired to Leave. When FromEnter is "1", leaving only moves it to "2". Otherwise the grid
        /// hides unless the mouse is over it, and the box returns to its default colour.
        /// </summary>
        private void TextBox1_LostFocus(object sender, System.EventArgs e)
        {
            if (FromEnter == "1")
            {
                FromEnter = "2";
            }
            else
            {
                if (indication != 3)
                {
                    if (ctrl != null)
                        ctrl.Visible = false;
                    indication = 1;
                }
                this.TextBox1.BackColor = ClsGeneral.controlDefaultColor;
            }
        }
        /// <summary>
        /// Marks the pointer as over the grid, so TextBox1_LostFocus keeps the grid visible for the
        /// click that follows.
        /// </summary>
        private void ctrl_MouseHover(object sender, System.EventArgs e)
        {
            indication = 3;
        }

        /// <summary>
        /// Searches once the trimmed text has at least two characters, and shows the grid if rows
        /// came back. With one character the old rows stay and row 0 is selected; blank text clears
        /// Tag. Then the grid is sized. With row height 22 and header 20, four rows give 4 × 22 +
        /// 20 + 2 = 110. More than 10 rows give TotalRowAllowed rows, which is 242 with the default
        /// 10. No rows leave only the header plus 2.
        /// </summary>
        private void TextBox1_TextChanged(object sender, System.EventArgs e)
        {
            if (locktextchange)
                return;
            if (ctrl == null) return;
            if (!string.IsNullOrEmpty(this.TextBox1.Text.Trim()))
            {
                if (this.TextBox1.Text.Trim().Length >= 2)
                {
                    findtxt();
                    // Brings this control forward; the grid itself is brought forward by
                    // ctrl_VisibleChanged when it is shown.
                    this.BringToFront();
                    if (ctrl.Rows.Count > 0)
                    {
                        ctrl.Visible = true;
                    }
                   
                    
                }

                if (ctrl.Rows.Count > 0)
                {
                    ctrl.Rows[0].Selected = true;
                }
                
            }
            else
            {
                this.Tag = "";
            }
            indication = 1;
                if (ctrl.Rows.Count > 0)
                {
                    if (ctrl.Rows.Count > 10)
                    {
                        ctrl.ClientSize = new Size(ctrl.Width, _TotalRowAllowed * ctrl.Rows[0].Height + ctrl.ColumnHeadersHeight + 2);
                    }
                    else
                    {
                        ctrl.ClientSize = new Size(ctrl.Width, ctrl.Rows.Count * ctrl.Rows[0].Height + ctrl.ColumnHeadersHeight + 2);
                    }
                }
                else
                {
                    ctrl.ClientSize = new Size(ctrl.Width,  ctrl.ColumnHeadersHeight + 2);
                }
            // Runs after every change, so newly bound patient rows get their colouring.
            InActiveSetting();
        }

        /// <summary>
        /// Keeps TextBox1 as wide as the control; its height is left alone.
        /// </summary>
        private void SearchCombo_Resize(object sender, System.EventArgs e)
        {
            TextBox1.Width = this.Width;
        }
        /// <summary>
        /// Back to 1, so leaving the text box hides the grid again.
        /// </summary>
        private void ctrl_MouseLeave(object sender, System.EventArgs e)
        {
            indication = 1;
        }
        /// <summary>
        /// Raises the grid above its sibling controls each time it becomes visible.
        /// </summary>
        private void ctrl_VisibleChanged(object sender, System.EventArgs e)
        {
            if (ctrl != null)
                if (ctrl.Visible)
            {
                ctrl.BringToFront();
            }
        }

        /// <summary>
        /// Runs Additinalquery with each "$tag$" replaced by the current Tag and binds the result
        /// straight to the grid, without gridsetting. Example: "select * from T where id = $tag$"
        /// with Tag "42" runs "select * from T where id = 42". The grid is sized to every returned
        /// row with no cap. IsGenericShown is set whether or not rows came back.
        /// </summary>
        private void getadditionaldata()
        {
            if (Additinalquery != "")
            {
                if (this.Tag != null)
                {
                    ctrl.DataSource = DB.GetData(Additinalquery.Replace("$tag$", this.Tag.ToString()));
                    if (ctrl.Rows.Count > 0)
                    {
                        ctrl.Rows[0].Selected = true;
                        ctrl.ClientSize = new Size(ctrl.Width, ctrl.Rows.Count * ctrl.Rows[0].Height + ctrl.ColumnHeadersHeight + 2);
                        ctrl.Visible = true;
                        IsGenericShown = true;
                       
                        
                    }
                    else
                    {
                        ctrl.Visible = false;
                        IsGenericShown = true;
                    }
                }
            }
        }
        /// <summary>
        /// When false, findtxt builds a condition but runs no query.
        /// </summary>
        public bool DirectSearch
        {
            get
            {
                return _DirectSearch;
            }
            set
            {
                _DirectSearch = value;
            }
        }
        /// <summary>
        /// setquery overwrites this for known CtrlType values, both at Load and before each search,
        /// so a value set by the host lasts only for other types.
        /// </summary>
        public string Query
        {
            get
            {
                return _Query;
            }
            set
            {
                _Query = value;
            }
        }
        /// <summary>
        /// findtxt wraps this in parentheses and ANDs it with the typed condition.
        /// </summary>
        public string Filter
        {
            get
            {
                return _filter;
            }
            set
            {
                _filter = value;
            }
        }
        
        /// <summary>
        /// Prepares the grid after each bind. It makes the grid read-only with no added or deleted
        /// rows and full-row single selection, hides columns by HidenMember and by CtrlType, and
        /// sets uniform small fonts. It then hides the grid and reattaches its handlers. Any
        /// exception silently stops the remaining steps.
        /// </summary>
        void gridsetting()
        {
            try
            {
                ctrl.AllowUserToAddRows = false;
                ctrl.AllowUserToDeleteRows = false;
                ctrl.AllowUserToOrderColumns = false;
                ctrl.AllowUserToResizeRows = false;
                ctrl.ScrollBars = ScrollBars.Both;
                ctrl.ReadOnly = true;
                ctrl.ClearSelection();
                ctrl.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                if (HidenMember.Contains(","))
                {
                    string by = HidenMember;
                    char[] split = new char[] { Convert.ToChar(",") };
                    string[] Array = by.Split(split);
                    foreach (string item in Array)
                    {
                        // Names are looked up untrimmed, so a list written "A, B" looks for " B".
                        // A name the grid lacks gives null and is skipped.
                        if (item.Trim() != "" & ctrl.Columns[item] != null) ctrl.Columns[item].Visible = false;
                    }
                }
                else
                {
                    if (HidenMember.Trim() != "" & ctrl.Columns[HidenMember] != null) ctrl.Columns[HidenMember].Visible = false;
                }
                if (CtrlType.ToLower().Trim() == "Patient".ToLower())
                {
                    // Each per-type block sits in its own try, so the first missing column stops
                    // the rest of that block but not the styling below.
                    try
                    {
                        ctrl.Columns["fname"].Visible = false;
                        ctrl.Columns["lname"].Visible = false;
                        ctrl.Columns["DOB_Hidden"].Visible = false;
                        ctrl.Columns["phone_Hidden"].Visible = false;
                        ctrl.Columns["status"].Visible = false;
                    }
                    catch
                    {
                    }
                }
                else if (CtrlType.ToLower().Trim() == "AutoRefillPatient".ToLower())
                {
                    try
                    {
                        ctrl.Columns["fname"].Visible = false;
                        ctrl.Columns["lname"].Visible = false;
                        ctrl.Columns["DOB_Hidden"].Visible = false;
                        ctrl.Columns["phone_Hidden"].Visible = false;
                        ctrl.Columns["status"].Visible = false;
                        ctrl.Columns["ChargeAccount"].Visible = false;
                    }
                    catch
                    {
                    }
                }
                else if (CtrlType.ToLower().Trim() == "ChargeAccount".ToLower())
                {
                    try
                    {
                        ctrl.Columns["Recordid"].Visible = false;
                        ctrl.Columns["patientid"].Visible = false;
                        ctrl.Columns["DOB_Hidden"].Visible = false;
                        ctrl.Columns["Active"].Width = 40;
                    }
                    catch
                    {
                    }
                }
                else if (CtrlType.ToLower().Trim() == "ChargeAccountGroup".ToLower())
                {
                    try
                    {
                        ctrl.Columns["Recordid"].Visible = false;
                        ctrl.Columns["Address"].Width = 300;
                        ctrl.Columns["SNo"].Width = 40;
                        ctrl.Columns["GroupName"].Width = 200;
                    }
                    catch
                    {
                    }
                }
                else if (CtrlType.ToLower().Trim() == "prescriber".ToLower())
                {
                    try
                    {
                        ctrl.Columns["fname"].Visible = false;
                        ctrl.Columns["lname"].Visible = false;
                    }
                    catch
                    {
                    }
                }
                else if (CtrlType.ToLower().Trim() == "alldrug".ToLower())
                {
                    try
                    {
                        ctrl.Columns["DrugName"].Width = 150;
                        ctrl.Columns["DIN"].Width = 70;
                        ctrl.Columns["Manufacturer"].Width = 400;
                        ctrl.Columns["Size"].Width = 50;
                        ctrl.Columns["Class"].Width = 50;
                        ctrl.Columns["Qty"].Width = 120;
                    }
                    catch
                    {
                    }
                }
                else if (CtrlType.ToLower().Trim() == "drug".ToLower())
                {
                    try
                    {
                        ctrl.Columns["isgeneric"].Visible = false;
                        ctrl.Columns["siginfo"].Visible = false;
                        ctrl.Columns["NDC_ProductID"].Visible = false;
                        foreach (DataGridViewColumn col in  ctrl.Columns)
                        {
                            if (col.Visible)
                            {
                                // Hides every visible column whose name contains "qty", except one
                                // named exactly "qty" in any case: "Qty_In_Hand" is hidden, while
                                // "Qty" stays.
                                if (col.Name.ToLower().Contains("qty") && col.Name.ToLower() != "qty")
                                {
                                    col.Visible = false;
                                }                                
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                else if (CtrlType.ToLower().Trim() == "compounddrug".ToLower())
                {
                    try
                    {
                        ctrl.Columns["isgeneric"].Visible = false;
                        ctrl.Columns["siginfo"].Visible = false;
                        ctrl.Columns["NDC_ProductID"].Visible = false;
                    }
                    catch
                    {
                    }
                }
                else if (CtrlType.ToLower().Trim() == "allergydrug".ToLower())
                {
                    try
                    {
                        ctrl.Columns["RecordID"].Visible = false;
                        ctrl.Columns["ALLERGY_CLASS_id"].Visible = false;
                    }
                    catch
                    {
                    }
                }

                // Every column gets centred 6.75-point regular text in the grid's own font family.
                foreach (DataGridViewColumn c in ctrl.Columns)
                {
                    c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    c.DefaultCellStyle.Font = new Font(ctrl.DefaultCellStyle.Font.FontFamily, 6.75f, System.Drawing.FontStyle.Regular);
                }
               

                ctrl.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                ctrl.ColumnHeadersDefaultCellStyle.Font = new Font(ctrl.DefaultCellStyle.Font.FontFamily, 6.75f, System.Drawing.FontStyle.Regular);
                ctrl.ColumnHeadersDefaultCellStyle.BackColor = Color.Black;
                ctrl.MultiSelect = false;
                ctrl.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                ctrl.RowHeadersVisible = false;
                ctrl.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                // Hidden after every setup; TextBox1_TextChanged shows it again when there are
                // rows.
                ctrl.Visible = false;
                if (withEventsField_ctrl != null)
                {
                    // Removing before adding keeps each handler attached once, however many loads
                    // run; removing a handler that is not attached does nothing.
                    withEventsField_ctrl.MouseHover -= new System.EventHandler(this.ctrl_MouseHover);
                    withEventsField_ctrl.MouseLeave -= new System.EventHandler(this.ctrl_MouseLeave);
                    withEventsField_ctrl.VisibleChanged -= new System.EventHandler(this.ctrl_VisibleChanged);
                    withEventsField_ctrl.CellClick -= dgv_CellClick;
                    withEventsField_ctrl.DataError -= dgv_DataError;
                }

                if (withEventsField_ctrl != null)
                {
                    withEventsField_ctrl.MouseHover += new System.EventHandler(this.ctrl_MouseHover);
                    withEventsField_ctrl.MouseLeave += new System.EventHandler(this.ctrl_MouseLeave);
                    withEventsField_ctrl.VisibleChanged += new System.EventHandler(this.ctrl_VisibleChanged);
                    withEventsField_ctrl.CellClick += new DataGridViewCellEventHandler(dgv_CellClick);
                    withEventsField_ctrl.DataError += new DataGridViewDataErrorEventHandler(dgv_DataError);
                }
                ClsGeneral.DgvSearchComboSetting(ctrl,CtrlType);
                
                // With several rows the selection shows as BlueViolet. A lone row, which
                // TextBox1_KeyUp keeps selected, gets a quiet Ivory. An empty grid keeps its
                // colours.
                if (ctrl.RowCount > 1)
                {
                    ctrl.DefaultCellStyle.SelectionBackColor = Color.BlueViolet;
                    ctrl.DefaultCellStyle.SelectionForeColor = Color.White;
                }
                else if (ctrl.RowCount == 1)
                {
                    ctrl.DefaultCellStyle.SelectionBackColor = Color.Ivory;
                    ctrl.DefaultCellStyle.SelectionForeColor = Color.Black;
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// For the Patient type only, paints each row whose Status cell reads "0" red with white
        /// text. The selection colour is red too, so the marking stays visible when the row is
        /// selected. A row whose Status cell is missing or null is skipped by the inner catch.
        /// </summary>
        private void InActiveSetting()
        {
            if (ctrl == null)
            {
                return;
            }
            try
            {
                if (CtrlType == null) return;
                if (CtrlType.ToLower().Trim() != "Patient".ToLower()) return;
                foreach (DataGridViewRow row in ctrl.Rows)
                {
                    try
                    {
                        if (row.Cells["Status"].Value.ToString() == "0")
                        {
                            row.DefaultCellStyle.BackColor = Color.Red;
                            row.DefaultCellStyle.SelectionBackColor = Color.Red;
                            row.DefaultCellStyle.ForeColor = Color.White;
                        }
                    }
                    catch { }
                }
            }
            catch(Exception exp)
            {
                // Other failures are written to the error log with the control and method names.
                Errorlog.WriteError("SearchCombo", "InActiveSetting", exp.Message, exp);
            }
        }
        
        /// <summary>
        /// Aborts the background thread when one is set; any exception from Abort is swallowed.
        /// </summary>
        private void KillThread()
        {
            try
            {
            if (thread_FillLoadRx != null) thread_FillLoadRx.Abort();
            }
            catch { }
        }

        /// <summary>
        /// setquery(false) fills Query and OrderBy for CtrlType without searching. Upper casing
        /// makes typed letters uppercase, matching the uppercased values the builders produce.
        /// </summary>
        private void SearchCombo_Load(object sender, EventArgs e)
        {
            setquery(false);
            TextBox1.CharacterCasing = CharacterCasing.Upper;
            if (ctrl != null) ctrl.Visible = false;
        }

        /// <summary>
        /// Acts only while the grid is visible. Enter on a selected row picks it as a click does,
        /// but keeps focus in the box and selects all its text. If Additinalquery then runs, the
        /// early return keeps the grid showing that result.
        /// </summary>
        private void TextBox1_KeyPress_1(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (ctrl == null) return;
            if (!SetCtr.Visible) return;
            if (ctrl.Rows.Count > 0)
            {
                if (ctrl.SelectedRows.Count > 0)
                {
                    if (ctrl.SelectedRows[0].Index > -1)
                    {
                        if (e.KeyChar == '\r')
                        {
                            locktextchange = true;
                            this.Tag = ctrl.SelectedRows[0].Cells[ValueMember].Value.ToString().Trim();
                            TextBox1.Text = ctrl.SelectedRows[0].Cells[DisplayMember].Value.ToString().Trim();
                            locktextchange = false;
                            TextBox1.SelectAll();


                            if (Additinalquery != "")
                            {
                                if (!IsGenericShown)
                                {
                                    getadditionaldata();
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            // Any other key, or Enter with no selected row, hides the grid. KeyPress fires before
            // the text changes, so TextBox1_TextChanged shows the grid again if the new text finds
            // rows.
            ctrl.Visible = false;
        }
    }
}
