/*
 * Imports fixed-width text files from a folder the user picks into the POS_SigisOtcItemDetail
 * table, then shows that table in a grid. The import button's handler saves the highest RecordID
 * before reading and passes each .txt file to ExtractSigisItemFile. It then deletes either the
 * older rows or the newly read ones, depending on whether every file succeeded.
 * ExtractSigisItemFile cuts each line into fields using the Start and Width rows of
 * POS_OTCItemImportFormat, inserts one row per line and skips a header line.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using System.IO;
using System.Drawing;
using DrateFen.BLL;
using System.Net.Mail;
using DrateFen.Utils;

namespace DrateFen.POS
{
    public class AddSigisOtcItem : Form
    {
        private System.Windows.Forms.Panel grpEligibiltyVarification;
        private System.Windows.Forms.Button btnInvoiceImport;
        private System.Windows.Forms.Label label1__;
        private System.Windows.Forms.DataGridView dgvInvoice;
        private System.ComponentModel.IContainer components = null;
        public AddSigisOtcItem()
        {
            Tag = true;

            InitializeComponent();
        }

        private void btnInvoiceImport_Click(object sender, EventArgs e)
        {
            string strSearchKey = ".txt";

            try
            {
                this.Cursor = Cursors.WaitCursor;
                string selectedPath;
                FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
                folderBrowserDialog1.ShowDialog();
                selectedPath = folderBrowserDialog1.SelectedPath;

                // An empty path means no folder was chosen, so the cursor is restored before
                // leaving.
                if (selectedPath == "")
                {
                    this.Cursor = Cursors.Arrow; return;
                }

                string[] filePaths;

                filePaths = Directory.GetFiles(selectedPath, "*" + strSearchKey);

                if (filePaths.Length > 0)
                {
                    // The old rows go only once every file is read; a file that fails takes back the rows read before it.
                    SqlParameter[] lastRecord = { new SqlParameter("@RecordID", Convert.ToInt32(DB.GetDataField("select isnull(max(RecordID), 0) as RecordID from POS_SigisOtcItemDetail", "RecordID", 0))) };
                    bool imported = true;
                    foreach (string file in filePaths)
                    {
                        // Because && short-circuits, once one file returns false the files after
                        // it are not read at all.
                        imported = imported && ExtractSigisItemFile(file);
                    }
                    // If every file was read, rows at or below the saved RecordID are deleted;
                    // otherwise the rows above it, which this run added, are deleted. Example:
                    // saved max 40 and new rows 41 to 90 means success keeps 41 to 90.
                    DB.GetData("delete from POS_SigisOtcItemDetail where RecordID " + (imported ? "<=" : ">") + " @RecordID", lastRecord);
                    DataTable dtblHistory = DB.GetData("select * from POS_SigisOtcItemDetail");
                    dgvInvoice.DataSource = dtblHistory;
                }
                else
                {
                    Validation.v.MsgBox("File Not Found.");
                }
                this.Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Arrow;
                Errorlog.WriteError("AddSigisOtcItem", "ExtractPrescriberDirFile", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
            }
        }

        private bool ExtractSigisItemFile(string FilePath)
        {
            try
            {
                string[] lines;
                Hashtable hashTable;
                int startPosition, charLength;
                string field, insertValue = "", insertColumns = "";

                lines = File.ReadAllLines(FilePath);
                // An empty file counts as a success and adds nothing.
                if (lines.Length == 0)
                {
                    return true;
                }

                DataTable dtblsplitinfo = DB.GetData("select * from POS_OTCItemImportFormat");

                // With no format rows nothing is inserted, yet the file still reports success.
                if (dtblsplitinfo.Rows.Count > 0)
                {
                    if (lines.Length > 0)
                    {
                        foreach (var line in lines)
                        {
                            hashTable = new Hashtable();
                            for (int i = 0; i < dtblsplitinfo.Rows.Count; i++)
                            {
                                field = dtblsplitinfo.Rows[i]["Field"].ToString();
                                startPosition = Convert.ToInt32(dtblsplitinfo.Rows[i]["Start"].ToString());
                                charLength = Convert.ToInt32(dtblsplitinfo.Rows[i]["Width"].ToString());
                                // Start is 1-based, so a row with Start 13 and Width 5 takes
                                // characters 13 to 17 through Substring(12, 5). A line too short
                                // for any field throws and fails the whole file.
                                string value = line.Substring(startPosition - 1, charLength);
                                // Add throws if the format table lists the same Field twice.
                                hashTable.Add(field, value);
                            }

                            foreach (DictionaryEntry entry in hashTable)
                            {
                                // A line whose UPC field holds the text upc is taken as the
                                // header.
                                if (entry.Key.ToString().ToLower().Trim() == "upc" && entry.Value.ToString().Replace("'", "").ToLower().Trim() == "upc")
                                {
                                    insertColumns = ""; // the header row: none of its columns go in
                                    break;
                                }
                                insertColumns = insertColumns + entry.Key + ",";
                                // Columns and values are built in the same pass over the
                                // hashtable, so they line up even though its order is not fixed.
                                // Single quotes are stripped because each value is wrapped in
                                // quotes inside the SQL text.
                                insertValue = insertValue + "'" + entry.Value.ToString().Replace("'", "").Trim() + "',";
                            }

                            if (insertColumns != "" && insertValue != "")
                            {
                                // Each line becomes its own insert, with the server time in
                                // CreatedDate.
                                DB.GetData("insert into POS_SigisOtcItemDetail (" + insertColumns + "CreatedDate) values(" + insertValue + "'" + ClsDate.ServerDateTime() + "')");
                            }
                            insertValue = "";
                            insertColumns = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("AddSigisOtcItem", "ExtractSigisItemFile", ex.Message, ex);
                Validation.v.MsgBox(ex.Message);
                // Returning false makes the click handler stop importing and delete this run's
                // rows.
                return false;
            }
            return true;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the title panel holding the import button, wires the button's Click to
        /// btnInvoiceImport_Click, and adds the grid that shows the table.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpEligibiltyVarification = new System.Windows.Forms.Panel();
            this.btnInvoiceImport = new System.Windows.Forms.Button();
            this.label1__ = new System.Windows.Forms.Label();
            this.dgvInvoice = new System.Windows.Forms.DataGridView();
            this.grpEligibiltyVarification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInvoice)).BeginInit();
            this.SuspendLayout();
            // 
            // grpEligibiltyVarification
            // 
            this.grpEligibiltyVarification.BackColor = System.Drawing.Color.SteelBlue;
            this.grpEligibiltyVarification.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.grpEligibiltyVarification.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grpEligibiltyVarification.Controls.Add(this.btnInvoiceImport);
            this.grpEligibiltyVarification.Controls.Add(this.label1__);
            this.grpEligibiltyVarification.Location = new System.Drawing.Point(6, 6);
            this.grpEligibiltyVarification.Name = "grpEligibiltyVarification";
            this.grpEligibiltyVarification.Size = new System.Drawing.Size(1009, 41);
            this.grpEligibiltyVarification.TabIndex = 184;
            // 
            // btnInvoiceImport
            // 
            this.btnInvoiceImport.Location = new System.Drawing.Point(437, 8);
            this.btnInvoiceImport.Name = "btnInvoiceImport";
            this.btnInvoiceImport.Size = new System.Drawing.Size(111, 23);
            this.btnInvoiceImport.TabIndex = 6;
            this.btnInvoiceImport.Text = "Item &Import";
            this.btnInvoiceImport.UseVisualStyleBackColor = true;
            this.btnInvoiceImport.Click += new System.EventHandler(this.btnInvoiceImport_Click);
            // 
            // label1__
            // 
            this.label1__.AutoSize = true;
            this.label1__.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1__.ForeColor = System.Drawing.Color.White;
            this.label1__.Location = new System.Drawing.Point(3, 5);
            this.label1__.Name = "label1__";
            this.label1__.Size = new System.Drawing.Size(194, 18);
            this.label1__.TabIndex = 0;
            this.label1__.Text = "Import Sigis Eligible Item";
            // 
            // dgvInvoice
            // 
            this.dgvInvoice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInvoice.Location = new System.Drawing.Point(6, 50);
            this.dgvInvoice.Name = "dgvInvoice";
            this.dgvInvoice.Size = new System.Drawing.Size(1008, 610);
            this.dgvInvoice.TabIndex = 185;
            this.dgvInvoice.TabStop = false;
            // 
            // AddSigisOtcItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1017, 672);
            this.Controls.Add(this.dgvInvoice);
            this.Controls.Add(this.grpEligibiltyVarification);
            this.Name = "AddSigisOtcItem";
            this.Text = "AddSigisOtcItem";
            this.grpEligibiltyVarification.ResumeLayout(false);
            this.grpEligibiltyVarification.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInvoice)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
