/*
 * Edits one drug package record and the plan references attached to it, in a borderless, top-most
 * form. On load, an empty DrugPackID means a new pack and the fields are blanked; otherwise the
 * package row and its plan rows are read from the database into the controls and the plan grid. OK
 * either inserts a new package row and copies every grid row into the plan-reference table under
 * the new identity, or updates the existing row, and then closes the form whether or not the write
 * succeeded. The plan buttons open the DrugPlanRef dialog keyed by DrugPackID and refresh the
 * grid, and ticking a grid row replaces DrugPackID, so that one field steers loading, saving and
 * the plan dialogs. Most handlers show errors through Validation.v.MsgBox and log them with
 * Errorlog.WriteError.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Gma.UserActivityMonitor;
using DrateFen.BLL;
using DrateFen.Controls;

namespace DrateFen.POS
{
    public partial class AddDrugPack : Form
    {
        #region Data Member

        IContainer components = null;
        /// <summary>
        /// Parent drug id, written as the DrugID column of a new package row. save passes it
        /// through SqlNumber, so an empty or non-numeric value fails the insert with a
        /// FormatException. Cancel resets it to "" before closing.
        /// </summary>
        public string DrugID = "";



        /// <summary>
        /// Record id of the pack being edited. An empty string puts both the Load handler and
        /// btnOk_Click into new-pack mode. It is also the DrugPackRefID filter for the plan grid
        /// and the value handed to the DrugPlanRef dialog.
        /// </summary>
        public string DrugPackID = "";
        #endregion

        #region Constructor

        public AddDrugPack()
        {
            Tag = true;
            InitializeComponent();
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Wired to the form's Load event in the designer.
        /// </summary>
        private void SearchCopyDrug_Load(object sender, EventArgs e)
        {
            try
            {
                txtPack.Focus();
                txtPack.Select();



                // These zeros only survive when an existing id finds no row. For a new pack
                // blankcontols clears both boxes, and a found row overwrites them in getdata.
                txtODBCost.Text = "0";
                txtPack.Text = "0";
                if (DrugPackID == "")
                {
                    blankcontols();
                }
                else
                {
                    // The package fields and the plan grid are filled by two separate queries,
                    // each filtered by DrugPackID.
                    getdata();
                    getplan();
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("AddDrugPack", "SearchCopyDrug_Load", ex.Message, ex);
            }
        }


        #endregion

        #region Method

        private void getdrug()
        {
            DataTable dt = DrateFen.BLL.DB.GetData("Select * from rx_drug where recordid = " + SqlNumber(DrugPackID) + "");
            if (dt.Rows.Count > 0)
            {
                txtVolume.Text = dt.Rows[0]["Qty_In_Hand"].ToString();
                txtUnitCost.Text = dt.Rows[0]["Min_Qty_On_Hand"].ToString();
            }
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. A null value becomes an empty string.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Parses the value as a long and returns its plain digits, e.g. " 42" gives "42". Empty or
        /// non-numeric input throws, which stops the query before it is built.
        /// </summary>
        private static string SqlNumber(string value)
        {
            long number;
            if (!long.TryParse(value, out number))
                throw new FormatException("Invalid record id.");
            return number.ToString();
        }
        #endregion




        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clearing DrugID lets the calling code tell a cancelled dialog from one that kept its
            // drug id.
            DrugID = "";
            Close();
        }



        /// <summary>
        /// Inserts a new package row from the current controls and, for a new pack, writes the
        /// grid's plan rows under the new record id. It is only reached from btnOk_Click when
        /// DrugPackID is empty.
        /// </summary>
        private void save()
        {
            try
            {
                if (DrugID != "" || DrugID != null)
                {
                    int mainpharma;
                    int odbmonit;
                    int inactive;

                    if (chkMainPharma.Checked)
                        mainpharma = 1;
                    else
                        mainpharma = 0;

                    if (chkOdbMonitored.Checked)
                        odbmonit = 1;
                    else
                        odbmonit = 0;

                    if (chkInactiveThisPack.Checked)
                        inactive = 1;
                    else
                        inactive = 0;


                    // The insert and SCOPE_IDENTITY run in one batch, so the returned table holds
                    // the new row's identity in column recid. The column list and value list must
                    // stay in the same order. Checkboxes are stored as 1 or 0, and the combo boxes
                    // as their selected index.
                    DataTable dt = DrateFen.BLL.DB.GetData("insert into Rx_DrugPackage( DrugID,Package,UnitCost,ODBCost,AcqCost,OtyOnHand,MinQty,MaxQty,Lot,UPC,SKU,Expiry,Mckesson,ABBC,KandF,Status  ,LastOnlineDate,LastModifiedDate,sellingUnitPrice,sellingAcqPrice,volume,odbpack,defaultdays,defaultqty,splitlabel  ,splitlabel1,shrink,maintainbypharma,odbmonitored)  values (" + SqlNumber(DrugID) + ",'" + SqlValue(txtPack.Text) + "','" + SqlValue(txtUnitCost.Text) + "','" + SqlValue(txtODBCost.Text) + "', '" + SqlValue(txtAcqCost.Text) + "','" + SqlValue(txtOnHand.Text) + "','" + SqlValue(txtMinQty.Text) + "','" + SqlValue(txtMaxQty.Text) + "','" + SqlValue(txtLOT.Text) + "','" + SqlValue(txtUPC.Text) + "' ,'" + SqlValue(txtSKU.Text) + "','" + dtpexpiry.Value.ToString() + "','" + SqlValue(txtMckesson.Text) + "','" + SqlValue(txtABBC.Text) + "','" + SqlValue(txtKF.Text) + "','" + inactive + "' ,'" + dtplastUpdate.Value.ToString() + "','" + dtplastModified.Value.ToString() + "','" + SqlValue(txtSellingUnit.Text) + "','" + SqlValue(txtSellingAcq.Text) + "','" + SqlValue(txtVolume.Text) + "','" + SqlValue(txtODBPack.Text) + "'  ,'" + SqlValue(txtDefaultDays.Text) + "','" + SqlValue(txtDefaultQty.Text) + "','" + cmbSpliLabel.SelectedIndex + "','" + SqlValue(txtSplitlabel.Text) + "','" + cmbShrink.SelectedIndex + "','" + mainpharma + "','" + odbmonit + "'); select SCOPE_IDENTITY() as 'recid'");
                    if (dt.Rows.Count > 0)
                    {

                        // Plans added to a pack that is not yet saved exist only in the grid,
                        // loaded from the dialog's dtData. They are written here, with recid as
                        // their DrugPackRefID.
                        if (DrugPackID == "" || DrugPackID == null)
                        {
                            for (int i = 0; i < dgvPlan.Rows.Count; i++)
                            {
                                // Each grid row must have non-null PlanID, DIN, PackSize, Cost and
                                // RxPrice cells. A null cell throws on ToString, and by then the
                                // package row has already been inserted.
                                DrateFen.BLL.DB.GetData("insert into Rx_DrugPlanRef (DrugPackRefID,PlanID,PseudoDin,PackSize,Cost,RxPrice) values  ('" + SqlValue(dt.Rows[0]["recid"].ToString()) + "','" + SqlValue(dgvPlan.Rows[i].Cells["PlanID"].Value.ToString()) + "', '" + SqlValue(dgvPlan.Rows[i].Cells["DIN"].Value.ToString()) + "','" + SqlValue(dgvPlan.Rows[i].Cells["PackSize"].Value.ToString()) + "', '" + SqlValue(dgvPlan.Rows[i].Cells["Cost"].Value.ToString()) + "','" + SqlValue(dgvPlan.Rows[i].Cells["RxPrice"].Value.ToString()) + "')");

                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {

                // Rethrown so that btnOk_Click shows and logs the error.
                throw;
            }
        }

        /// <summary>
        /// Resets every field for a new pack. Both combo boxes go to index 0, which is "Split By
        /// Qty Per Label" and "Do Not Shrink" in the designer lists. The plan grid is unbound.
        /// </summary>
        private void blankcontols()
        {
            try
            {
                txtPack.Text = "";
                txtUnitCost.Text = "";
                txtODBCost.Text = "";
                txtAcqCost.Text = "";
                txtOnHand.Text = "";
                txtMinQty.Text = "";
                txtMaxQty.Text = "";
                txtLOT.Text = "";
                txtUPC.Text = "";
                txtSKU.Text = "";
                dtpexpiry.Text = "";
                txtMckesson.Text = "";
                txtABBC.Text = "";
                txtKF.Text = "";
                chkInactiveThisPack.Checked = false;
                txtSellingUnit.Text = "";
                txtSellingUnit.Text = "";
                txtSellingAcq.Text = "";
                txtVolume.Text = "";
                txtODBPack.Text = "";
                txtDefaultDays.Text = "";
                cmbSpliLabel.SelectedIndex = 0;
                cmbShrink.SelectedIndex = 0;
                txtSplitlabel.Text = "";
                chkMainPharma.Checked = false;
                chkOdbMonitored.Checked = false;
                dgvPlan.DataSource = null;

            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Loads the package row whose recordid matches DrugPackID and copies its columns into the
        /// controls. If no row is found, the controls keep whatever they held.
        /// </summary>
        private void getdata()
        {
            try
            {
                DataTable dt = null;
                if (DrugPackID != "" || DrugPackID != null)
                {
                    dt = DrateFen.BLL.DB.GetData("Select * from rx_drugpackage where recordid =  '" + SqlValue(DrugPackID) + "'");
                    if (dt.Rows.Count > 0)
                    {
                        txtPack.Text = dt.Rows[0]["Package"].ToString();
                        txtUnitCost.Text = dt.Rows[0]["UnitCost"].ToString();
                        txtODBCost.Text = dt.Rows[0]["ODBCost"].ToString();
                        txtAcqCost.Text = dt.Rows[0]["AcqCost"].ToString();
                        txtOnHand.Text = dt.Rows[0]["OtyOnHand"].ToString();
                        txtMinQty.Text = dt.Rows[0]["MinQty"].ToString();
                        txtMaxQty.Text = dt.Rows[0]["MaxQty"].ToString();
                        txtLOT.Text = dt.Rows[0]["Lot"].ToString();
                        txtUPC.Text = dt.Rows[0]["UPC"].ToString();
                        txtSKU.Text = dt.Rows[0]["SKU"].ToString();
                        // Convert.ToDateTime throws on a database null. The assignments after it
                        // are then skipped, and the catch below reports and logs the error.
                        dtpexpiry.Value = Convert.ToDateTime(dt.Rows[0]["Expiry"]);
                        dtplastModified.Value = Convert.ToDateTime(dt.Rows[0]["LastOnlineDate"]);
                        dtplastUpdate.Value = Convert.ToDateTime(dt.Rows[0]["LastModifiedDate"]);
                        txtMckesson.Text = dt.Rows[0]["Mckesson"].ToString();
                        txtABBC.Text = dt.Rows[0]["ABBC"].ToString();
                        txtKF.Text = dt.Rows[0]["KandF"].ToString();
                        // Only the text "0" leaves the box unchecked; any other stored value
                        // checks it. This matches the 1 or 0 that save and update write.
                        if (dt.Rows[0]["Status"].ToString() == "0")
                        {
                            chkInactiveThisPack.Checked = false;
                        }
                        else
                        {
                            chkInactiveThisPack.Checked = true;
                        }
                        txtSellingUnit.Text = dt.Rows[0]["sellingUnitPrice"].ToString();
                        txtSellingAcq.Text = dt.Rows[0]["sellingAcqPrice"].ToString();
                        txtVolume.Text = dt.Rows[0]["volume"].ToString();
                        txtODBPack.Text = dt.Rows[0]["odbpack"].ToString();
                        txtDefaultDays.Text = dt.Rows[0]["defaultdays"].ToString();
                        txtDefaultQty.Text = dt.Rows[0]["defaultqty"].ToString();
                        // The stored index goes straight back into SelectedIndex. cmbSpliLabel has
                        // three items (0–2) and cmbShrink four (0–3). A larger stored number
                        // throws ArgumentOutOfRangeException, which is caught below.
                        cmbSpliLabel.SelectedIndex = Convert.ToInt16(dt.Rows[0]["splitlabel"].ToString());
                        cmbShrink.SelectedIndex = Convert.ToInt16(dt.Rows[0]["shrink"].ToString());
                        txtSplitlabel.Text = dt.Rows[0]["splitlabel1"].ToString();
                        if (dt.Rows[0]["maintainbypharma"].ToString() == "0")
                        {
                            chkMainPharma.Checked = false;
                        }
                        else
                        {
                            chkMainPharma.Checked = true;
                        }
                        if (dt.Rows[0]["odbmonitored"].ToString() == "0")
                        {
                            chkOdbMonitored.Checked = false;
                        }
                        else
                        {
                            chkOdbMonitored.Checked = true;
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("AddDrugPack", "getdata", ex.Message, ex);
            }
        }

        /// <summary>
        /// Rewrites every package column except DrugID on the row whose recordid equals DrugPackID.
        /// It writes no plan rows. It has no catch of its own, so failures surface in btnOk_Click.
        /// </summary>
        private void update()
        {
            if (DrugID != "" || DrugID != null)
            {
                int mainpharma;
                int odbmonit;
                int inactive;

                if (chkMainPharma.Checked)
                    mainpharma = 1;
                else
                    mainpharma = 0;

                if (chkOdbMonitored.Checked)
                    odbmonit = 1;
                else
                    odbmonit = 0;

                if (chkInactiveThisPack.Checked)
                    inactive = 1;
                else
                    inactive = 0;
                DrateFen.BLL.DB.GetData("update Rx_DrugPackage set  \tPackage\t = '" + SqlValue(txtPack.Text) + "',UnitCost=\t'" + SqlValue(txtUnitCost.Text) + "', ODBCost ='" + SqlValue(txtODBCost.Text) + "', AcqCost  = '" + SqlValue(txtAcqCost.Text) + "',OtyOnHand\t='" + SqlValue(txtOnHand.Text) + "',MinQty = '" + SqlValue(txtMinQty.Text) + "', MaxQty\t='" + SqlValue(txtMaxQty.Text) + "',Lot\t='" + SqlValue(txtLOT.Text) + "',UPC\t='" + SqlValue(txtUPC.Text) + "',  SKU   ='" + SqlValue(txtSKU.Text) + "', Expiry\t='" + dtpexpiry.Value.ToString() + "',Mckesson=\t'" + SqlValue(txtMckesson.Text) + "',\tABBC='" + SqlValue(txtABBC.Text) + "', KandF='" + SqlValue(txtKF.Text) + "',Status=\t'" + inactive + "',  LastOnlineDate   ='" + dtplastUpdate.Value.ToString() + "', LastModifiedDate =  '" + dtplastModified.Value.ToString() + "',\tsellingUnitPrice\t='" + SqlValue(txtSellingUnit.Text) + "',sellingAcqPrice\t='" + SqlValue(txtSellingAcq.Text) + "',\t volume\t='" + SqlValue(txtVolume.Text) + "',odbpack=\t'" + SqlValue(txtODBPack.Text) + "' ,defaultdays  =  '" + SqlValue(txtDefaultDays.Text) + "',defaultqty\t='" + SqlValue(txtDefaultQty.Text) + "',splitlabel\t='" + cmbSpliLabel.SelectedIndex + "',splitlabel1=\t'" + SqlValue(txtSplitlabel.Text) + "',shrink='" + cmbShrink.SelectedIndex + "',maintainbypharma=\t'" + mainpharma + "',odbmonitored  =  '" + odbmonit + "' where recordid = '" + SqlValue(DrugPackID) + "'");
            }
        }

        /// <summary>
        /// An empty DrugPackID inserts a new pack; any other value updates that record.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {

            try
            {
                if (DrugPackID == "")
                {
                    save();
                }
                else
                {
                    update();
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("AddDrugPack", "btnOk_Click", ex.Message, ex);
            }
            finally
            {
                // Runs after success and after a caught error alike, so a failed save also closes
                // the form once the message has been shown.
                Close();
            }
        }

        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the Enter key (character 13) moves focus to OK; all other keys pass through
            // untouched.
            if (e.KeyChar != (char)13)
                return;
            btnOk.Focus();
            btnOk.Select();
        }
        

        private void btnSearch_Enter(object sender, EventArgs e)
        {
            // Keyboard focus reuses the mouse-hover styling, so tabbing onto a button highlights
            // it the same way as hovering.
            btnSearch_MouseEnter(sender, e);
        }

        private void btnSearch_Leave(object sender, EventArgs e)
        {
            btnSearch_MouseLeave(sender, e);
        }

        private void btnSearch_MouseEnter(object sender, EventArgs e)
        {
            ClsGeneral.MouseHoverSelect((Button)sender);
        }

        private void btnSearch_MouseLeave(object sender, EventArgs e)
        {
            // Restores the button's normal look, passing its current Enabled state so a disabled
            // button keeps its disabled styling.
            ClsGeneral.EnabledButton(new Button[1]
            {
        (Button)sender
            }, ((Control)sender).Enabled);
        }


        private void txtPack_Leave(object sender, EventArgs e)
        {
        }

        private void txtPack_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtOrderqty_Leave(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
            }
        }



        /// <summary>
        /// Opens the plan dialog for the current pack id, which may be empty for a pack not yet
        /// saved, then refreshes the grid from the dialog's result.
        /// </summary>
        private void btnAddNewPack_Click(object sender, EventArgs e)
        {
            try
            {

                DrugPlanRef frm = new DrugPlanRef();
                ClsGeneral.MDIFormSetting(this);
                ClsGeneral.FormSetting(frm);
                SendToBack();
                frm.BringToFront();
                frm.DrugPackRefID = DrugPackID.Trim();
                ClsGeneral.BackGroundBlackPopup(frm);
                DataTable dt = frm.dtData;
                // When the dialog returns rows, they are shown as they are, without a database
                // round trip. Otherwise the grid is reloaded from the plan-reference table.
                if (dt.Rows.Count > 0)
                {
                    dgvPlan.DataSource = dt;
                    DGvPlanSetting();
                }
                else
                {
                    getplan();
                }


            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("GARLADOR.Drug", "btnUpdateQtyOnHand_Click", ex.Message, ex);
            }
        }

        private void btnRemovePack_Click(object sender, EventArgs e)
        {

        }

        private void btnEditPack_Click(object sender, EventArgs e)
        {
            try
            {
                // Editing needs a saved pack, so an id of "" or "0" does nothing.
                if (DrugPackID != "" && DrugPackID != "0")
                {
                    DrugPlanRef frm = new DrugPlanRef();
                    ClsGeneral.MDIFormSetting(this);
                    ClsGeneral.FormSetting(frm);
                    SendToBack();
                    frm.BringToFront();
                    frm.DrugPackRefID = DrugPackID.Trim();
                    ClsGeneral.FormSetting(frm);
                    ClsGeneral.BackGroundBlackPopup(frm);
                    // Reloads from the database after the dialog, so changes it saved appear in
                    // the grid.
                    getplan();
                }



            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("GARLADOR.Drug", "btnUpdateQtyOnHand_Click", ex.Message, ex);
            }
        }
        /// <summary>
        /// Formats the plan grid after it is rebound. It relies on the column names produced by
        /// getplan or by the dialog's table. A missing column throws, and the empty catch leaves
        /// the remaining settings unapplied.
        /// </summary>
        private void DGvPlanSetting()
        {
            try
            {
                ClsGeneral.DgvSetting(dgvPlan, true, "Cost", "SNo,Select");
                // Keeps the grid's existing font family and only shrinks the size.
                dgvPlan.DefaultCellStyle.Font = new Font(dgvPlan.DefaultCellStyle.Font.FontFamily, 6.75F, FontStyle.Regular);
                dgvPlan.Visible = true;
                dgvPlan.Columns["RecordId"].Visible = false;
                dgvPlan.Columns["DrugPackRefID"].Visible = false;
                dgvPlan.Columns["PlanID"].Visible = false;
                dgvPlan.Columns["SNo"].Width = 30;
                dgvPlan.Columns["Select"].Width = 30;
                dgvPlan.Columns["Select"].HeaderText = "";
                dgvPlan.Columns["PlanName"].Width = 70;
                dgvPlan.Columns["PseudoDin"].Width = 45;
                dgvPlan.Columns["PackSize"].Width = 40;
                dgvPlan.Columns["Cost"].Width = 35;
                dgvPlan.Columns["RxPrice"].Width = 45;

            }
            catch (Exception)
            {
            }

        }
        private void getplan()
        {
            // Numbers the rows by recordid descending, so the newest plan reference gets SNo 1.
            // The left join keeps plan rows with no matching insurance record, whose PlanName is
            // then null.
            DataTable dt = DrateFen.BLL.DB.GetData("select row_number() over(order by drug.recordid desc) as 'SNo', ins.PlanName, drug.* from Rx_DrugPlanRef drug left join RX_Insurance ins on drug.PlanID=ins.RecordID where drug.drugpackrefid = '" + SqlValue(DrugPackID) + "'");
            // When the pack has no plans, the grid keeps its previous data source.
            if (dt.Rows.Count > 0)
            {
                dgvPlan.DataSource = dt;
                DGvPlanSetting();

            }
        }

        private void btnChooseUpdateable_Click(object sender, EventArgs e)
        {

        }
        private void dgvPlan_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex -1 is the column header row, so clicks there are ignored.
                if (e.RowIndex > -1)
                {
                    // Convert.ToBoolean turns a null cell into false, so the first click on an
                    // untouched row ticks it.
                    dgvPlan.Rows[e.RowIndex].Cells["select"].Value = !Convert.ToBoolean(dgvPlan.Rows[e.RowIndex].Cells["select"].Value);
                    if (Convert.ToBoolean(dgvPlan.Rows[e.RowIndex].Cells["select"].Value))
                    {
                        dgvPlan.Rows[e.RowIndex].Cells["select"].Style.SelectionBackColor = ClsGeneral.GridSNoColor;
                        dgvPlan.Rows[e.RowIndex].Cells["SNo"].Style.SelectionBackColor = ClsGeneral.GridSNoColor;
                        // Ticking makes the row's pack reference the current DrugPackID. From then
                        // on, OK, getplan and the plan buttons work on that pack.
                        DrugPackID = dgvPlan.Rows[e.RowIndex].Cells["Drugpackrefid"].Value.ToString();
                       

                    }
                    else
                    {
                        // Unticking keeps DrugPackID, so OK still updates the pack being edited.
                        dgvPlan.Rows[e.RowIndex].Cells["select"].Style.SelectionBackColor = ClsGeneral.GridSNoEmptyColor;
                        dgvPlan.Rows[e.RowIndex].Cells["SNo"].Style.SelectionBackColor = ClsGeneral.GridSNoEmptyColor;
                    }
                }
            }
            catch (Exception ex)
            {
                Validation.v.MsgBox(ex.Message);
                DrateFen.BLL.Errorlog.WriteError("GARLADOR.Drug", "dgvpackage_CellClick", ex.Message, ex);
            }
        }
    }
}
