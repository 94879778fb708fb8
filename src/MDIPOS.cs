/*
 * Hosts every working screen of the point-of-sale shell inside one full-window panel and runs the
 * idle auto-lock. LoadForm is the single entry point that every menu handler uses: it strips a
 * form of its window chrome, swaps out any earlier copy with the same name and docks the new one
 * into panel1, while the shared RxPOSForm instance is only ever reset and never replaced. Home and
 * panel1_ControlRemoved keep that RxPOSForm as the one screen that stays and give its SKU box the
 * focus again. Global input hooks stamp ClsGeneral.LastActionDatetime on every key or mouse event,
 * and the one-second timer compares that stamp with ClsGeneral.AutoLockTimeGapInSec to raise the
 * access-code popup.
 */
using DrateFen.Administration;
using ClsGeneral = DrateFen.BLL.ClsGeneral;
using GlobalData;
using GARLADOR;
using GARLADOR.Inventory;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Windows.Forms;
using static DrateFen.Validation;
using Gma.UserActivityMonitor;

namespace DrateFen
{
    public partial class MDIPOS : Form
    {
        /// <summary>
        /// Created in MDIPOS_Load, not in the constructor; it delivers system-wide keyboard and
        /// mouse events to the HookManager_* handlers.
        /// </summary>
        public GlobalEventProvider globalEventProvider1;
        /// <summary>
        /// Counter used only by ShowNewForm for the titles it gives new windows; the post-increment
        /// means the first one is "Window 0".
        /// </summary>
        int childFormNumber = 0;
        public string dept;
        public string Category;
        public string Mode;
        public Decimal Tax;
        public int Qty;
        public string DisType;
        public Decimal UnitPrice;
        public Decimal DisAmount;
        public int rowindex;
        public bool isPrintReportOptionOpen = false;
        public int IsAdmin = 0;
        public string Description;
        /// <summary>
        /// Built once when the MDIPOS is constructed and reused for the whole session: LoadForm,
        /// Home and patientPaymentToolStripMenuItem_Click all work on this instance, so its device
        /// state outlives any other screen.
        /// </summary>
        RxPOSForm ObjPOSForm = new RxPOSForm();
        /// <summary>
        /// Holds the result of the last panel1.Controls.Find call made in LoadForm; no other method
        /// reads it.
        /// </summary>
        Control[] ctrls;

        /// <summary>
        /// IsAdminLogin is stored before InitializeComponent, and only ProcessRx_Load_Once reads
        /// it, when Load fires; 1 selects the admin path and any other value opens the sales
        /// screen.
        /// </summary>
        public MDIPOS(int IsAdminLogin)
        {
            IsAdmin = IsAdminLogin;
            IsMdiContainer = true;
            InitializeComponent();
        }

        /// <summary>
        /// Shows the admin setup form through BackGroundBlackPopup and then closes this shell;
        /// closing raises FormClosing, so MdiParent_FormClosing runs afterwards.
        /// </summary>
        private void AdminSetup()
        {
            AdminSetup frm = new AdminSetup();
            ClsGeneral.BackGroundBlackPopup(frm);  
            Close();
        }

        /// <summary>
        /// Decides what the shell shows first: an admin login disables panel1 and goes to
        /// AdminSetup, while any other login loads the shared RxPOSForm into the panel.
        /// </summary>
        public void ProcessRx_Load_Once()
        {
            try
            {
                if (IsAdmin == 1)
                {
                    panel1.Enabled = false;
                    AdminSetup();
                }
                else
                {
                    LoadForm(ObjPOSForm);
                }
            }
            catch (Exception ex)
            {
                // Any exception from either path is written to the error log under this form and
                // method name and also shown to the user, so the shell stays open.
                DrateFen.BLL.Errorlog.WriteError("ProcessRx", "ProcessRx_Load", ex.Message, ex);
                v.MsgBox(ex.Message);
            }
            finally
            {
            }
        }

        private void ShowNewForm(object sender, EventArgs e)
        {
            Form childForm = new Form();
            childForm.MdiParent = this;
            childForm.Text = "Window " + childFormNumber++;
            childForm.Show();
        }

        /// <summary>
        /// Embeds frm in panel1 as a borderless, maximized child, but only when frm.Tag already
        /// holds true; a null Tag becomes false here, so such a form is never added and nothing
        /// else happens.
        /// </summary>
        public void LoadForm(Form frm)
        {
            // Cleared on every call, before the Tag test, so callers see false even when the form
            // ends up not being shown.
            GlobalVariables.ControlRemoved = false;
            frm.Tag = frm.Tag == null ? false : frm.Tag;
            if ((bool)frm.Tag == true)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    // The search is by the form's Name and goes through nested children too (the
                    // true argument), so it finds an earlier copy of the same screen wherever it
                    // sits in the panel.
                    ctrls = panel1.Controls.Find(frm.Name, true);
                    foreach (Control ctrl in ctrls)
                    {
                        // The type check goes by full type name in lower case, so only
                        // DrateFen.RxPOSForm counts as the sales screen; every other earlier copy
                        // is dropped, so each screen shows at most once.
                        if (frm.GetType().ToString().ToLower().Trim() != "DrateFen.RxPOSForm".ToLower().Trim())
                        {
                            // Removing a control raises panel1_ControlRemoved, which puts the
                            // focus back on the SKU box of the RxPOSForm, if one is present.
                            panel1.Controls.Remove(ctrl);
                        }
                        else
                        {
                            ((RxPOSForm)ctrl).Reset();
                        }
                    }

                    if (frm.GetType().ToString().ToLower().Trim() != "DrateFen.RxPOSForm".ToLower().Trim())
                    {
                        // The shared styling from ClsGeneral is applied to every screen except
                        // RxPOSForm.
                        ClsGeneral.MDIFormSetting(frm);
                    }
                    // Setting MdiParent makes the form non-top-level, which a Form needs before it
                    // can be added to panel1.Controls a few lines below.
                    frm.MdiParent = this;
                    frm.ControlBox = false;
                    frm.Text = "";
                    frm.FormBorderStyle = FormBorderStyle.None;
                    ColorConverter cc = new ColorConverter();
                    // ColorConverter reads the HTML hex string, so every embedded screen gets the
                    // same light blue background no matter what the designer set.
                    frm.BackColor = (Color)cc.ConvertFromString("#ddeaf8");
                    // KeyPreview lets the form see keystrokes before its focused child control
                    // does, so form-level shortcuts keep working once it is embedded.
                    frm.KeyPreview = true;
                    frm.ShowInTaskbar = false;

                    frm.WindowState = FormWindowState.Maximized;
                    MemoryManagement.FlushMemory();
                    // Adding the form as a control of a docked-fill panel keeps it under the menu
                    // strip instead of floating as a real MDI window.
                    panel1.Controls.Add(frm);
                    frm.Visible = true;
                    frm.BringToFront();
                }
                catch
                {
                }
                finally
                {
                    Cursor = Cursors.Arrow;
                }
            }
        }


        private void OpenFile(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFileDialog.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string FileName = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Runs on every close of the shell, including the one AdminSetup triggers and the one
        /// Application.Exit raises.
        /// </summary>
        private void MdiParent_FormClosing(object sender, FormClosingEventArgs e)
        {
            MemoryManagement.FlushMemory();
            System.Diagnostics.Process[] RemoteProcesses =
               System.Diagnostics.Process.GetProcesses();
            // Checks every process on the machine and kills each one whose main module matches
            // either of the two executable names compared in lower case, so all running copies end
            // together.
            foreach (System.Diagnostics.Process proc in RemoteProcesses)
            {
                try
                {
                    // Reading MainModule throws for processes this one cannot inspect, such as
                    // system processes; the empty catch skips those and goes on to the next.
                    if ((proc.MainModule.ModuleName.ToLower() == "dratefen.exe") || (proc.MainModule.ModuleName.ToLower() == "pharmaxlpos.exe"))
                    {
                        proc.Kill();
                    }
                }
                catch
                {
                }
            }

        }

        private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialog.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string FileName = saveFileDialog.FileName;
            }
        }

        private void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        private void TileVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void TileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void ArrangeIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.ArrangeIcons);
        }

        /// <summary>
        /// Closes only real MDI children; screens embedded in panel1 by LoadForm are controls of
        /// the panel, not entries in MdiChildren.
        /// </summary>
        private void CloseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form childForm in MdiChildren)
            {
                childForm.Close();
            }
        }

        /// <summary>
        /// setColor is called after LoadForm, so whatever it sets is applied on top of the styling
        /// LoadForm has just given the form.
        /// </summary>
        private void batchReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            POS_BatchReport Obj = new POS_BatchReport();
            LoadForm(Obj);
            Obj.setColor();
        }

     
        private void ReprintReceiptReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(new DrateFen.POS.POSReports.ReprintReceipt());
        }

        private void ChgAccReceiptReprintReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(new DrateFen.POS.POSReports.ChargeAccReceiptReprint());
        }


        private void CCReceiptReprintReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(new DrateFen.POS.POSReports.CardProcessSummaryReport());
        }

        private void TestReport_Click(object sender, EventArgs e)
        {
            LoadForm(new POS.POSReports.PrintReportOption());
        }

        private void SalesReport_Click(object sender, EventArgs e)
        {
            LoadForm(new POS.POSReports.SalesTaxReports());
        }

        private void OrderReport_Click(object sender, EventArgs e)
        {
            LoadForm(new POS.POSReports.OrderSummaryReport());
        }

        /// <summary>
        /// setColorToGrid runs after the form is embedded, the same order
        /// batchReportToolStripMenuItem_Click follows.
        /// </summary>
        private void NursingPatienReport_Click(object sender, EventArgs e)
        {
            POS.POSReports.NursingHomeReport Obj = new POS.POSReports.NursingHomeReport();
            LoadForm(Obj);
            Obj.setColorToGrid();
        }

        private void PickedUpReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(new DrateFen.POS.POSReports.PickedUpReport());
        }

        private void NonPickedUpReceiptReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(new DrateFen.POS.POSReports.NonPickedUpReport());
        }

        private void returnedRxReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(new ReturnedRxReport());
        }

        private void InventoryVendorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(new VendorFile());
        }

        private void InventoryUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(new InventoryUpdate());
        }

        private void ReturnInventoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(new ReturnInventory());
        }

        private void ReorderInventoryMgmtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(new RecorderInventoryReport());
        }

        private void DrugtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(new POS.Drug());
        }

        private void RegularInventoryMgmtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(new RegularInvMgmt());
        }

        private void reportsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            LoadForm(new PCCharge.Report());
        }

        private void transactionInquiryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(new PCCharge.TransInquiry());
        }

        private void settlementEndOfDayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(new PCCharge.Batch());
        }

        private void categoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(new POS_Category());
        }

        /// <summary>
        /// Fires every 1000 ms (set in the designer); the title is rebuilt each tick from the
        /// server clock, not the local one, plus the pharmacy name and user id.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {            
            this.Text = "PharmaXL POS - " + GlobalVariables.PharmacyName + " - " + ClsDate.ServerDateTime().ToString("MM/dd/yyyy hh:mm:ss tt") + "          Sales Rep : " + GlobalVariables.UserId;

            // Locks only when auto-lock is on (gap > 0), no lock is already in progress, and the
            // local idle time is past the gap; for example, with a gap of 300 and a last action
            // 301 seconds ago, 301 > 300 and the lock opens, while at 300 seconds exactly it does
            // not.
            if (ClsGeneral.AutoLockTimeGapInSec > 0 && ClsGeneral.IsLocked == false && (DateTime.Now - ClsGeneral.LastActionDatetime).TotalSeconds > ClsGeneral.AutoLockTimeGapInSec)
            {
                // The flag is raised before the popup is shown, so ticks that arrive before
                // BackGroundBlackPopup returns fail the IsLocked test and cannot open a second
                // lock screen.
                ClsGeneral.IsLocked = true;
                AccesCodeNew frm = new AccesCodeNew();
                ClsGeneral.MDIFormSetting(frm);
                frm.StartPosition = FormStartPosition.CenterScreen;
                ClsGeneral.BackGroundBlackPopup(frm);
                // The stamp is reset after the popup returns, so the idle count starts again from
                // the unlock and not from the last input before it.
                ClsGeneral.LastActionDatetime = DateTime.Now;
                ClsGeneral.IsLocked = false;
            }
        }

        /// <summary>
        /// Order matters here: the hooks are installed, the icon is set, and only then does
        /// ProcessRx_Load_Once choose between the admin popup and the sales screen.
        /// </summary>
        private void MDIPOS_Load(object sender, EventArgs e)
        {
            try
            {
                // Maximized leaves the window at its design size where no window manager runs (Mono under Xvfb).
                Bounds = Screen.PrimaryScreen.WorkingArea;
                // Mono fills each menu title with the strip's BackColor (white, as the titles are); .NET shows the menu image there.
                menuStrip1.BackColor = Color.Transparent;
                // If the global hook cannot be created, the empty catch below lets the form load
                // anyway, but no input will then stamp LastActionDatetime, so the timer locks once
                // the gap has passed whatever the user does.
                globalEventProvider1 = new Gma.UserActivityMonitor.GlobalEventProvider();

                globalEventProvider1.MouseMove += new MouseEventHandler(this.HookManager_MouseMove);
                globalEventProvider1.MouseClick += new MouseEventHandler(this.HookManager_MouseClick);

                globalEventProvider1.KeyPress += new KeyPressEventHandler(this.HookManager_KeyPress);
                globalEventProvider1.KeyDown += new KeyEventHandler(this.HookManager_KeyDown);

                globalEventProvider1.MouseDown += new MouseEventHandler(this.HookManager_MouseDown);
                globalEventProvider1.MouseUp += new MouseEventHandler(this.HookManager_MouseUp);
                globalEventProvider1.KeyUp += new KeyEventHandler(this.HookManager_KeyUp);
                globalEventProvider1.MouseDoubleClick += new MouseEventHandler(this.HookManager_MouseDoubleClick);     
             }
            catch { }


            // Replaces the icon that InitializeComponent loaded from the form resources with the
            // one in the project resources.
            Icon = Properties.Resources.Pos;
            ProcessRx_Load_Once();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Home();
        }

        /// <summary>
        /// Each wired hook handler calls this, so any key or mouse activity anywhere counts as use
        /// and pushes back the next auto-lock.
        /// </summary>
        public void setalert()
        {
            try
            {
                ClsGeneral.LastActionDatetime = DateTime.Now;
            }
            catch
            { }
        }

        private void HookManager_KeyDown(object sender, KeyEventArgs e)
        {
            setalert();
        }

        private void HookManager_KeyUp(object sender, KeyEventArgs e)
        {
            setalert();
        }

        private void HookManager_KeyPress(object sender, KeyPressEventArgs e)
        {
            setalert();
        }

        private void HookManager_MouseMove(object sender, MouseEventArgs e)
        {
            setalert();
        }

        private void HookManager_MouseClick(object sender, MouseEventArgs e)
        {
            setalert();
        }

        private void HookManager_MouseUp(object sender, MouseEventArgs e)
        {
            setalert();
        }

        private void HookManager_MouseDown(object sender, MouseEventArgs e)
        {
            setalert();
        }

        private void HookManager_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            setalert();
        }

        private void HookManager_MouseWheel(object sender, MouseEventArgs e)
        {
            setalert();
        }

       

        /// <summary>
        /// Brings the shell back to the sales screen: every other embedded screen is taken out of
        /// panel1, then the RxPOSForm is reset, or loaded when the panel is empty.
        /// </summary>
        private void Home()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                panel1.AutoScroll = true;
                // First pass: every open application form that is not the sales screen is removed
                // from panel1; this also reaches forms shown with ShowDialog or as popups, for
                // which Remove has no effect.
                foreach (Form frm in Application.OpenForms)
                {
                    if (frm.GetType().ToString().ToLower().Trim() != "DrateFen.RxPOSForm".ToLower().Trim())
                    {
                        panel1.Controls.Remove(frm);
                    }
                }

                //Close all  form
                foreach (Control c in panel1.Controls)
                {
                    try
                    {
                        // Second pass over the panel's own controls; the cast to Form throws for
                        // any control that is not a Form, and the inner catch then leaves that
                        // control in place.
                        if (c.GetType().ToString().ToLower().Trim() != "DrateFen.RxPOSForm".ToLower().Trim())
                        {
                            if (((Form)(object)c) != null)
                            {
                                panel1.Controls.Remove(c);
                            }
                        }
                    }
                    catch { }
                }

                //Reset the current PosForm
                if (panel1.Controls.Count > 0)
                {
                    foreach (Control c in panel1.Controls)
                    {
                        try
                        {
                            if (c.GetType().ToString().ToLower().Trim() == "DrateFen.RxPOSForm".ToLower().Trim())
                            {
                                ((RxPOSForm)(object)c).Reset();
                            }
                        }
                        catch { }
                    }
                }
                else
                {
                    // LoadForm still applies its Tag test here, so the shared instance appears
                    // only if its Tag holds true.
                    LoadForm(ObjPOSForm);
                }
            }
            catch { }
            finally
            {
                Cursor = Cursors.Arrow;
            }
        }

        private void cashPickUpToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            LoadForm(new CashPickUp());
        }

        private void departmentToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            LoadForm(new POSDepartment());
        }


        private void PrinterToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            LoadForm(new Printing());
        }

        private void tlstripMenuGroupAccountBalance_Click(object sender, EventArgs e)
        {
            LoadForm(new ChargeAccGroupPayment());
        }

        private void SettingToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            LoadForm(new Settings());
        }

        private void OneClickToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            LoadForm(new POS.POSOneClickItem());
        }

        private void SigisItemToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            LoadForm(new POS.AddSigisOtcItem());
        }

        private void returnItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(new POSEdit());
        }

        /// <summary>
        /// Runs after each removal from panel1, whether done by LoadForm, by Home or by a screen
        /// closing; it gives focus back to the SKU box of the first RxPOSForm still in the panel.
        /// </summary>
        private void panel1_ControlRemoved(object sender, ControlEventArgs e)
        {
            foreach (Control c in panel1.Controls)
            {
                try
                {
                    if (c.GetType().ToString().ToLower().Trim() == "DrateFen.RxPOSForm".ToLower().Trim())
                    {
                        ((RxPOSForm)(object)c).txtItemSku.Focus();
                        ((RxPOSForm)(object)c).txtItemSku.Select();
                        // Stops after the first sales screen is found, so only one SKU box gets
                        // the focus.
                        break;
                    }
                }
                catch { }
            }
            // Memory is flushed after every removal, whether or not a sales screen was found.
            MemoryManagement.FlushMemory();
        }

        private void pCChargeSetttingToolStripMenuItem_Click(object sender, EventArgs e)
        {   
            LoadForm(new PCCharge.PCSystemConfig());
        }

        /// <summary>
        /// Handler of the menu item titled Daily Batch; it does the same as
        /// batchReportToolStripMenuItem_Click.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            POS_BatchReport Obj = new POS_BatchReport();
            LoadForm(Obj);
            Obj.setColor();
        }

        private void exitToolStripMenuItemEOD_Click(object sender, EventArgs e)
        {
            LoadForm(new POS.EODClosed());
        }

        private void ReturnBill_Click(object sender, EventArgs e)
        {
            LoadForm(new POSEdit());
        }

        private void OnDelivery_Click(object sender, EventArgs e)
        {
            LoadForm(new POS.OnDeliveryPayment());
        }

        /// <summary>
        /// Application.Exit raises FormClosing on the open forms, so MdiParent_FormClosing still
        /// runs and ends the matching processes.
        /// </summary>
        private void Exit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void Cashpickup_Click(object sender, EventArgs e)
        {
            LoadForm(new CashPickUp());
        }

        /// <summary>
        /// Top-level titles turn black on hover and go back to the theme colour on leave; the
        /// designer wires the submenu items to their parent's handlers, so the title stays black
        /// while the pointer is in its dropdown.
        /// </summary>
        private void toolStripMenuItem1_MouseEnter(object sender, EventArgs e)
        {
            toolStripMenuItem1.ForeColor = Color.Black;
        }

        private void toolStripMenuItem1_MouseLeave(object sender, EventArgs e)
        {
           toolStripMenuItem1.ForeColor = ClsGeneral.Theme.MainMenuForeColor;
        }

        private void pCChargeSetttingToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            pCChargeSetttingToolStripMenuItem.ForeColor = ClsGeneral.Theme.MainMenuForeColor;
        }

        private void pCChargeSetttingToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            pCChargeSetttingToolStripMenuItem.ForeColor = Color.Black;
        }

        private void reportsToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            reportsToolStripMenuItem.ForeColor = Color.Black;
        }

        private void reportsToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            reportsToolStripMenuItem.ForeColor = ClsGeneral.Theme.MainMenuForeColor;
        }

        private void InventoryToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            InventoryToolStripMenuItem.ForeColor = Color.Black;
        }

        private void InventoryToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            InventoryToolStripMenuItem.ForeColor = ClsGeneral.Theme.MainMenuForeColor;
        }

        private void cashPickUpToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            cashPickUpToolStripMenuItem.ForeColor = ClsGeneral.Theme.MainMenuForeColor;
        }

        private void cashPickUpToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            cashPickUpToolStripMenuItem.ForeColor = Color.Black;
        }

        private void departmentToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            departmentToolStripMenuItem.ForeColor = Color.Black;
        }

        private void departmentToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            departmentToolStripMenuItem.ForeColor = ClsGeneral.Theme.MainMenuForeColor;
        }

        /// <summary>
        /// The charge-account payment screen uses the card and signature devices the shared sales
        /// screen already holds, so each device setting is copied from ObjPOSForm before the form
        /// is embedded.
        /// </summary>
        private void patientPaymentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChargeAccPayment frm = new ChargeAccPayment();
            frm.EsignDeviceID = ObjPOSForm.EsignDeviceID;
            frm.EsignDeviceName = ObjPOSForm.EsignDeviceName;
            frm.PinPadType = ObjPOSForm.PinPadType;
            frm.PcChargeVersion = ObjPOSForm.PcChargeVersion;
            frm.IsPinPadInit = ObjPOSForm.IsPinPadInit;
            frm.IsVerifoneSwiper = ObjPOSForm.IsVerifoneSwiper;
            // UPED is copied only when the sales screen has one, so the payment form keeps its own
            // value otherwise.
            if (ObjPOSForm.UPED != null)
            {
                frm.UPED_Payment = ObjPOSForm.UPED;
            }
            // The device object is passed only for the "OCXDevice" pin pad type; for every other
            // type m_Device_Payment is left as the form sets it.
            if (ObjPOSForm.PinPadType == "OCXDevice")
            {
                frm.m_Device_Payment = ObjPOSForm.m_Device;
            }
            LoadForm(frm);
        }

        private void DeviceSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(new PCCharge.DeviceSettings());
        }


        private void userSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(new AddNewUser());
        }

        private void PharmacySettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(new GARLADOR.NewPharmacyInfo());
        }

        /// <summary>
        /// Gets the remote-support program onto the machine if needed, offers to end copies already
        /// running, then starts it; every failure is swallowed and the cursor is restored in
        /// finally.
        /// </summary>
        private void Support_Click(object sender, EventArgs e)
        {
            try
            {
                string Tempstring = "";
                Cursor = Cursors.WaitCursor;

                string filePath = @"C:\PharmaXLQuickSupport\TeamViewer.exe";
                // The download happens only when the file is missing and the user answers Yes; the
                // folder is created first if it does not exist, and a failed download is
                // swallowed, so the start attempt below can still fail.
                if (!File.Exists(filePath))
                {
                    using (WebClient client = new WebClient())
                    {
                        try
                        {
                            if (v.MsgBoxWarningYesNo("It will take a minute or two, would you like to proceed for the one time download....") == DialogResult.Yes)
                            {
                                Cursor = Cursors.WaitCursor;
                                if (Directory.Exists(@"C:\PharmaXLQuickSupport\"))
                                {
                                    client.DownloadFile("http://support.example/masterdrugdb/PharmaXLQuickSupport/TeamViewer.exe", @"C:\PharmaXLQuickSupport\TeamViewer.exe");
                                }
                                else
                                {
                                    Directory.CreateDirectory(@"C:\PharmaXLQuickSupport");
                                    client.DownloadFile("http://support.example//masterdrugdb//PharmaXLQuickSupport//TeamViewer.exe", @"C:\PharmaXLQuickSupport\TeamViewer.exe");
                                }
                            }
                        }
                        catch {}
                    }
                }

                System.Diagnostics.Process[] processRunning = System.Diagnostics.Process.GetProcessesByName("TeamViewer");
                // Each running process with that name is offered for closing one at a time, so
                // with two copies running the user is asked twice.
                foreach (System.Diagnostics.Process pr in processRunning)
                {
                    if (pr.ProcessName != "")
                    {
                        if (v.MsgBoxWarningYesNo("Another instance of Teamviewer is already running.Would you like us to close this.... ") == DialogResult.Yes)
                        {
                            pr.Kill();
                        }
                    }
                }
                
                System.Diagnostics.Process p;
                try
                {
                    // If starting the downloaded copy throws, for example because the file is
                    // still missing, the catch looks for an installed copy in the registry
                    // instead.
                    p = System.Diagnostics.Process.Start(@"C:\PharmaXLQuickSupport\TeamViewer.exe");
                }
                catch
                {
                    // Reverse puts the list in the order 9, 8, 7, 6, 5.1, 5, 4, so the highest
                    // listed version is checked first.
                    var versionsallowed = (new[] { "4", "5", "5.1", "6", "7", "8", "9" }).Reverse().ToList();

                    // The 64-bit key is searched before the Wow6432Node key, and the versions are
                    // tried in order within each.
                    foreach (var registry in (new[] { "SOFTWARE\\TeamViewer", "SOFTWARE\\Wow6432Node\\TeamViewer" }))
                    {
                        if (Microsoft.Win32.Registry.LocalMachine.OpenSubKey(registry) != null)
                        {
                            foreach (var version in versionsallowed)
                            {
                                var keyPath = string.Format("{0}\\Version{1}", registry, version);
                                if (Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyPath) != null)
                                {
                                    object value = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyPath).GetValue("InstallationDirectory");

                                    // The first version key with an InstallationDirectory value
                                    // wins: if Version8 and Version5 both have one, the Version8
                                    // copy is started and the method returns at once.
                                    if (value != null)
                                    {
                                        p = System.Diagnostics.Process.Start(value + @"\TeamViewer.exe");
                                        return;
                                    }
                                }
                            }
                        }
                    }                   
                }
            }
            catch
            {
            }
            finally
            {
                Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Shows the password form as a centred, fixed-border popup through BackGroundBlackPopup
        /// instead of embedding it with LoadForm.
        /// </summary>
        private void changesPasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {

            ChangePassword ChPass = new ChangePassword();
            ClsGeneral.MDIFormSetting(ChPass);
            ChPass.Text = "";
            ChPass.StartPosition = FormStartPosition.CenterScreen;
            ChPass.ControlBox = false;
            ChPass.FormBorderStyle = FormBorderStyle.Fixed3D;
            ChPass.flag2 = 1;
            ClsGeneral.BackGroundBlackPopup(ChPass);
            // Validate runs after the popup call returns and checks the control that has focus on
            // this form.
            this.Validate();            
        }
    }
}
