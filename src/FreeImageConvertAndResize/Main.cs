/*
 * Provides a fixed-size dialog in which the user enters an activation key and activates a
 * subscription on a server. The Activate button packs the key, the hardware id and product details
 * into an ActivationData and passes it to a BackgroundWorker. The worker reads proxy settings from
 * the registry and calls the subscription manager. The completion handler turns the result codes
 * into a message and, on success, records the activation and closes the form. The static
 * constructor sets up the logger and hardware id before any instance exists, and the subscription
 * manager is created lazily under a lock so the worker thread and the context menu can share it.
 * The instance constructor sets the thread culture before building and translating the controls.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

using AlnoZa.AppFx;
using AlnoZa.AppFxApi;
using AlnoZa.Controls;
using AlnoZa.DialogForms;
using AlnoZa.SubscriptionMgr2;
using AlnoZa.Utils;
using AlnoZa.Resources;
using ProxyConfiguration = AlnoZa.Utils.NetUtils.ProxyConfiguration;
using SMP = AlnoZa.SubscriptionMgr2.SubscriptionMgrDefs;

namespace FreeImageConvertAndResize
{
    /// <summary>
    /// The controls are built by InitializeComponent and then relabelled by TranslateUI, both
    /// called from the instance constructor.
    /// </summary>
    public class Main : Form
    {
        #region Private Fields

        /// <summary>
        /// May stay null for the whole run, so every use goes through the null-conditional operator
        /// and logging becomes a no-op.
        /// </summary>
        private static ILogWriter m_Logger;
        /// <summary>
        /// One worker is reused for every activation attempt, and the IsBusy check in
        /// btnActivate_Click keeps runs from overlapping.
        /// </summary>
        private BackgroundWorker m_bWorker;
        /// <summary>
        /// Static and set once in the static constructor, so every instance shares it. It is sent
        /// with each activation and packed into the request code.
        /// </summary>
        private static string m_sHardwareId;
        private string m_sAppDataPath;
        /// <summary>
        /// Stays null until the first GetSSManager call, and is read only through that method and
        /// its lock.
        /// </summary>
        private SubscriptionMgr m_ssMgr = null;
        /// <summary>
        /// Guards only the lazy creation of m_ssMgr, not calls made on the manager afterwards.
        /// </summary>
        private readonly object m_ssMgrLock = new object();
        /// <summary>
        /// Main_Shown closes this and then clears it, so it is closed at most once.
        /// </summary>
        private Splash m_Splash;

        /// <summary>
        /// Owns the context menu strip, which Dispose releases.
        /// </summary>
        private IContainer components;
        private Label lblActivationKey;
        private TextBox txtActivationKey;
        private Button btnActivate;
        private Label lblSeparator;
        private PremiumSubscription psSubscription;
        /// <summary>
        /// Assigned as the form's ContextMenuStrip, so right-clicking the form background opens it.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem mnuItemStore;
        private ToolStripMenuItem mnuItemGoto;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mnuItemCopyToClipboard;

        #endregion Private Fields

        #region Constructor and Destructor

        /// <summary>
        /// Only when there is an entry assembly is the logger requested. If none is obtained, one
        /// line is appended to ApplicationManager.log. Errors from both attempts are swallowed.
        /// Without a logger, nothing is logged.
        /// </summary>
        static Main()
        {
            if (Assembly.GetEntryAssembly() != null)
            {
                try
                {
                    m_Logger = Logger.GetLogger("");
                }
                catch
                {
                }

                if (m_Logger == null)
                {
                    try
                    {
                        string sLogFileName =
                            Path.Combine(FileUtils.GetBrareniaPath(FileUtils.BrareniaFolderType.AppData, ""), "ApplicationManager.log");

                        // The outer check guarantees an entry assembly, so its name can be read
                        // here to label the line.
                        File.AppendAllText(sLogFileName, @"Technical reason: " +
                            Assembly.GetEntryAssembly().GetName().Name +
                            @" startup exception (could not load logger). " + DateTime.Now.ToString());
                    }
                    catch
                    {
                    }
                }
            }

            m_Logger?.Debug(@"Initializing static fields...");

            // The hardware id is the serial number of the disk holding the system folder, kept as
            // a decimal string.
            m_sHardwareId = SysUtils.GetDiskSerialNumber(Environment.GetFolderPath(
                Environment.SpecialFolder.System)).ToString();

            m_Logger?.Debug(@"Done.");
        }

        /// <summary>
        /// The steps run in order: wire the worker, choose and apply the culture, create the
        /// controls, then translate them.
        /// </summary>
        public Main()
        {
            m_Logger?.Debug(@"Initializing main form...");

            // Neither progress nor cancellation is enabled, so once an activation starts it runs
            // until the server call returns or throws.
            m_bWorker = new BackgroundWorker();
            m_bWorker.WorkerReportsProgress = false;
            m_bWorker.WorkerSupportsCancellation = false;
            // The handlers are attached once here. Because the worker is reused, attaching them
            // again elsewhere would run each handler twice per activation.
            m_bWorker.DoWork += new DoWorkEventHandler(worker_DoWork);
            m_bWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);

            // The first argument is the executable path, so a culture can only come from the
            // second one.
            List<string> arrArgs = new List<string>();
            arrArgs.InsertRange(0, Environment.GetCommandLineArgs());

            string sCulture = null;

            if (arrArgs.Count > 1)
            {
                // Any second argument is used, even without the prefix. For example, "fr-FR"
                // passes through unchanged and is then judged by IsSupportedCulture.
                sCulture = arrArgs[1];
                // For example, "/culture:de-DE" becomes "de-DE". Without an argument the culture
                // comes from the registry, with an empty default.
                sCulture = sCulture.Replace("/culture:", "");
            }
            else
            {
                // An empty result fails the support check below, so the thread keeps its current
                // cultures.
                sCulture = Regedit.ReadString(false, Programs.GetRegKey(Programs.ID.Manager),
                    Defs.PN.CurrentCulture.ToString(), "");
            }

            // An unsupported culture leaves the thread cultures unchanged, and failures creating
            // the CultureInfo are ignored.
            if (LocaleUtils.IsSupportedCulture(sCulture))
            {
                try
                {
                    // The UI culture decides which CommonData resource strings TranslateUI picks
                    // up. The culture itself affects formatting such as dates and numbers.
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(sCulture);
                    System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(sCulture);
                }
                catch
                {
                }
            }

            // Nothing assigns this field before the constructor runs, so it is always filled here.
            if (String.IsNullOrEmpty(m_sAppDataPath))
            {
                m_sAppDataPath = FileUtils.GetBrareniaPath(FileUtils.BrareniaFolderType.AppData);
            }

            // Controls must exist before TranslateUI assigns their texts, so the culture is also
            // set before this call.
            InitializeComponent();

            // Must follow InitializeComponent, because it writes into the controls created there.
            TranslateUI();

            m_Logger?.Debug(@"Main form initialized.");
        }

        /// <summary>
        /// Created and opened on first use, then reused by activation and by the request code menu
        /// item.
        /// </summary>
        protected SubscriptionMgr GetSSManager()
        {
            // The worker thread and the request code menu item may both ask for it at once.
            lock (m_ssMgrLock)
            {
                if (m_ssMgr == null)
                {
                    m_ssMgr = new SubscriptionMgr();
                    m_ssMgr.open();
                }

                return m_ssMgr;
            }
        }

        /// <summary>
        /// Keeps the splash, which may be null, until the form is first shown.
        /// </summary>
        public void SetSplash(Splash splash)
        {
            m_Splash = splash;
        }

        #endregion Constructor and Destructor

        #region Private Methods

        /// <summary>
        /// Replaces the designer's English texts with CommonData strings for the current UI
        /// culture.
        /// </summary>
        private void TranslateUI()
        {
            btnActivate.Text = CommonData.Activate;
            lblActivationKey.Text = CommonData.EnterActivationKey;

            // Context menu translation
            mnuItemStore.Text = CommonData.BuyNow;
            mnuItemGoto.Text = String.Format(CommonData.GoTo, BrareniaUrls.CompanyWwwRoot.Replace("http://", ""));
            mnuItemCopyToClipboard.Text = CommonData.ShowSubscriptionRequestCode;
        }

        private void txtActivationKey_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only characters above 'A' are converted. Digits and most punctuation sort below 'A'
            // and pass through unchanged, while 'b' becomes 'B'.
            if (e.KeyChar > 'A')
            {
                // ToUpper uses the current culture, which the constructor may have changed.
                e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
            }
        }

        private void txtActivationKey_TextChanged(object sender, EventArgs e)
        {
            // Activate stays enabled while any text is present. The key itself is trimmed when
            // sent.
            btnActivate.Enabled = !String.IsNullOrEmpty(txtActivationKey.Text);
        }

        /// <summary>
        /// Runs on the UI thread. It locks the input and hands everything the worker needs over in
        /// one ActivationData, so the worker never reads the controls.
        /// </summary>
        private void btnActivate_Click(object sender, EventArgs e)
        {
            m_Logger?.Debug(@"Activate button clicked");

            // RunWorkerAsync throws InvalidOperationException while the worker is busy, so a
            // second click is dropped here.
            if (m_bWorker.IsBusy)
                return;

            // Both controls stay disabled until worker_RunWorkerCompleted re-enables them on every
            // path.
            btnActivate.Enabled = false;
            txtActivationKey.Enabled = false;

            string sActivationKey = txtActivationKey.Text.Trim();
            string sProductId = @"<product-id>";
            string sProductVersion = @"<product-version>";

            // The empty strings fill slots that this activation does not use.
            ActivationData iActivationData = new ActivationData(sActivationKey, m_sHardwareId, "", sProductId,
                sProductVersion, "", "");

            // The ActivationData arrives in worker_DoWork as e.Argument.
            m_bWorker.RunWorkerAsync(iActivationData);
        }

        /// <summary>
        /// Runs on a thread-pool thread, so it must not touch controls. Every outcome, including
        /// exceptions, is stored in e.Result for worker_RunWorkerCompleted.
        /// </summary>
        private void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Returning here leaves e.Result null, which the completion handler treats as a silent
            // retry.
            if (e.Argument == null || !(e.Argument is ActivationData))
            {
                return;
            }

            m_Logger?.Debug(@"Starting activation on server");

            ActivationData iActivationData = (ActivationData)e.Argument;

            try
            {
                // The proxy settings are read under the Manager program's registry key.
                Programs.ID programId = Programs.ID.Manager;
                // This is where the server call writes the new subscription file.
                // worker_RunWorkerCompleted rebuilds the same path to delete it on HidLimit.
                string sNewSubscriptionFile =
                    Path.Combine(FileUtils.GetBrareniaPath(FileUtils.BrareniaFolderType.AppData),
                        SubscriptionHelper.NewSubscriptionFileName);

                // The proxy mode is stored as an int and falls back to SystemProxy when the value
                // is absent.
                ProxyConfiguration nProxyConfiguration = (ProxyConfiguration)Regedit.ReadInt(false,
                    Programs.GetRegKey(programId), Defs.CommonPN.UseProxy.ToString(), (int)ProxyConfiguration.SystemProxy);

                // NoProxy yields empty credentials and location. SystemProxy reads the System*
                // value names, and any other mode reads the program's own proxy value names. The
                // same choice applies to the password, address and port below.
                string sProxyUserName =
                    nProxyConfiguration != ProxyConfiguration.NoProxy
                        ? Regedit.ReadString(false, Programs.GetRegKey(programId),
                            ((nProxyConfiguration == ProxyConfiguration.SystemProxy)
                                ? Defs.PN.SystemProxyUserName.ToString()
                                : Defs.PN.ProxyUserName.ToString()), null)
                        : "";

                string sProxyPassword =
                    nProxyConfiguration != ProxyConfiguration.NoProxy
                        ? Regedit.ReadString(false, Programs.GetRegKey(programId),
                            ((nProxyConfiguration == ProxyConfiguration.SystemProxy)
                                ? Defs.PN.SystemProxyPassword.ToString()
                                : Defs.PN.ProxyPassword.ToString()), null)
                        : "";

                string sProxyLocation =
                    nProxyConfiguration != ProxyConfiguration.NoProxy
                        ? Regedit.ReadString(false, Programs.GetRegKey(programId),
                            ((nProxyConfiguration == ProxyConfiguration.SystemProxy)
                                ? Defs.PN.SystemProxyAddress.ToString()
                                : Defs.PN.ProxyAddress.ToString()), null)
                        : "";

                string sProxyPortStr =
                    nProxyConfiguration != ProxyConfiguration.NoProxy
                        ? Regedit.ReadString(false, Programs.GetRegKey(programId),
                            ((nProxyConfiguration == ProxyConfiguration.SystemProxy)
                                ? Defs.PN.SystemProxyPort.ToString()
                                : Defs.PN.ProxyPort.ToString()), null)
                        : "";

                int nProxyPort;
                // TryParse fails on the empty string used for NoProxy, on null from a missing
                // value, and on non-numeric text, so all of these fall back to port 80. For
                // example, "8080" gives 8080 and "" gives 80.
                if (!Int32.TryParse(sProxyPortStr, out nProxyPort))
                {
                    nProxyPort = 80;
                }

                // Creating and opening the manager may happen here on the worker thread, so
                // failures there are also caught by the handlers below.
                ActivationResult iActivationResult = GetSSManager()
                    .activateSubscriptionOnServer(
                        SubscriptionHelper.ActivationAddress, iActivationData.sActivationKey,
                        @"", iActivationData.sHardwareId, iActivationData.sProductId,
                        @"", sNewSubscriptionFile, sProxyLocation, nProxyPort, sProxyUserName,
                        sProxyPassword);

                e.Result = iActivationResult;
            }
            catch (SubscriptionMgrException e1)
            {
                // Both codes are copied from the exception, so the completion handler reports it
                // like any server result.
                ActivationResult iActivationResult = new ActivationResult();
                iActivationResult.ErrorCode = e1.SystemError;
                iActivationResult.ExtendedErrorCode = e1.CustomError;
                e.Result = iActivationResult;

                m_Logger?.Debug(@"SubscriptionMgrException thrown in btnActivate_Click: SystemError= " +
                    e1.SystemError + @"; CustomError = " + e1.CustomError + @"; Exception message = " +
                    e1.ToString());
            }
            catch (System.Exception e2)
            {
                ActivationResult iActivationResult = new ActivationResult();
                // Any other failure sets both codes to 100001, so the combined code shown to the
                // user is 100001.
                iActivationResult.ErrorCode = 100001;
                iActivationResult.ExtendedErrorCode = 100001;
                e.Result = iActivationResult;

                m_Logger?.Debug(@"Exception thrown in worker_DoWork : " + e2.ToString());
            }
        }

        /// <summary>
        /// Runs back on the UI thread, so it may show message boxes and touch controls.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            ActivationResult iActivationResult;
            int code;
            string sMessage;
            SMP.SActivationInfo wsActivationInfo;

            m_Logger?.Debug(@"worker req complete");

            // The result is not an ActivationResult when DoWork returned early on a bad argument.
            // The controls are re-enabled so the user can try again without any message.
            if (!(e.Result is ActivationResult))
            {
                btnActivate.Enabled = true;
                txtActivationKey.Enabled = true;
                return;
            }

            iActivationResult = (ActivationResult)e.Result;

            // A nonzero ErrorCode takes precedence, and ExtendedErrorCode is used only when
            // ErrorCode is 0. For example, ErrorCode 0 with ExtendedErrorCode 5 gives 5, and
            // ErrorCode 7 with ExtendedErrorCode 5 gives 7. A code of 0 means no error.
            code = iActivationResult.ErrorCode == 0
                ? iActivationResult.ExtendedErrorCode
                : iActivationResult.ErrorCode;
            // This message is used for the success branch and the final branch. The code-0,
            // state-0 branch replaces it.
            sMessage = SubscriptionHelper.GetRegistrationResultString(code);

            // If we didn't get any error then close the window.
            if (code == 0 && iActivationResult.WebServerActivationState == 1)
            {
                MessageBox.Show(this, sMessage, CommonData.RegistrationIsComplete, MessageBoxButtons.OK);

                try
                {
                    // Failure to record the recent activation is ignored, and the dialog still
                    // closes.
                    Regedit.WriteValue(false, Programs.BRARENIA_REG_KEY, Defs.PN.RecentlyActivated.ToString(), 1);
                }
                catch (System.Exception)
                {
                }

                Close();
            }
            else if (code == 0 && iActivationResult.WebServerActivationState == 0)
            {
                // With a zero code and state 0, the server's activation info decides which message
                // is shown.
                wsActivationInfo = (SMP.SActivationInfo)iActivationResult.WebServerActivationInfo;
                // On HidLimit the subscription file written during activation is removed. The path
                // must match the one built in worker_DoWork. Deletion failures are ignored.
                if (wsActivationInfo == SMP.SActivationInfo.HidLimit)
                {
                    sMessage = CommonData.RegLimitExceeded;

                    try
                    {
                        string sNewSubscriptionFile =
                            Path.Combine(FileUtils.GetBrareniaPath(FileUtils.BrareniaFolderType.AppData),
                                SubscriptionHelper.NewSubscriptionFileName);
                        File.Delete(sNewSubscriptionFile);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // Every info value other than HidLimit is reported as a wrong key.
                    sMessage = CommonData.WrongActivationKey;
                }

                MessageBox.Show(this, sMessage, CommonData.PremiumMembership, MessageBoxButtons.OK);
            }
            else
            {
                // Reached for any nonzero code, and for a zero code whose activation state is
                // neither 0 nor 1.
                MessageBox.Show(this, sMessage, CommonData.PremiumMembership, MessageBoxButtons.OK);
            }

            // Every path that shows a message ends here, so the user can edit the key and try
            // again.
            btnActivate.Enabled = true;
            txtActivationKey.Enabled = true;
        }

        private void mnuItemStore_Click(object sender, EventArgs e)
        {
            NetUtils.OpenStoreUrl();
        }

        private void mnuItemGoto_Click(object sender, EventArgs e)
        {
            // The redirect address is built from a template and the current culture name, then
            // handed to Process.Start.
            Process.Start(LocaleUtils.FormatBrareniaStringWithCultureName(BrareniaUrls.CompanyRedirectUrlTemplate, false,
                1));
        }

        private void mnuItemCopyToClipboard_Click(object sender, EventArgs e)
        {
            // The hardware id is prefixed with "#" before packing, and the packed result is
            // wrapped in brackets. For example, id 12345 is packed from "#12345".
            String sCode = "[" + GetSSManager().packupHardwareId("#" + m_sHardwareId) + "]";

            DataObject iData;

            // The code is stored in plain text format so that any application can paste it.
            iData = new DataObject(DataFormats.Text, sCode);

            // Only Yes copies the code. No leaves the clipboard untouched.
            if (MessageBox.Show(this, CommonData.SubscriptionRequestCode + ":\r\n" + sCode + "\r\n\r\n" +
                CommonData.CopyItToClipboard, CommonData.OrderPremiumSub, MessageBoxButtons.YesNo) ==
                DialogResult.Yes)
            {
                // Passing true keeps the data on the clipboard after this process exits.
                Clipboard.SetDataObject(iData, true);
            }
        }

        /// <summary>
        /// Shown fires once, after the form first appears, so the splash stays visible until the
        /// dialog is on screen.
        /// </summary>
        private void Main_Shown(object sender, EventArgs e)
        {
            m_Logger?.Debug(@"Form shown");

            if (m_Splash != null)
            {
                m_Splash.Close();
                m_Splash = null;
            }
        }

        /// <summary>
        /// components holds the context menu. The base call disposes the child controls added in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Only logs the event. Closing is never cancelled here.
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_Logger?.Debug("Form closing");
        }

        private void Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_Logger?.Debug(@"Form closed");
        }

        /// <summary>
        /// Lays out a 540-by-270 panel at the top, a one-pixel separator at 271, and the key label,
        /// text box and Activate button below. The button starts disabled until text is typed.
        /// AutoScaleMode None keeps these pixel positions fixed whatever the display scaling.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Main));
            this.lblActivationKey = new Label();
            this.txtActivationKey = new TextBox();
            this.btnActivate = new Button();
            this.lblSeparator = new Label();
            this.psSubscription = new PremiumSubscription();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.mnuItemStore = new ToolStripMenuItem();
            this.mnuItemGoto = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.mnuItemCopyToClipboard = new ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblActivationKey
            // 
            this.lblActivationKey.AutoSize = true;
            this.lblActivationKey.BackColor = Color.Transparent;
            this.lblActivationKey.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblActivationKey.ImeMode = ImeMode.NoControl;
            this.lblActivationKey.Location = new Point(17, 285);
            this.lblActivationKey.Name = "lblActivationKey";
            this.lblActivationKey.Size = new Size(144, 14);
            this.lblActivationKey.TabIndex = 33;
            this.lblActivationKey.Text = "Enter activation key:";
            // 
            // txtActivationKey
            // 
            this.txtActivationKey.Location = new Point(19, 307);
            this.txtActivationKey.Name = "txtActivationKey";
            this.txtActivationKey.Size = new Size(401, 20);
            this.txtActivationKey.TabIndex = 36;
            this.txtActivationKey.TextChanged += new EventHandler(this.txtActivationKey_TextChanged);
            this.txtActivationKey.KeyPress += new KeyPressEventHandler(this.txtActivationKey_KeyPress);
            // 
            // btnActivate
            // 
            this.btnActivate.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnActivate.Enabled = false;
            this.btnActivate.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btnActivate.Location = new Point(429, 305);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new Size(92, 23);
            this.btnActivate.TabIndex = 37;
            this.btnActivate.Text = "Activate";
            this.btnActivate.UseVisualStyleBackColor = true;
            this.btnActivate.Click += new EventHandler(this.btnActivate_Click);
            // 
            // lblSeparator
            // 
            this.lblSeparator.BackColor = Color.LightGray;
            this.lblSeparator.ForeColor = SystemColors.ControlText;
            this.lblSeparator.ImeMode = ImeMode.NoControl;
            this.lblSeparator.Location = new Point(0, 271);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new Size(540, 1);
            this.lblSeparator.TabIndex = 70;
            // 
            // psSubscription
            // 
            this.psSubscription.BackColor = Color.White;
            this.psSubscription.GlobalLocation = new Point(0, 0);
            this.psSubscription.Location = new Point(0, 0);
            this.psSubscription.Name = "psSubscription";
            this.psSubscription.ShowBackground = false;
            this.psSubscription.Size = new Size(540, 270);
            this.psSubscription.TabIndex = 71;
            this.psSubscription.TitleText = "Premium Membership";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.mnuItemStore,
            this.mnuItemGoto,
            this.toolStripSeparator1,
            this.mnuItemCopyToClipboard});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(249, 76);
            // 
            // mnuItemStore
            // 
            this.mnuItemStore.Name = "mnuItemStore";
            this.mnuItemStore.Size = new Size(248, 22);
            this.mnuItemStore.Text = "Buy now";
            this.mnuItemStore.Click += new EventHandler(this.mnuItemStore_Click);
            // 
            // mnuItemGoto
            // 
            this.mnuItemGoto.Name = "mnuItemGoto";
            this.mnuItemGoto.Size = new Size(248, 22);
            this.mnuItemGoto.Text = "Go to website";
            this.mnuItemGoto.Click += new EventHandler(this.mnuItemGoto_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(245, 6);
            // 
            // mnuItemCopyToClipboard
            // 
            this.mnuItemCopyToClipboard.Name = "mnuItemCopyToClipboard";
            this.mnuItemCopyToClipboard.Size = new Size(248, 22);
            this.mnuItemCopyToClipboard.Text = "Show subscription request code";
            this.mnuItemCopyToClipboard.Click += new EventHandler(this.mnuItemCopyToClipboard_Click);
            // 
            // Main
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(541, 347);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.psSubscription);
            this.Controls.Add(this.lblSeparator);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.txtActivationKey);
            this.Controls.Add(this.lblActivationKey);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Main";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Premium Membership";
            this.FormClosing += new FormClosingEventHandler(this.Main_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.Main_FormClosed);
            this.Shown += new EventHandler(this.Main_Shown);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Private Methods
    }
}
