/*
 * Runs a signature-capture dialog that works with one of two kinds of pad, chosen by the DeviceID
 * in the first 'Esign' row of pos_devicesetting: ID "100" uses an embedded SigPlusNET control, and
 * IDs 4, 5, 6, 8, 13 and 15 use a SIM.Charge object held in UPED, on a worker thread. Esign_Load
 * reads that row and calls loadDevice, then fills the labels and calls LoadSignature, which puts
 * prompts on the pad. A finished signature reaches SaveMySignature, from the SigPlusNET pen-up
 * handler or from the Save button. SaveMySignature stores the image file name in CCEsign for card
 * signing, or writes it against each Rx record otherwise, and then closes the form. The fields
 * FileName, IsHippaCheck and UPED carry state between the UI thread and the worker thread.
 */
namespace Esign
{
    using DrateFen;
    using DrateFen.BLL;
    using DrateFen.CardProcess;
    using DrateFen.Properties;
    using DrateFen.Utils;
    using static DrateFen.Validation;
    using GlobalData;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using Topaz;



    public partial class EsignForm : Form
    {
        public string PaidAmount;
        /// <summary>
        /// Filled from rxv_process in Esign_Load, with single quotes stripped, and then placed
        /// inside quoted literals in the rx_rphinfo SQL strings.
        /// </summary>
        private string PatientID;
        public string PatientName;
        public string RxCount;
        /// <summary>
        /// Each entry of RxId, split on commas; SaveMySignature writes one transaction and one
        /// Rx_Process update per entry.
        /// </summary>
        private string[] RxidCount;
        private Thread LoadSigThread;
        /// <summary>
        /// Comma-separated Rx record IDs; its first entry selects the patient shown on the form.
        /// </summary>
        public string RxId = "";
        private DataTable dtEsignDevice;
        /// <summary>
        /// Set by pad hotspots 0 and 3, or by the second XMBX prompt in loadsig; when it is true,
        /// SaveMySignature inserts an rx_rphinfo row.
        /// </summary>
        private bool IsHippaCheck = false;
        private SigPlusNET sigPlusNET1;
        private PictureBox picSigBox;
        /// <summary>
        /// Eight-character image name shared between the capture paths and SaveMySignature; an
        /// empty value makes SaveMySignature refuse to save.
        /// </summary>
        private string FileName = "";
        /// <summary>
        /// Summary text built in Esign_Load and written to the SigPlusNET LCD by LoadSignature when
        /// no rx_rphinfo row exists.
        /// </summary>
        private string LCDmsg = string.Empty;
        /// <summary>
        /// May be supplied by the caller; loadDevice builds a new one only when this is null.
        /// ClearSignature and EsignForm_FormClosing set it back to null.
        /// </summary>
        public SIM.Charge UPED;
        private string HippaRemark = string.Empty;
        /// <summary>
        /// Selects the card flow: no Rx lookup, no HIPPA prompt, and the file name is handed back
        /// through CCEsign instead of being written to Rx rows.
        /// </summary>
        public bool IsCCEsign = false;
        /// <summary>
        /// Output of the card flow: receives FileName after a successful save, so the caller can
        /// read it once the form closes.
        /// </summary>
        public string CCEsign = "";

        public EsignForm()
        {
            this.Tag = true;
            this.InitializeComponent();
        }



        /// <summary>
        /// Closes the form at once if the device row is missing or loadDevice fails;
        /// EsignForm_FormClosing then still runs, so it checks dtEsignDevice itself.
        /// </summary>
        private void Esign_Load(object sender, EventArgs e)
        {
            dtEsignDevice = DB.GetData("select * from pos_devicesetting where [type] = 'Esign'");
            if (dtEsignDevice.Rows.Count <= 0)
            {
                v.MsgBox("Invalid Signature Device Setting..!!");
                this.Close();
            }
            else if (!this.loadDevice())
            {
                v.MsgBox("Signature Device Initialize Failed..!!");
                this.Close();
            }
            else
            {
                // Example: with PaidAmount "12.5", the "{0:0.00}" format shows "$ 12.50". This
                // placeholder covers the case where no branch below sets the label.
                lblAmount.Text = "$ 0.00";
                if (IsCCEsign)
                {
                    label8.Visible = false;
                    lblRx.Text = "";
                    lblPatient.Text = PatientName.ToUpper().Trim();
                    lblAmount.Text = "$ " + string.Format("{0:0.00}", Convert.ToDouble(PaidAmount));
                    LCDmsg = "Amount : " + lblAmount.Text;
                }
                else
                {
                    label8.Visible = true;
                    // Split always returns at least one element, so an empty RxId gives a single
                    // empty entry. TryParse then leaves firstRxId at 0, and the lookup below finds
                    // no row.
                    RxidCount = RxId.Split(new char[] { Convert.ToChar(",") });
                    if (RxidCount.Length > 0)
                    {
                        long firstRxId;
                        long.TryParse(RxidCount[0].Trim(), out firstRxId);
                        DataTable dt = DB.GetData("Select PatientID,PatientName from rxv_process where recordid=" + firstRxId);
                        if (dt.Rows.Count > 0)
                        {
                            // If no row is found, PatientID stays null and PatientName keeps the
                            // caller's value, which must be non-null for the ToUpper call below.
                            PatientID = dt.Rows[0]["PatientID"].ToString().Replace("'", "").Trim();
                            PatientName = dt.Rows[0]["PatientName"].ToString().ToUpper().Trim();
                        }
                        lblPatient.Text = PatientName.ToUpper().Trim();
                        lblRx.Text = RxCount;
                        lblAmount.Text = "$ " + string.Format("{0:0.00}", Convert.ToDouble(PaidAmount));
                        LCDmsg = "Total Rx : " + RxCount + "   Amount : " + lblAmount.Text;

                    }
                }

                // Button2 (Save) stays disabled until a signature exists; ShowSignatureData and
                // the pen-up handler enable it again.
                LoadSignature();
                button2.Enabled = false;
            }

        }

        /// <summary>
        /// Cancel: resets the pad, or cancels the pending SIM.Charge transaction, before closing so
        /// the device is not left waiting.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            ClearSignature();
            this.Close();
        }

        /// <summary>
        /// Retry: repeats the whole prompt sequence; for SIM.Charge devices this starts a new
        /// loadsig thread.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            LoadSignature();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            SaveMySignature();
        }

        /// <summary>
        /// Builds the capture surface for the configured device and returns false only when a newly
        /// created SIM.Charge reports it is not initialized.
        /// </summary>
        private bool loadDevice()
        {
            string DeviceId = dtEsignDevice.Rows[0]["DeviceID"].ToString();
            // ID "100" gets a SigPlusNET control placed in __panel, with pen events wired to this
            // form; no further hardware check is made here.
            if (DeviceId == "100")
            {
                sigPlusNET1 = new SigPlusNET();
                sigPlusNET1.BackColor = System.Drawing.Color.White;
                sigPlusNET1.BackgroundImageLayout = ImageLayout.None;
                sigPlusNET1.Location = new System.Drawing.Point(45, 130);
                sigPlusNET1.Name = "sigPlusNET1";
                sigPlusNET1.Size = new System.Drawing.Size(307, 98);
                sigPlusNET1.TabIndex = 5;
                sigPlusNET1.Text = "sigPlusNET2";
                sigPlusNET1.PenDown += new System.EventHandler(this.sigPlusNET1_PenDown);
                sigPlusNET1.PenUp += new System.EventHandler(this.sigPlusNET1_PenUp);
                __panel.Controls.Add(sigPlusNET1);
                __panel.BorderStyle = BorderStyle.None;
                return true;
            }
            else
            {
                // The comma padding makes the check match whole IDs only. For example, "1" looks
                // for ",1," and so does not match inside ",10,". ID 3 is not in the list. A UPED
                // set by the caller skips construction entirely.
                if (UPED == null && ",0,1,2,4,5,6,7,8,9,10,11,12,13,14,15,16,".Contains("," + DeviceId + ","))
                {
                    string CommType = dtEsignDevice.Rows[0]["CommType"].ToString();
                    string ComPort = dtEsignDevice.Rows[0]["ComPort"].ToString();
                    string Baud = dtEsignDevice.Rows[0]["Baud"].ToString();
                    string Databits = dtEsignDevice.Rows[0]["Databits"].ToString();
                    string Parity = dtEsignDevice.Rows[0]["Parity"].ToString();
                    string strIPAddress = dtEsignDevice.Rows[0]["IPAddress"].ToString();
                    string lngIPPortNumber = dtEsignDevice.Rows[0]["IPPort"].ToString();
                    string blnV5SslProtocol = dtEsignDevice.Rows[0]["IPSSL"].ToString();
                    string strsslCertificate = dtEsignDevice.Rows[0]["SSLCertificate"].ToString();
                    string SwipeTimeout = dtEsignDevice.Rows[0]["SwipeTimeout"].ToString();
                    string LoggingLevel = dtEsignDevice.Rows[0]["LoggingLevel"].ToString();
                    // IP settings are used only for IDs 4, 5, 6, 8, 13 and 15 with CommType "IP"
                    // (any case, trimmed); every other case, including IP with another ID, takes
                    // the serial constructor.
                    if (CommType.Trim().ToUpper() == "IP" && (DeviceId == "4" || DeviceId == "5" || DeviceId == "6" || DeviceId == "8" || DeviceId == "13" || DeviceId == "15"))
                    {
                        UPED = new SIM.Charge(strIPAddress, lngIPPortNumber, (blnV5SslProtocol == "1" ? true : false), (strsslCertificate), "15", (SIM.Charge.DeviceType)Convert.ToInt32(DeviceId), Convert.ToInt32(LoggingLevel));
                    }
                    else
                    {
                        UPED = new SIM.Charge(ComPort, Baud, Parity, Databits, (SIM.Charge.DeviceType)Convert.ToInt32(DeviceId), Convert.ToInt32(LoggingLevel));
                    }
                    // An uninitialized device makes Esign_Load close the form;
                    // EsignForm_FormClosing then calls ClearProps on this UPED.
                    if (!UPED.IsInitialized)
                    {
                        return false;
                    }

                }
                // Every device except "100" gets this picture box, even when no SIM.Charge was
                // created, so SaveSignatureImage can test its Image.
                picSigBox = new PictureBox();
                picSigBox.BorderStyle = BorderStyle.FixedSingle;
                picSigBox.BackColor = Color.GhostWhite;
                picSigBox.SizeMode = PictureBoxSizeMode.Normal;
                picSigBox.Location = new System.Drawing.Point(64, 130);
                picSigBox.Name = "picSigBox";
                picSigBox.Size = new System.Drawing.Size(307, 98);
                picSigBox.TabIndex = 5;
                picSigBox.Text = "picSigBox";
                __panel.Controls.Add(picSigBox);
                return true;
            }

        }

        /// <summary>
        /// Puts the first screen on the pad. For SigPlusNET it sets up hotspots 2 and 3, then
        /// either goes straight to the signing layout or first shows the patient summary with
        /// hotspot 0. For SIM.Charge IDs it hands the work to loadsig on a new thread.
        /// </summary>
        private void LoadSignature()
        {
            try
            {
                button2.Enabled = false;
                string DeviceId = dtEsignDevice.Rows[0]["DeviceID"].ToString();
                if (DeviceId == "100")
                {
                    // Shrinks the LCD and signature windows to 1x1 while the base graphic and
                    // first hotspots (2 and 3) are drawn, so strokes are not captured yet.
                    sigPlusNET1.SetTabletState(1);
                    sigPlusNET1.ClearTablet();
                    sigPlusNET1.SetLCDCaptureMode(2);
                    sigPlusNET1.LCDSetWindow((UInt16)0, (UInt16)0, (UInt16)1, (UInt16)1);
                    sigPlusNET1.SetSigWindow((Int16)1, (Int16)0, (Int16)0, (Int16)1, (Int16)1);
                    sigPlusNET1.LCDRefresh((Byte)0, (UInt16)0, (UInt16)0, (UInt16)240, (UInt16)128);
                    sigPlusNET1.SetTranslateBitmapEnable(false);
                    sigPlusNET1.KeyPadAddHotSpot((Int16)2, (Int16)1, (Int16)70, (Int16)95, (Int16)30, (Int16)30);
                    sigPlusNET1.KeyPadAddHotSpot((Int16)3, (Int16)1, (Int16)132, (Int16)95, (Int16)40, (Int16)30);
                    Bitmap EsignBox = Resources.EsignBox;
                    Bitmap next = Resources.next_clear;
                    Bitmap yes_no = Resources.HippaCheckBox;
                    sigPlusNET1.LCDSendGraphic((Int16)1, (Byte)2, 0, 0, EsignBox);
                    // The card flow and the branch for patients who already have an rx_rphinfo row
                    // run the same signing-layout sequence: clear hotspots, open the signature
                    // window and add hotspots 5 and 6. Hotspot 2 in sigPlusNET1_PenUp repeats it
                    // too, so the three copies need to be changed together.
                    if (IsCCEsign)
                    {
                        sigPlusNET1.ClearSigWindow((Int16)1);
                        sigPlusNET1.ClearTablet();
                        sigPlusNET1.KeyPadClearHotSpotList();
                        sigPlusNET1.LCDRefresh((Byte)10, (UInt16)0, (UInt16)0, (UInt16)240, (UInt16)124);
                        sigPlusNET1.LCDSetWindow((UInt16)5, (UInt16)30, (UInt16)230, (UInt16)90);
                        sigPlusNET1.SetSigWindow((Int16)1, (Int16)0, (Int16)10, (Int16)240, (Int16)124);
                        sigPlusNET1.KeyPadAddHotSpot((Int16)5, (Int16)1, (Int16)8, (Int16)5, (Int16)28, (Int16)16);
                        sigPlusNET1.KeyPadAddHotSpot((Int16)6, (Int16)1, (Int16)195, (Int16)5, (Int16)40, (Int16)15);
                        sigPlusNET1.SetLCDCaptureMode(2);
                        sigPlusNET1.ClearSigWindow((Int16)1);

                    }
                    else
                    {
                        // No rx_rphinfo row for the patient means the HIPPA checkbox screen is
                        // shown first; after SaveMySignature inserts a row with IsHippaCheck set,
                        // later sessions skip this screen.
                        DataTable dt = DB.GetData("select * from rx_rphinfo where PatientID ='" + PatientID + "'");
                        if (dt.Rows.Count == 0)
                        {
                            string Msg = PatientName.ToUpper().Trim() + "\r\n" + LCDmsg;
                            sigPlusNET1.LCDWriteString((Int16)0, 2, (Int32)0, (Int16)2, new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold), Msg);
                            sigPlusNET1.LCDWriteString((Int16)0, 2, (Int32)10, (Int16)35, new System.Drawing.Font("Times New Roman", 7F, System.Drawing.FontStyle.Regular), "Please Press Next to continue...");
                            sigPlusNET1.LCDSendGraphic((Int16)0, (Byte)2, 70, 110, next);
                            sigPlusNET1.KeyPadAddHotSpot((Int16)0, (Int16)1, (Int16)11, (Int16)55, (Int16)15, (Int16)25);
                            sigPlusNET1.LCDSendGraphic((Int16)0, (Byte)2, 10, 64, yes_no);
                        }
                        else
                        {
                            sigPlusNET1.ClearSigWindow((Int16)1);
                            sigPlusNET1.ClearTablet();
                            sigPlusNET1.KeyPadClearHotSpotList();
                            sigPlusNET1.LCDRefresh((Byte)10, (UInt16)0, (UInt16)0, (UInt16)240, (UInt16)124);
                            sigPlusNET1.LCDSetWindow((UInt16)5, (UInt16)30, (UInt16)230, (UInt16)90);
                            sigPlusNET1.SetSigWindow((Int16)1, (Int16)0, (Int16)10, (Int16)240, (Int16)124);
                            sigPlusNET1.KeyPadAddHotSpot((Int16)5, (Int16)1, (Int16)8, (Int16)5, (Int16)28, (Int16)16);
                            sigPlusNET1.KeyPadAddHotSpot((Int16)6, (Int16)1, (Int16)195, (Int16)5, (Int16)40, (Int16)15);
                            sigPlusNET1.SetLCDCaptureMode(2);
                            sigPlusNET1.ClearSigWindow((Int16)1);
                        }
                    }

                    sigPlusNET1.SetLCDCaptureMode(2);
                }
                else if (DeviceId == "4" || DeviceId == "5" || DeviceId == "6" || DeviceId == "8" || DeviceId == "13" || DeviceId == "15")
                {
                    // Clearing the old image makes SaveSignatureImage return "0" until
                    // ShowSignatureData loads a new capture.
                    picSigBox.Image = null;
                    // loadsig blocks on device replies, so it runs off the UI thread; controls are
                    // then updated through Invoke and BeginInvoke.
                    LoadSigThread = new Thread(new ThreadStart(loadsig));
                    LoadSigThread.Priority = ThreadPriority.Highest;
                    LoadSigThread.Start();
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Esign", "LoadSignature", ex.Message, ex);
                v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Runs on the loadsig worker thread. UPED is checked again before each use because
        /// ClearSignature and EsignForm_FormClosing can set it to null from the UI thread at any
        /// time.
        /// </summary>
        private void RequestCustomerSig()
        {
            if (UPED != null)
            {
                UPED.SwipeTimeout = 60;
                // On success the device's signature string goes to ShowSignatureData; on failure
                // only the device's error code and description are logged, and the form stays open
                // for a retry.
                if ((UPED != null) && UPED.PromptForCustomerSignature())
                {
                    if (UPED != null)
                        ShowSignatureData(UPED.GetSignatureData);
                }
                else
                {
                    if (UPED != null)
                        Errorlog.WriteError("EsignForm", "RequestCustomerSig", UPED.ErrorCode + ": " + UPED.ErrorDescription, null);
                }
            }
        }

        /// <summary>
        /// Decodes the Base64 signature text and writes the bytes unchanged to a new .jpg under
        /// BarcodededRxPath\EsignImage. For these devices this file is the saved image, because
        /// SaveSignatureImage writes nothing for them.
        /// </summary>
        private void ShowSignatureData(string sigdata)
        {
            // Pen data was returned.  Decode Data and insert in picbox
            string savepath = GlobalVariables.BarcodededRxPath + "\\EsignImage";
            if (!System.IO.Directory.Exists(savepath))
            {
                System.IO.Directory.CreateDirectory(savepath);
            }
            // FileName is set here before the picture box loads, and SaveMySignature later records
            // this value.
            FileName = ClsGeneral.GenerateUniqueStringId().Substring(0, 8);
            Byte[] bytes = Convert.FromBase64String(sigdata);
            FileStream fstream = File.Create(savepath + "\\" + FileName + ".jpg");
            fstream.Write(bytes, 0, bytes.Length);
            fstream.Close();
            string imagePath = savepath + "\\" + FileName + ".jpg";
            // Control access has to happen on the UI thread, so the worker marshals the image load
            // and the enabling of the Save button through Invoke.
            this.Invoke((MethodInvoker)delegate
            {
                picSigBox.ImageLocation = imagePath;
                picSigBox.Refresh();
                button2.Enabled = true;
            });
        }

        /// <summary>
        /// Only the SigPlusNET pad gets a closing "Thank You" screen. Capture mode 0 is set last,
        /// after the text is written.
        /// </summary>
        private void loadAfterSignature()
        {
            try
            {
                string DeviceId = dtEsignDevice.Rows[0]["DeviceID"].ToString();
                if (DeviceId == "100")
                {
                    sigPlusNET1.SetTabletState(1);
                    sigPlusNET1.ClearTablet();
                    sigPlusNET1.LCDClear();
                    sigPlusNET1.LCDSetWindow((UInt16)0, (UInt16)0, (UInt16)1, (UInt16)1);
                    sigPlusNET1.SetSigWindow((Int16)1, (Int16)0, (Int16)0, (Int16)1, (Int16)1);
                    sigPlusNET1.LCDRefresh((Byte)0, (UInt16)0, (UInt16)0, (UInt16)240, (UInt16)128);
                    sigPlusNET1.SetTranslateBitmapEnable(false);
                    var font = new Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
                    sigPlusNET1.LCDWriteString((Int16)0, 2, (Int32)0, 40, font, "Thank You..!!");
                    sigPlusNET1.SetLCDCaptureMode(0);
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Esign", "loadSigAfterSignature", ex.Message, ex);
                v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Used by the Cancel button. For SIM.Charge IDs it cancels and releases UPED, so a later
        /// load would construct a fresh one.
        /// </summary>
        private void ClearSignature()
        {
            try
            {
                string DeviceId = dtEsignDevice.Rows[0]["DeviceID"].ToString();
                if (DeviceId == "100")
                {
                    sigPlusNET1.SetTabletState(1);
                    sigPlusNET1.ClearTablet();
                    sigPlusNET1.LCDClear();
                    sigPlusNET1.LCDSetWindow((UInt16)0, (UInt16)0, (UInt16)307, (UInt16)98);
                    sigPlusNET1.SetSigWindow((Int16)1, (Int16)0, (Int16)0, (Int16)307, (Int16)98);
                    sigPlusNET1.LCDRefresh((Byte)0, (UInt16)0, (UInt16)0, (UInt16)307, (UInt16)98);
                    sigPlusNET1.SetTranslateBitmapEnable(false);
                    var font = new Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
                    sigPlusNET1.LCDWriteString((Int16)0, 2, (Int32)0, 40, font, "Thank You...");
                    sigPlusNET1.SetLCDCaptureMode(0);
                }
                else if (DeviceId == "4" || DeviceId == "5" || DeviceId == "6" || DeviceId == "8" || DeviceId == "13" || DeviceId == "15")
                {
                    if (UPED != null)
                    {
                        UPED.CancelTransaction();
                        UPED.ClearProps();
                        UPED = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Esign", "loadSigAfterSignature", ex.Message, ex);
                v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Turns a raw device reply into a list of field values. When the reply lacks CommandName,
        /// the whole reply is returned as one item.
        /// </summary>
        private List<string> GetDeviceValue(string CommandName, string retvalue)
        {
            if (retvalue == null) retvalue = "";
            Errorlog.TextLog("retvalue-'" + retvalue + "'");
            List<string> str = new List<string>();
            // CommandName is compared against the upper-cased reply, so it must itself be upper
            // case; the callers pass "XMBX\x1C".
            if (retvalue.ToUpper().Contains(CommandName))
            {

                string[] str1 = { "\x02" + CommandName };
                string[] str2 = { "<FS>" };

                string retvalue1 = retvalue.Trim().ToUpper();
                string retHippaval = "";
                string _qcGetMyresponse = "";
                // Example: "\x02XMBX\x1C3\x1CAB\x03" splits into a leading empty piece, which is
                // skipped, and "3\x1CAB\x03". The loop below turns that into "3<FS>AB\x03", the
                // cut gives "3<FS>AB", and the result list is ["3","AB"].
                string[] _qretval2 = retvalue1.Split(str1, System.StringSplitOptions.None);
                foreach (string ret in _qretval2)
                {
                    if (ret.Trim() == "")
                    {
                        continue;
                    }

                    _qcGetMyresponse = "";
                    foreach (var _qretval in ret.ToCharArray())
                    {
                        // Character 28 (\x1C) becomes the "<FS>" marker that the later split uses;
                        // characters 10, 29 and 30 are dropped, so newlines do not end up inside
                        // values.
                        if (_qretval == 28)
                        {
                            _qcGetMyresponse = _qcGetMyresponse + "<FS>";
                            continue;
                        }
                        if (_qretval == 10 || _qretval == 29 || _qretval == 30)
                        {
                            continue;
                        }
                        _qcGetMyresponse = _qcGetMyresponse + _qretval.ToString().ToUpper();
                    }
                    // Only the text before the first \x03 is kept, so anything after it in the
                    // same piece is ignored.
                    retHippaval = _qcGetMyresponse.Substring(0, _qcGetMyresponse.IndexOf('\x03')).Trim();
                    foreach (var _qstrValues in retHippaval.Split(str2, System.StringSplitOptions.None))
                    {
                        if (_qstrValues.Trim() == "")
                        {
                            continue;
                        }
                        Errorlog.TextLog("Mylist-'" + _qstrValues + "'");
                        str.Add(_qstrValues);
                    }
                }
            }
            else
            {
                str.Add(retvalue);
            }
            return str;
        }

        /// <summary>
        /// Worker-thread body for SIM.Charge devices. It clears any pending transaction, then
        /// either asks for the signature directly (card flow) or first shows an XMBX summary box
        /// and, for patients with no rx_rphinfo row, a HIPPA box. Each step must finish before the
        /// next prompt is sent.
        /// </summary>
        private void loadsig()
        {
            try
            {
                string DeviceId = dtEsignDevice.Rows[0]["DeviceID"].ToString();
                if (DeviceId == "100")
                {

                }
                else if (DeviceId == "4" || DeviceId == "5" || DeviceId == "6" || DeviceId == "8" || DeviceId == "13" || DeviceId == "15")
                {
                    if (UPED != null)
                    {
                        UPED.CancelTransaction();
                        UPED.ClearProps();
                    }
                    // The card flow skips both XMBX boxes, so IsHippaCheck stays false and no
                    // rx_rphinfo row is written.
                    if (IsCCEsign)
                    {
                        RequestCustomerSig();
                    }
                    else
                    {
                        // Fields are framed by \x02 and \x03 and separated by \x1C; the patient
                        // name, Rx count and amount fill the message text of the box.
                        string sendMx = $"\x02" + "XMBX" + $"\x1C" + "Patient Rx Info" + $"\x1C" + " " + PatientName + "\n"
                                        + "Total Rx : " + RxCount + " " + "\n"
                                        + "Total Amount : $ " + PaidAmount + "\n"
                                        + "Please Press YES to Esign.." + $"\x1C" + "2" + $"\x1C" + "3" + $"\x1C" + "0" + $"\x03";
                        string retvalue = UPED.SendMxCommand(sendMx, true, true, "60");
                        Errorlog.TextLog("retval-'" + retvalue + "'");
                        // List.Contains needs an exact element, so only a parsed field equal to
                        // "3" continues; any other reply cancels and closes the form.
                        if (GetDeviceValue("XMBX\x1C", retvalue).Contains("3"))
                        {
                            DataTable dt = DB.GetData("select * from rx_rphinfo where PatientID ='" + PatientID + "'");
                            if (dt.Rows.Count == 0)
                            {
                                string sendHippa = $"\x02" + "XMBX" + $"\x1C" + "Patient Rx Info" + $"\x1C" + " " + PatientName + "\n"
                                    + "\n"
                                    + "Assigned For HIPPA..?" + "\n"
                                    + "\n"
                                    + "Please Press YES or No..!!" + $"\x1C" + "2" + $"\x1C" + "3" + $"\x1C" + "0" + $"\x03";
                                string retHippaval = UPED.SendMxCommand(sendHippa, true, true, "60");
                                Errorlog.TextLog("retHippaval-'" + retHippaval + "'");
                                // IsHippaCheck is set from this reply alone, and the signature is
                                // requested whatever the answer.
                                if (GetDeviceValue("XMBX\x1C", retHippaval).Contains("3"))
                                {
                                    IsHippaCheck = true;
                                    HippaRemark = "Patient Assigned For HIPPA";
                                }
                                else
                                {
                                    IsHippaCheck = false;
                                }
                                RequestCustomerSig();
                            }
                            else
                            {
                                RequestCustomerSig();
                            }
                        }
                        else
                        {
                            if (UPED != null)
                            {
                                UPED.CancelTransaction();
                                if (UPED != null)
                                    UPED.ClearProps();
                            }
                            // BeginInvoke queues Close on the UI thread without making this worker
                            // wait for it.
                            this.BeginInvoke((MethodInvoker)delegate { this.Close(); });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Esign", "loadsig", ex.Message, ex);
                v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// One pen-up can trigger several hotspots, because each is tested in turn (0, 2, 3, 5, 6)
        /// rather than with else-if; Save is enabled in the finally block whatever happened.
        /// </summary>
        private void sigPlusNET1_PenUp(object sender, EventArgs e)
        {
            try
            {
                // Hotspot 0 marks the HIPPA check and draws the ok graphic over the checkbox area
                // at (14,67).
                if (sigPlusNET1.KeyPadQueryHotSpot(0) > 0)
                {
                    IsHippaCheck = true;
                    sigPlusNET1.ClearSigWindow((Int16)1);
                    sigPlusNET1.ClearTablet();
                    Bitmap ok = Resources.ok112;
                    sigPlusNET1.LCDSendGraphic((Int16)0, (Byte)3, 14, 67, ok);
                    sigPlusNET1.SetLCDCaptureMode(2);
                    sigPlusNET1.ClearSigWindow((Int16)1);
                }
                // Hotspot 2 leaves the summary screen: it clears the hotspot list and installs the
                // signing layout with hotspots 5 and 6.
                if (sigPlusNET1.KeyPadQueryHotSpot(2) > 0)
                {
                    sigPlusNET1.ClearSigWindow((Int16)1);
                    sigPlusNET1.ClearTablet();
                    sigPlusNET1.KeyPadClearHotSpotList();
                    sigPlusNET1.LCDRefresh((Byte)1, (UInt16)70, (UInt16)108, (UInt16)35, (UInt16)14);
                    sigPlusNET1.LCDRefresh((Byte)10, (UInt16)0, (UInt16)0, (UInt16)240, (UInt16)124);
                    sigPlusNET1.LCDSetWindow((UInt16)5, (UInt16)30, (UInt16)230, (UInt16)90);
                    sigPlusNET1.SetSigWindow((Int16)1, (Int16)0, (Int16)10, (Int16)240, (Int16)124);
                    sigPlusNET1.KeyPadAddHotSpot((Int16)5, (Int16)1, (Int16)8, (Int16)5, (Int16)28, (Int16)16);
                    sigPlusNET1.KeyPadAddHotSpot((Int16)6, (Int16)1, (Int16)195, (Int16)5, (Int16)40, (Int16)15);
                    sigPlusNET1.SetLCDCaptureMode(2);
                    sigPlusNET1.ClearSigWindow((Int16)1);
                }
                // Hotspot 3 clears the HIPPA mark and redraws the unchecked checkbox, but only
                // while the patient still has no rx_rphinfo row.
                if (sigPlusNET1.KeyPadQueryHotSpot(3) > 0)
                {
                    IsHippaCheck = false;
                    sigPlusNET1.ClearSigWindow((Int16)1);
                    sigPlusNET1.ClearTablet();
                    sigPlusNET1.LCDRefresh((Byte)1, (UInt16)132, (UInt16)108, (UInt16)40, (UInt16)13);
                    DataTable dt = DB.GetData("select * from rx_rphinfo where PatientID ='" + PatientID + "'");
                    if (dt.Rows.Count == 0)
                    {
                        Bitmap yes_no = Resources.HippaCheckBox;
                        sigPlusNET1.LCDSendGraphic((Int16)0, (Byte)2, 10, 64, yes_no);
                    }
                    sigPlusNET1.SetLCDCaptureMode(2);
                    sigPlusNET1.ClearSigWindow((Int16)1);
                }
                // Hotspot 5 erases the strokes and repaints the full 240x128 LCD with refresh mode
                // 2, leaving the signing layout in place.
                if (sigPlusNET1.KeyPadQueryHotSpot(5) > 0)
                {
                    sigPlusNET1.ClearSigWindow((Int16)1);
                    sigPlusNET1.ClearTablet();
                    sigPlusNET1.LCDRefresh((Byte)1, (UInt16)8, (UInt16)5, (UInt16)28, (UInt16)16);
                    sigPlusNET1.LCDRefresh((Byte)2, (UInt16)0, (UInt16)0, (UInt16)240, (UInt16)128);
                    sigPlusNET1.ClearSigWindow((Int16)1);
                }
                // Hotspot 6 saves only when the tablet holds pen points; otherwise a prompt stays
                // on the LCD for 2500 ms before the pad is cleared for another attempt.
                if (sigPlusNET1.KeyPadQueryHotSpot(6) > 0)
                {
                    sigPlusNET1.ClearSigWindow((Int16)1);
                    sigPlusNET1.LCDRefresh((Byte)1, (UInt16)195, (UInt16)5, (UInt16)40, (UInt16)15);
                    if (sigPlusNET1.NumberOfTabletPoints() > 0)
                    {
                        SaveMySignature();
                    }
                    else
                    {
                        var font = new Font("Arial", 16, System.Drawing.FontStyle.Regular);
                        sigPlusNET1.LCDWriteString((Int16)0, 2, (Int32)55, (Int16)38, font, "Please Sign");
                        sigPlusNET1.LCDWriteString((Int16)0, 2, (Int32)30, (Int16)63, font, "Before Continuing...");
                        Thread.Sleep(2500);
                        sigPlusNET1.ClearTablet();
                        sigPlusNET1.LCDRefresh((Byte)2, (UInt16)0, (UInt16)0, (UInt16)240, (UInt16)128);
                        sigPlusNET1.SetLCDCaptureMode(2);
                        sigPlusNET1.ClearSigWindow((Int16)1);
                    }
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Esign", "sigPlusNET1_PenUp", ex.Message, ex);
                v.MsgBox(ex.Message);
            }
            finally
            {
                button2.Enabled = true;
            }
        }

        private void sigPlusNET1_PenDown(object sender, EventArgs e)
        {
            try
            {
            }
            catch (System.InvalidOperationException ex)
            {
                Errorlog.WriteError("Esign", "sigPlusNET1_PenUp", ex.Message, ex);
                v.MsgBox(ex.Message);
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Esign", "sigPlusNET1_PenUp", ex.Message, ex);
                v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Returns "1" when an image is ready and "0" otherwise, including for unknown IDs and for
        /// any exception; SaveMySignature also needs FileName to be non-empty.
        /// </summary>
        private String SaveSignatureImage()
        {
            try
            {
                string savepath = "";
                string DeviceId = dtEsignDevice.Rows[0]["DeviceID"].ToString();
                if (DeviceId == "100")
                {
                    if (sigPlusNET1.NumberOfTabletPoints() > 0)
                    {
                        // Capture is switched off before the control is rendered, so no further
                        // strokes change the saved picture.
                        sigPlusNET1.SetTabletState(0);
                        sigPlusNET1.SetTabletState(0);
                        sigPlusNET1.SetEncryptionMode(0);
                        sigPlusNET1.AutoKeyStart();
                        sigPlusNET1.AutoKeyFinish();
                        sigPlusNET1.SetEncryptionMode(0);
                        // DrawToBitmap renders the on-form control into a 300x95 bitmap, which is
                        // saved as JPEG under a new eight-character FileName.
                        Bitmap sigImg = new Bitmap(300, 95);
                        sigPlusNET1.DrawToBitmap(sigImg, new Rectangle(0, 0, 300, 95));
                        FileName = "";
                        savepath = GlobalVariables.BarcodededRxPath + "\\EsignImage";
                        if (!Directory.Exists(savepath))
                        {
                            Directory.CreateDirectory(savepath);
                        }
                        string destinationPath = "";
                        FileName = ClsGeneral.GenerateUniqueStringId().Substring(0, 8);
                        destinationPath = "";
                        destinationPath = savepath + "//" + FileName + ".jpg";
                        sigImg.Save(destinationPath, System.Drawing.Imaging.ImageFormat.Jpeg);
                        return "1";
                    }
                    else return "0";

                }
                else if (DeviceId == "4" || DeviceId == "5" || DeviceId == "6" || DeviceId == "8" || DeviceId == "13" || DeviceId == "15")
                {
                    // For SIM.Charge IDs the file already exists from ShowSignatureData; only the
                    // picture box's Image is checked here.
                    if (picSigBox.Image != null)
                    {
                        return "1";
                    }
                    else return "0";

                }
                else return "0";
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("Esign", "SaveSignatureImage", ex.Message, ex);
                v.MsgBox(ex.Message);
                return "0";
            }

        }

        /// <summary>
        /// Public entry point, also reached from hotspot 6 and the Save button. Everything from the
        /// path check onward is inside a try, so a failure is logged and reported through v.MsgBox
        /// and the form stays open.
        /// </summary>
        public void SaveMySignature()
        {
            try
            {
                // SaveSignatureImage builds its folder from BarcodededRxPath, so the global paths
                // are loaded first from the first RX_PhrmRxProsessing row whose status is not 2.
                if (GlobalVariables.BarcodededRxPath == null || GlobalVariables.BarcodededRxPath.Trim() == "")
                {
                    DataTable dttt = DB.GetData("SELECT ScanRxPath,BarCodeRxPath,DrugImagePath,LineDisplayPort,DataBaseBackupPath FROM RX_PhrmRxProsessing where [status]!=2");
                    if (dttt.Rows.Count > 0)
                    {
                        GlobalVariables.SaveScanRxPath = dttt.Rows[0]["ScanRxPath"].ToString();
                        GlobalVariables.BarcodededRxPath = dttt.Rows[0]["BarCodeRxPath"].ToString();
                        GlobalVariables.DrugImagePath = dttt.Rows[0]["DrugImagePath"].ToString();
                        GlobalVariables.LineDisplayPort = dttt.Rows[0]["LineDisplayPort"].ToString();
                        GlobalVariables.DataBaseBackupPath = dttt.Rows[0]["DataBaseBackupPath"].ToString();
                    }
                }
                // The order matters: SaveSignatureImage may assign a new FileName, and that value
                // is the one recorded below.
                if (SaveSignatureImage() == "1" && FileName != "")
                {
                    if (IsCCEsign)
                    {
                        CCEsign = FileName;
                    }
                    else
                    {
                        // Each RxId entry gets its own insert and update batch. Convert.ToInt64
                        // throws on a non-numeric entry; entries already written stay written, and
                        // the form is not closed.
                        for (int i = 0; i < RxidCount.Length; i++)
                        {
                            // Transaction type 33 is logged with the entry as RefID, and the same
                            // entry's Rx_Process row gets the image name, IsEsigned=1 and the
                            // current pickup time.
                            DataTable dtt = DB.GetData("Insert into ttransactions (rphid,TransID,RefID,[Desc],CreatedDate,CreatedBy) values('" + GlobalVariables.RPH_RecordID + "',33," + Convert.ToInt64(RxidCount[i].ToString()) + ",'Esigned','" + GlobalVariables.CurrentDate + "','" + GlobalVariables.UserRID + "');" +
                                                        "   update Rx_Process set EsignImage='" + FileName + "',IsEsigned=1,PickupDate= '" + GlobalVariables.CurrentDateTime + "'  where RecordId=" + Convert.ToInt64(RxidCount[i].ToString()));
                        }
                        if (IsHippaCheck)
                        {
                            // Date and time are formatted separately; for example, 2:05 PM gives
                            // Signtime "14:05 PM", because "HH" is the 24-hour hour and "tt" adds
                            // the AM/PM marker.
                            DataTable dt = DB.GetData("Insert into rx_rphinfo(HIP_ID,EsignImage,PatientId,Signdate,Signtime,Rph,Remark,Status,CreatedDate,ModifiedDate) values('','" + FileName + "','" + PatientID.Trim() + "','" + GlobalVariables.CurrentDateTime.ToString("MM/dd/yyyy") + "','" + GlobalVariables.CurrentDateTime.ToString("HH:mm tt") + "','" + GlobalVariables.UserRID.ToString().Trim() + "','Patient Assigned for HIPPA','1','" + GlobalVariables.CurrentDate + "','" + GlobalVariables.CurrentDate + "'); select scope_identity();");
                        }
                    }
                    loadAfterSignature();
                    this.Close();
                }
                else
                {
                    // The form stays open, so the user can sign again or use Retry.
                    v.MsgBox("Invalid Signature..!!");
                    return;
                }

            }
            catch (System.Exception ex)
            {
                Errorlog.WriteError("Esign", "SaveSignature", ex.Message, ex);
                v.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Puts the pad back in a neutral state whatever the reason for closing. SIM.Charge objects
        /// only get ClearProps here, without CancelTransaction.
        /// </summary>
        private void EsignForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (dtEsignDevice == null || dtEsignDevice.Rows.Count == 0)
            {
                return;
            }
            string DeviceId = dtEsignDevice.Rows[0]["DeviceID"].ToString();
            // Restores the full 240x128 window, removes all hotspots and turns the tablet off
            // before the reference is dropped.
            if (DeviceId == "100")
            {
                sigPlusNET1.SetTabletState(1);
                sigPlusNET1.LCDRefresh((Byte)0, (UInt16)0, (UInt16)0, (UInt16)240, (UInt16)128);
                sigPlusNET1.LCDSetWindow((UInt16)0, (UInt16)0, (UInt16)240, (UInt16)128);
                sigPlusNET1.SetSigWindow((Int16)1, (Int16)0, (Int16)0, (Int16)240, (Int16)128);
                sigPlusNET1.KeyPadClearHotSpotList();
                sigPlusNET1.SetLCDCaptureMode(1);
                sigPlusNET1.SetTabletState(0);
                sigPlusNET1 = null;
            }
            else if (DeviceId == "4" || DeviceId == "5" || DeviceId == "6" || DeviceId == "8" || DeviceId == "13" || DeviceId == "15")
            {
                if (UPED != null)
                {
                    UPED.ClearProps();
                    UPED = null;
                }
            }
        }

        /// <summary>
        /// Alternates panel1 between LawnGreen and Yellow on each tick, with the label colours
        /// changing alongside, so the panel blinks while the timer runs.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (panel1.BackColor == Color.LawnGreen)
            {
                label1.ForeColor = Color.LawnGreen;
                panel1.BackColor = Color.Yellow;
                label2.ForeColor = System.Drawing.Color.Black;

            }
            else
            {
                label1.ForeColor = Color.Red;
                panel1.BackColor = Color.LawnGreen;
                label2.ForeColor = Color.Red;
            }
        }



    }
}
