/*
 * Runs the main window of the certificate tool. On load it copies the web assets into the temp
 * folder, points the embedded browsers at them and builds the certificate tree from the connected
 * keys. It then starts background work: device polling threads, a helper process, and notice and
 * update checks. Those worker threads do not touch controls; they marshal back with Invoke, so
 * InitDev, balloon tips and browser reloads run on the UI thread. Selecting a node in trCertList
 * fills shared fields (strDevName, certBase64, ContainerName, cspname, CertType) that the PIN,
 * registration and copy handlers read later. The environment check is a timer-driven sequence that
 * uses the gauge value as its step counter, and a user close only hides the window to the tray.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using AlertLib;
using Newtonsoft.Json.Linq;
using HtmlAgilityPack;
using System.Net;
using System.Diagnostics;

namespace frmHCT {
    public partial class FormMain : Form {
        [DllImport("Gdi32.dll")]
        static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        /// <summary>
        /// Read from the config key of the same name in StartNotify. A notice row from the server
        /// is acted on only when its "type" field equals this value exactly, in both
        /// BritetorNotifyAfShow and BritetorNotifyOnline.
        /// </summary>
        private string HNCAprojectname = "";
        /// <summary>
        /// Notice feed address loaded in StartNotify. When it is empty, both notice fetchers skip
        /// the request entirely, and StartNotify leaves timer_forNotiry disabled.
        /// </summary>
        private string notifyurl = "";
        /// <summary>
        /// Holds the link of the last matching notice row that had a non-empty link. It is
        /// overwritten row by row, so with several matching rows the last one wins; label16_Click
        /// opens it.
        /// </summary>
        private string notifyNewurl = "";
        /// <summary>
        /// Milliseconds used as the steady interval for both notice timers: 21600000 ms / 1000 /
        /// 3600 = 6 hours. Each timer starts with a short first interval and switches to this value
        /// inside its first tick.
        /// </summary>
        private int notifyInterval = 21600000;
        private CertOperate co;
        private AlertForm af;
        /// <summary>
        /// A relative path, so every XmlDocument.Load of it resolves against the process's current
        /// working directory, not necessarily the executable folder.
        /// </summary>
        private string strConfigAddr = "conf.config";
        /// <summary>
        /// All three page paths are filled by Initaddrandlink with files under the user temp
        /// folder. InitLeftHtml and InitRightHtml build Uri objects from them, so they must be set
        /// before those run; an empty string would make the Uri constructor throw.
        /// </summary>
        private string m_strRighthtml = "";//右侧页面
        private string m_strLefthtml = "";//左侧页面
        private string m_strIndexhtml = "";//右侧广告页
        /// <summary>
        /// Fetched by UpdateRightHtml on each tick of timer_forUpdateNotice. The response is parsed
        /// as a JSON array whose rows carry isValid, link and title.
        /// </summary>
        private string m_updateurl = "http://hctservice.example/HCTService/britetor_announcements/国税/6";//最新公告api
        /// <summary>
        /// Fetched by UpdateLeftHtml as an HTML page to scrape. It also serves as the fallback href
        /// for scraped cells that have no href attribute.
        /// </summary>
        private string m_Lefurl = "http://portal.example/app/site/index/-1_8230";//图片广告
        /// <summary>
        /// These three fields hold the currently chosen certificate. They are written by
        /// trCertList_AfterSelect, trCertList_DoubleClick, btnReg_Click and UpLoadCert, so
        /// whichever ran last decides their content.
        /// </summary>
        private string certBase64 = "";
        private string cspname = "";
        private string ContainerName = "";
        /// <summary>
        /// Result flags for the environment check: 0 means reset (button4_Click), 1 means at least
        /// one fix or pass was recorded, and 2 means a failure. Once set to 2, later successes in
        /// the same run cannot lower it; the final timer step reads it.
        /// </summary>
        int iCheckOcxmark;
        int iCheckDrivemark;

        /// <summary>
        /// Identity of the device or certificate selected in the tree. ClearCertInfo empties these,
        /// and the PIN and unlock handlers refuse to run while strDevName is blank.
        /// </summary>
        string strDevName = "";
        string strKeyid = "";
        string strCertDN = "";
        string strCertSN = "";
        /// <summary>
        /// 1 when the certificate node's tooltip contains the marker text "加密", otherwise 2.
        /// RegCert rejects any value of 0 or below, and 0 is the value before any selection.
        /// </summary>
        int CertType = 0;
        CertManager cm = new CertManager();
        /// <summary>
        /// Drag state for the borderless window. MouseDown sets formMove and the offset in
        /// formPoint, MouseMove repositions the window while formMove is true, and MouseUp clears
        /// it.
        /// </summary>
        bool formMove = false;
        Point formPoint;

        /// <summary>
        /// Handle of the helper process started by startWebSocket. It stays null if that start
        /// failed, and both exit paths check for null before calling Kill.
        /// </summary>
        Process proSignServer = null;
        Thread[] threadlist;
        /// <summary>
        /// Set by startUkeyThread. Each thread runs an endless polling loop, and the default Thread
        /// is a foreground thread, so the process ends only through Environment.Exit.
        /// </summary>
        Thread threadHT;
        Thread threadZF;
        Thread threadYY;


        /// <summary>
        /// Title for the next certificate balloon that InitDev shows. ListeningYY overwrites it
        /// with insertion text, and InitDev resets it after each use, so only the first balloon
        /// after an insertion carries that title.
        /// </summary>
        string g_strtitle = "证书信息";

        /// <summary>
        /// Recomputed on every read of CreateParams, which happens when the window handle is
        /// created, so the value from the constructor is only a placeholder.
        /// </summary>
        private bool m_aeroEnabled;   // variables for box shadow
        /// <summary>
        /// Class style bit OR'd into CreateParams when desktop composition is off, which gives the
        /// borderless window a system drop shadow.
        /// </summary>
        private const int CS_DROPSHADOW = 0x00020000;
        private const int WM_NCPAINT = 0x0085;
        private const int WM_ACTIVATEAPP = 0x001C;
        private const int WM_NCHITTEST = 0x0084;
        private const int HTCLIENT = 0x1;
        private const int HTCAPTION = 0x2;

        /// <summary>
        /// Field order (left, right, top, bottom) must match the native margins layout that
        /// DwmExtendFrameIntoClientArea reads, because the struct is passed by reference without a
        /// layout attribute.
        /// </summary>
        public struct MARGINS // struct for box shadow
        {
            public int leftWidth;
            public int rightWidth;
            public int topHeight;
            public int bottomHeight;
        }

        [DllImport("dwmapi.dll")]
        public static extern int DwmExtendFrameIntoClientArea(IntPtr hWnd, ref MARGINS pMarInset);
        [DllImport("dwmapi.dll")]
        public static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref int attrValue, int attrSize);
        /// <summary>
        /// Called by CheckAeroEnabled. It writes 1 into pfEnabled when desktop composition is on,
        /// and its HRESULT return is not inspected.
        /// </summary>
        [DllImport("dwmapi.dll")]
        public static extern int DwmIsCompositionEnabled(ref int pfEnabled);

        // 这里想实现异步调用，用线程来实现
        private void Listening2() {
            // Polls device slot 2 every 500 ms. A result of 1 is treated as an insertion and 2 as
            // a removal, and any other value is ignored. Each event first shows a balloon and then
            // rebuilds the whole tree through Invoke.
            const int DevNumber = 2;
            int iRet = 0;
            // 为了不阻塞调用定时器函数的线程，所以重开一个线程，这种方法稳定性不好
            // 用到了一个委托类型，因为Lable的显示内容是在主线程中显示的，所以，做了一个转换通过invoke方法来执行代理类
            delegateInitDev myInitDev = new delegateInitDev(InitDev);
            delegateNotifyIcon myNotifyIcon = new delegateNotifyIcon(setNotifyIcon);
            while (true) {
                // ListeningDev blocks this worker thread, not the UI thread. That is why the loop
                // lives on its own thread and reaches controls only through Invoke.
                iRet = co.ListeningDev(DevNumber);
                if (iRet == 1) {
                    string deltaInfo = co.GetDevCHname(DevNumber) + "插入";
                    // Invoke is synchronous: the worker waits until setNotifyIcon and then InitDev
                    // finish on the UI thread, so two events from this thread cannot overlap.
                    Invoke(myNotifyIcon, new object[] { deltaInfo });
                    Invoke(myInitDev);
                }
                if (iRet == 2) {
                    string deltaInfo = co.GetDevCHname(DevNumber) + "拔出";
                    Invoke(myNotifyIcon, new object[] { deltaInfo });
                    Invoke(myInitDev);
                }
                // The pause caps the loop at about two polls per second. Without it, the loop
                // would spin a CPU core whenever ListeningDev returns immediately.
                Thread.Sleep(500);
            }
        }

        private void Listening1() {
            // Same loop as Listening2, but for device slot 1; the balloon text comes from
            // co.GetDevCHname for that slot plus the insert or remove suffix.
            const int DevNumber = 1;
            int iRet = 0;
            // 为了不阻塞调用定时器函数的线程，所以重开一个线程，这种方法稳定性不好
            // 用到了一个委托类型，因为Lable的显示内容是在主线程中显示的，所以，做了一个转换通过invoke方法来执行代理类
            delegateInitDev myInitDev = new delegateInitDev(InitDev);
            delegateNotifyIcon myNotifyIcon = new delegateNotifyIcon(setNotifyIcon);
            while (true) {
                iRet = co.ListeningDev(DevNumber);
                if (iRet == 1) {
                    string deltaInfo = co.GetDevCHname(DevNumber) + "插入";
                    Invoke(myNotifyIcon, new object[] { deltaInfo });
                    Invoke(myInitDev);
                }
                if (iRet == 2) {
                    string deltaInfo = co.GetDevCHname(DevNumber) + "拔出";
                    Invoke(myNotifyIcon, new object[] { deltaInfo });
                    Invoke(myInitDev);
                }
                Thread.Sleep(500);
            }
        }

        private void Listening0() {
            // Same loop as Listening2, but for device slot 0.
            const int DevNumber = 0;
            int iRet = 0;
            // 为了不阻塞调用定时器函数的线程，所以重开一个线程，这种方法稳定性不好
            // 用到了一个委托类型，因为Lable的显示内容是在主线程中显示的，所以，做了一个转换通过invoke方法来执行代理类
            delegateInitDev myInitDev = new delegateInitDev(InitDev);
            delegateNotifyIcon myNotifyIcon = new delegateNotifyIcon(setNotifyIcon);
            while (true) {
                iRet = co.ListeningDev(DevNumber);
                if (iRet == 1) {
                    string deltaInfo = co.GetDevCHname(DevNumber) + "插入";
                    Invoke(myNotifyIcon, new object[] { deltaInfo });
                    Invoke(myInitDev);
                }
                if (iRet == 2) {
                    string deltaInfo = co.GetDevCHname(DevNumber) + "拔出";
                    Invoke(myNotifyIcon, new object[] { deltaInfo });
                    Invoke(myInitDev);
                }
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Makes the tray icon visible before calling ShowBalloonTip, because a balloon needs a
        /// visible tray icon to attach to. The title is left empty.
        /// </summary>
        private void setNotifyIcon(string msg) {
            notifyIcon1.Visible = true;
            notifyIcon1.ShowBalloonTip(0, "", msg, ToolTipIcon.Info);
        }

        /// <summary>
        /// Titled variant of setNotifyIcon. InitDev uses it to show the certificate summary with
        /// g_strtitle as the heading.
        /// </summary>
        private void setNotifyIcon2(string msg, string strtitle) {
            notifyIcon1.Visible = true;
            notifyIcon1.ShowBalloonTip(0, strtitle, msg, ToolTipIcon.Info);
        }

        public FormMain() {
            // Set before InitializeComponent; the real value is decided later, when CreateParams
            // is read during handle creation.
            m_aeroEnabled = false;
            this.FormBorderStyle = FormBorderStyle.None;
            InitializeComponent();
        }

        /// <summary>
        /// Adds CS_DROPSHADOW only when composition is off. With composition on, the class style is
        /// returned unchanged from the base form.
        /// </summary>
        protected override CreateParams CreateParams {
            get {
                m_aeroEnabled = CheckAeroEnabled();

                CreateParams cp = base.CreateParams;
                if (!m_aeroEnabled) {
                    cp.ClassStyle |= CS_DROPSHADOW;
                }
                return cp;
            }
        }
        /// <summary>
        /// DWM exists only on Windows versions 6.0 and later. Older systems report false without
        /// touching dwmapi.dll, which would otherwise fail to load there.
        /// </summary>
        private bool CheckAeroEnabled() {
            if (Environment.OSVersion.Version.Major >= 6) {
                int enabled = 0;
                DwmIsCompositionEnabled(ref enabled);
                return (enabled == 1) ? true : false;
            }
            return false;
        }

        protected override void WndProc(ref Message m) {
            // When the show-me message defined in Program.NativeMethods arrives, the window is
            // restored. The message is still passed to base.WndProc afterwards, so default
            // handling is not lost.
            if (m.Msg == Program.NativeMethods.WM_SHOWME) {
                ShowMe();
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Show alone would leave a minimized window minimized, so the state is set back to Normal.
        /// The window is then activated and the certificate tree re-expanded.
        /// </summary>
        private void ShowMe() {
            base.Show();
            WindowState = FormWindowState.Normal;
            // put your window at the top of Z-Order, but do not set it as TopMost
            this.Activate();
            this.Focus();
            this.trCertList.ExpandAll();
        }

        /// <summary>
        /// Returns the value attribute of the &lt;add key="appKey"&gt; element, or "" when the file
        /// is missing (IOException is swallowed), when there is no appSettings element, or when the
        /// key is absent. A malformed file shows its XmlException message in a box and also returns
        /// "". The inner XPath starts with //, so it matches an add element anywhere in the
        /// document once any appSettings element exists.
        /// </summary>
        internal static string GetConfigValue(string path, string appKey) {
            XmlDocument doc = new XmlDocument();
            XmlElement selectedElement = null;
            try {
                doc.Load(path);
                selectedElement = (XmlElement)doc.SelectSingleNode("//appSettings")
                                    ?.SelectSingleNode("//add[@key=\"" + appKey + "\"]");
            }
            catch (XmlException ex) {
                MeBox(ex.Message);
            }
            catch (IOException) {
            }
            if (selectedElement != null) {
                return selectedElement.GetAttribute("value");
            }
            return "";
        }

        /// <summary>
        /// DefaultDesktopOnly lets the box appear without an owner window, which suits this static
        /// helper called from static and instance code alike.
        /// </summary>
        private static void MeBox(string txt) {
            MessageBox.Show(txt, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }

        /// <summary>
        /// Shows frmMessageBox modally with the given text and caption and hands back whatever
        /// DialogResult that form returns.
        /// </summary>
        private static DialogResult MessageBoxShow(string text, string caption = "提示", MessageBoxButtons buttons = MessageBoxButtons.YesNo, MessageBoxIcon icon = MessageBoxIcon.Asterisk, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1) {
            frmMessageBox box = new frmMessageBox();
            box.strtext = text;
            box.strcaption = caption;
            return box.ShowDialog();
        }

        /// <summary>
        /// Dir is used as a plain string prefix, so it must end with a separator for the
        /// "AutoUpdater/AutoUpdater.xml" suffix to form a valid address. The reader stops at the
        /// first element named UpdateVersion and returns its Version attribute. Only WebException
        /// maps to ""; other failures propagate to update's catch.
        /// </summary>
        private static string GetTheLastUpdateVersion(string Dir) {
            string theLastUpdateVersion = "";
            var url = Dir + "AutoUpdater/AutoUpdater.xml";
            try {
                WebClient wc = new WebClient();
                Stream file = wc.OpenRead(url);
                XmlTextReader xmlReader = new XmlTextReader(file);
                while (xmlReader.Read()) {
                    if (xmlReader.Name == "UpdateVersion") {
                        theLastUpdateVersion = xmlReader.GetAttribute("Version");
                        break;
                    }
                }
                xmlReader.Close();
                file.Close();
            }
            catch (WebException) {
                theLastUpdateVersion = "";
            }

            return theLastUpdateVersion;

        }

        /// <summary>
        /// Runs on a background thread started by UpdateOnline. An empty version, meaning no server
        /// answer, ends it quietly. The version strings are compared only for inequality, so any
        /// difference, including an older server version, triggers the prompt.
        /// </summary>
        private void update() {
            try {
                AboutBox1 abu = new AboutBox1();
                string appVersion = abu.AssemblyVersion;

                string theLastUpdateVersion = GetTheLastUpdateVersion(GetConfigValue(strConfigAddr, "Url"));
                if (theLastUpdateVersion == "") {
                    return;
                }
                string path = Application.ExecutablePath;
                // Keeps the folder including its trailing backslash; for example "C:\dir\app.exe"
                // becomes "C:\dir\", to which "AutoUpdater.exe" is appended.
                path = path.Substring(0, path.LastIndexOf("\\") + 1);
                if (theLastUpdateVersion != appVersion) {
                    // The prompt must run on the UI thread, so it is marshalled with Invoke. This
                    // worker thread waits until the user answers.
                    this.Invoke(new MessageBoxHandler(() => {
                        if (MessageBox.Show("发现新版本，您是否要更新？", "系统提示",
                         MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) ==
                            System.Windows.Forms.DialogResult.Yes) {
                            try {
                                // If the updater cannot be started, the app keeps running. Only
                                // after a successful start are resources freed and the process
                                // ended, so the updater can replace files.
                                System.Diagnostics.Process.Start(path + "AutoUpdater.exe");
                            }
                            catch {
                                MessageBox.Show("无法启动升级程序！");
                                return;
                            }
                            // 退出程序，让升级程序替换文件
                            co.freeDLL();
                            if (proSignServer != null) {
                                proSignServer.Kill();
                            }
                            Environment.Exit(Environment.ExitCode);
                        }
                    }));
                }
            }
            catch (Exception e) {
                // Any exception from the version check or prompt is swallowed, so an update
                // failure never reaches the user.
                e.ToString();
            }
        }

        public void UpdateOnline() {
            // The update thread is created only when the config value is exactly "Checked"; any
            // other text, including "", disables online updating.
            if (GetConfigValue(strConfigAddr, "IsStartUpdata") == "Checked") {
                Thread remoteUpdate = new Thread(new ThreadStart(update));
                try {
                    remoteUpdate.Start();
                }
                catch {
                    remoteUpdate.Abort();
                    MessageBox.Show("无法连接到升级服务器！请检查电脑是否已连接公网!");
                }
            }
        }

        private delegate void MessageBoxHandler();



        /// <summary>
        /// Posts param as a UTF-8 JSON body and concatenates the response lines without their line
        /// breaks. On any SystemException, the exception text is returned in place of a body, so
        /// the result is either the response or an error description.
        /// </summary>
        public static string PostMoths(string url, string param) {
            string strURL = "";
            try {
                //创建一个HTTP请求  
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                //Post请求方式  
                request.Method = "POST";
                //内容类型
                request.ContentType = "application/json;charset=UTF-8";

                string paraUrlCoded = param;

                byte[] payload;

                //将Json字符串转化为字节  
                payload = System.Text.Encoding.UTF8.GetBytes(paraUrlCoded);

                //设置请求的ContentLength   
                request.ContentLength = payload.Length;
                //发送请求，获得请求流 

                Stream writer = request.GetRequestStream();

                writer.Write(payload, 0, payload.Length);
                writer.Close();

                Stream stream;

                stream = request.GetResponse().GetResponseStream();

                //获取响应流
                string line;
                StreamReader Reader = new StreamReader(stream, Encoding.UTF8);
                //读取流
                while ((line = Reader.ReadLine()) != null) {
                    strURL += line;
                }
            }
            catch (SystemException ex) {
                strURL = ex.ToString();
            }
            return strURL;
        }


        /// <summary>
        /// Switches to panelIndex: it hides the other three panels and gives button1 its
        /// highlighted image while the others get their normal images. Both browser pairs are then
        /// reloaded from the temp pages.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            panelIndex.Visible = true;
            panelCertControl.Visible = false;
            panelCheck.Visible = false;
            panelTrueIndex.Visible = false;
            button3.BackgroundImage = global::frmHCT.Properties.Resources.button1;
            button1.BackgroundImage = global::frmHCT.Properties.Resources.button2_hover1;
            button4.BackgroundImage = global::frmHCT.Properties.Resources.button31;
            buttonIndex.BackgroundImage = global::frmHCT.Properties.Resources.button4;
            InitLeftHtml();
            InitRightHtml();
        }

        /// <summary>
        /// Starts the polling loops for the two device families that InitDev enumerates. Both need
        /// co to exist, which FormMain_Load ensures by calling this after creating co.
        /// </summary>
        public void startUkeyThread() {
            threadHT = new Thread(new ThreadStart(ListeningHT));
            threadHT.Start();

            threadYY = new Thread(new ThreadStart(ListeningYY));
            threadYY.Start();
        }

        public void startWebSocket() {
            //启动签名代理服务器
            string exePath = Directory.GetCurrentDirectory();
            exePath += "\\WebSockert.exe";
            try {
                proSignServer = Process.Start(exePath, "");
            }
            catch {

            }
        }

        /// <summary>
        /// Selects the start panel panelTrueIndex and highlights buttonIndex; buttonIndex_Click
        /// repeats the same state for a later click.
        /// </summary>
        public void InitIndexPanle() {
            this.panelIndex.Visible = false;
            this.panelCertControl.Visible = false;
            this.panelCheck.Visible = false;
            this.panelTrueIndex.Visible = true;
            button3.BackgroundImage = global::frmHCT.Properties.Resources.button1;
            button1.BackgroundImage = global::frmHCT.Properties.Resources.button21;
            button4.BackgroundImage = global::frmHCT.Properties.Resources.button31;
            buttonIndex.BackgroundImage = global::frmHCT.Properties.Resources.button_hover1;
        }

        /// <summary>
        /// new Uri on a local absolute path yields a file URI. An empty m_strLefthtml or
        /// m_strIndexhtml would throw UriFormatException, so Initaddrandlink must run first.
        /// </summary>
        public void InitLeftHtml() {
            Uri u = new Uri(m_strLefthtml);
            webBrowser1.Url = u;
            Uri u2 = new Uri(m_strIndexhtml);
            webBrowser_lunbo.Url = u2;
        }

        /// <summary>
        /// Loads the same right-hand page into both right browsers, one on panelIndex and one on
        /// panelTrueIndex, so an update of right.html shows in both.
        /// </summary>
        public void InitRightHtml() {
            Uri u = new Uri(m_strRighthtml);
            webBrowser2.Url = u;
            webBrowserRight2.Url = u;
        }


        // 查证书NotAfter并返回提示信息
        private string GetCertDate(TreeNode certNodes) {
            // Inspects only the first child of a device node. A certificate node's Tag has the
            // form "container|base64cert", and a Tag of "0" marks a non-certificate node. Returns
            // "" when there are no children, the first child is "0" or the certificate text is
            // empty; otherwise it returns the unit name and the validity range.
            if (certNodes.Nodes.Count > 0) {
                TreeNode treeNode = certNodes.Nodes[0];
                if (treeNode.Tag.ToString() != "0") {
                    string[] strName = treeNode.Tag.ToString().Split('|');
                    if (strName != null && strName.Length > 0) {
                        string strCert = strName[1];
                        if (strCert.Length > 0) {
                            string endDate = co.getEndTime(strCert);
                            string beginDate = co.getStartTime(strCert);

                            StringBuilder szOut = new StringBuilder(255);
                            // The 255-character buffer receives the certificate text that ReadDN
                            // then searches for the "O=" entry to get the unit name.
                            CertOperate.GetCertInfo(0, "", strCert, szOut);

                            string strUnitName = cm.ReadDN(szOut.ToString(), "O=");
                            string strMsg = "";

                            strMsg = "单位名称：" + strUnitName + "\r\n";
                            strMsg += "有效期：" + beginDate + "至" + endDate + "\r\n";
                            return strMsg;
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// The three images are added in a fixed order, giving index 0 the device picture and
        /// indexes 1 and 2 the two certificate pictures. Nodes built elsewhere depend on this order
        /// for their ImageIndex values.
        /// </summary>
        public void InitCertTree() {
            imageList2.Images.Add(global::frmHCT.Properties.Resources.u盘);
            imageList2.Images.Add(global::frmHCT.Properties.Resources.证书1);
            imageList2.Images.Add(global::frmHCT.Properties.Resources.证书2);
            trCertList.ImageList = imageList2;
            Color colFromHex = ColorTranslator.FromHtml("#eef8fe");
            this.trCertList.BackColor = colFromHex;
            colFromHex = ColorTranslator.FromHtml("#f8fcff");
            this.txtCN.BackColor = colFromHex;
            this.txtO.BackColor = colFromHex;
            this.txtDN.BackColor = colFromHex;
            this.txtIssuer.BackColor = colFromHex;
            this.txtSN.BackColor = colFromHex;
            this.txtCertTime.BackColor = colFromHex;
        }

        /// <summary>
        /// Only sets colours and expansion; the check nodes themselves are created later by the
        /// timer steps.
        /// </summary>
        public void InitCheck() {
            this.treeViewCheck.ExpandAll();
            Color colFromHex = ColorTranslator.FromHtml("#eef8fe");
            this.treeViewCheck.BackColor = colFromHex;
            colFromHex = ColorTranslator.FromHtml("#8efe00");
            this.linearGauge_forcheck.ValueIndicatorColor = colFromHex;
        }
        /// <summary>
        /// Resets both the text boxes and the selection fields. After this, the PIN and unlock
        /// buttons refuse to act until a node is selected again.
        /// </summary>
        private void ClearCertInfo() {//InitDev()中调用
            this.txtCN.Text = "";
            this.txtO.Text = "";
            this.txtDN.Text = "";
            this.txtIssuer.Text = "";
            this.txtCertTime.Text = "";
            this.txtSN.Text = "";
            this.strDevName = "";
            this.strCertSN = "";
            this.strCertDN = "";
            this.strKeyid = "";

        }

        /// <summary>
        /// Rebuilds the certificate tree from scratch. It first clears registration state through
        /// CertOperate.clearHNCAcertInIE and empties the selection, then enumerates both device
        /// families and adds one top-level node per device. Each device with certificate info
        /// raises a balloon. It always runs on the UI thread, either from handlers or through
        /// Invoke from the polling threads.
        /// </summary>
        private void InitDev() {
            CertOperate.clearHNCAcertInIE();
            ClearCertInfo();
            int iNumber;
            iNumber = this.trCertList.Nodes.Count;
            // The count is captured before the loop, and removing index 0 each time empties the
            // collection, the same as Nodes.Clear.
            for (int i = 0; i < iNumber; i++) {
                trCertList.Nodes.RemoveAt(0);
            }
            trCertList.Refresh();

            // The Bitmap keeps its source file open until disposed. Releasing it here lets the
            // seal BMP in the temp folder be rewritten on the next selection.
            if (this.pictureBoxSeal.Image != null) {
                this.pictureBoxSeal.Image.Dispose();
                this.pictureBoxSeal.Image = null;
            }
            this.pictureBoxSeal.Visible = false;

            //获取所有海泰Key中证书集合
            co.InitHTDev();
            iNumber = co.getHTDevNumber();
            for (int i = 0; i < iNumber; i++) {
                TreeNode CertNodes = co.getHTInfo(i);
                trCertList.Nodes.Add(CertNodes);

                // GetCertDate returns "" for devices without a readable certificate, and those
                // devices raise no balloon.
                string strMsg = GetCertDate(CertNodes);
                if (strMsg.Length > 0) {
                    setNotifyIcon2(strMsg, g_strtitle);
                    // Resetting after the first balloon means an insertion title set by
                    // ListeningYY labels only one balloon; later devices get the default title.
                    g_strtitle = "证书信息";
                }

            }

            //获取所有龙脉Key中证书集合
            co.InitYYDev();
            iNumber = co.getYYDevNumber();
            for (int i = 0; i < iNumber; i++) {
                TreeNode CertNodes = co.getYYInfo(i);
                trCertList.Nodes.Add(CertNodes);
                string strMsg = GetCertDate(CertNodes);
                if (strMsg.Length > 0) {
                    setNotifyIcon2(strMsg, g_strtitle);
                    g_strtitle = "证书信息";
                }
            }


            trCertList.ShowNodeToolTips = true;
            this.trCertList.ExpandAll();
            // Guards against an empty tree, where Nodes[0] would throw.
            if (trCertList.Nodes.Count > 0) {
                trCertList.Nodes[0].EnsureVisible();
            }
        }


        /// <summary>
        /// Returns 0 when expired, 1 when more than 90 days remain, the rounded day count
        /// otherwise, and -1 when no certificate date can be read. For example, 45.6 days left
        /// returns 46, while -0.5 days has Days == 0, so it falls through and Convert.ToInt32 gives
        /// 0. A return of 1 therefore means either over 90 days or about one day left.
        /// </summary>
        private int CheckCertDate(TreeNode certNodes) {
            if (certNodes.Nodes.Count > 0) {
                TreeNode treeNode = certNodes.Nodes[0];
                if (treeNode.Tag.ToString() != "0") {
                    string[] strName = treeNode.Tag.ToString().Split('|');
                    if (strName != null && strName.Length > 0) {
                        string strCert = strName[1];

                        string endDate = co.getEndTime(strCert);
                        DateTime dEnd = new DateTime();
                        bool validTime = DateTime.TryParse(endDate, out dEnd);
                        if (validTime) {
                            TimeSpan sp = dEnd.Subtract(DateTime.Now);
                            if (sp.Days < 0) {
                                return 0;
                            }
                            else if (sp.TotalDays > 90) {
                                return 1;
                            }
                            else {
                                return System.Convert.ToInt32(sp.TotalDays);
                            }
                        }
                        else {
                            return -1;
                        }

                    }
                    else {
                        return -1;
                    }
                }
                else {
                    return -1;
                }
            }
            else {
                return -1;
            }
        }


        /// <summary>
        /// Lets BritetorNotifyAfThread pass the downloaded JSON to BritetorNotifyAfShow through
        /// Invoke.
        /// </summary>
        delegate void delegateShowAfDlg(string strjson);

        /// <summary>
        /// Runs on the UI thread through Invoke. Each row must contain type, title, description,
        /// link, pubtime and id; a missing key makes the indexer return null and ToString throw.
        /// Invoke rethrows that exception on the worker, where BritetorNotifyAfThread catches it.
        /// </summary>
        private void BritetorNotifyAfShow(string strJson) {
            JArray Notifyarray = JArray.Parse(strJson);
            foreach (var json_Row in Notifyarray) {
                string strtype = json_Row["type"].ToString();
                string strtitle = json_Row["title"].ToString();
                string strDesc = json_Row["description"].ToString();
                string strlink = json_Row["link"].ToString();
                string strscope = json_Row["pubtime"].ToString();
                string strId = json_Row["id"].ToString();


                if (!String.IsNullOrEmpty(strDesc) && !String.IsNullOrEmpty(strtitle) && strtype == HNCAprojectname) {
                    // The previous alert window is disposed before a new one is shown. With
                    // several matching rows, only the alert for the last one remains visible.
                    if (af != null) {
                        af.Dispose();
                    }

                    af = new AlertForm();
                    af.Show(strDesc,
                         strtitle,
                        AlertForm.ShowWay.FADE_IN,
                         300, 180,
                        200,
                        30000,
                        500,
                        strlink
                        );



                }
                // Uses the same type filter but needs only a link, so a row with a link and an
                // empty description still turns on the label16 indicator.
                if (!String.IsNullOrEmpty(strlink) && strtype == HNCAprojectname) {
                    label16.Visible = true;
                    notifyNewurl = strlink;
                }
            }
        }
        /// <summary>
        /// Thread body started by timer_forNotiry_Tick. It downloads on this worker thread and
        /// hands only a non-empty result to the UI thread. Network, parse and Invoke failures are
        /// written to Trace and otherwise dropped.
        /// </summary>
        private void BritetorNotifyAfThread() {
            try {
                if (notifyurl.Length > 0) {
                    string result;
                    using (StreamReader reader = new StreamReader(WebRequest.Create(notifyurl)
                                       .GetResponse()
                                       .GetResponseStream())) {
                        result = reader.ReadToEnd();
                    }

                    if (result.Length > 0) {
                        this.Invoke(new delegateShowAfDlg(BritetorNotifyAfShow), result);
                    }
                }


            }
            catch (Exception ex) {//通讯异常或数据格式错误
                ex.StackTrace.ToString();
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Same parsing as BritetorNotifyAfShow, but the download and the control updates happen on
        /// the calling thread, so this must be called on the UI thread and will block it during the
        /// request.
        /// </summary>
        private void BritetorNotifyOnline() {

            String result = "";
            try {
                if (notifyurl.Length > 0) {
                    result = (new StreamReader(WebRequest.Create(notifyurl)
                                       .GetResponse()
                                       .GetResponseStream())).ReadToEnd();

                    if (result.Length > 0) {
                        JArray Notifyarray = JArray.Parse(result);
                        foreach (var json_Row in Notifyarray) {
                            string strtype = json_Row["type"].ToString();
                            string strtitle = json_Row["title"].ToString();
                            string strDesc = json_Row["description"].ToString();
                            string strlink = json_Row["link"].ToString();
                            string strscope = json_Row["pubtime"].ToString();
                            string strId = json_Row["id"].ToString();


                            if (!String.IsNullOrEmpty(strDesc) && !String.IsNullOrEmpty(strtitle) && strtype == HNCAprojectname) {
                                if (af != null) {
                                    af.Dispose();
                                }

                                af = new AlertForm();
                                af.Show(strDesc,
                                     strtitle,
                                    AlertForm.ShowWay.FADE_IN,
                                     300, 180,
                                    200,
                                    30000,
                                    500,
                                    strlink
                                    );
                            }
                            if (!String.IsNullOrEmpty(strlink) && strtype == HNCAprojectname) {
                                label16.Visible = true;
                                notifyNewurl = strlink;
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {//通讯异常或数据格式错误
                ex.StackTrace.ToString();
                Trace.WriteLine(ex.Message);
            }
        }



        private void StartNotify() {
            //获取初始化设置,当前计算机上安装的HNCA类型及消息提示设置
            HNCAprojectname = GetConfigValue(strConfigAddr, "HNCAprojectname");
            notifyurl = GetConfigValue(strConfigAddr, "HNCAnotifyUrl");
            if (GetConfigValue(strConfigAddr, "IsStartGetHNCAnotify") == "Checked" && notifyurl.Length > 0) {
                // The first tick comes after 1 second so notices appear soon after start-up;
                // timer_forNotiry_Tick then stretches the interval to notifyInterval.
                timer_forNotiry.Interval = 1000;
                timer_forNotiry.Enabled = true;
            }
            else {
                timer_forNotiry.Enabled = false;
            }
            // This timer is enabled whether or not notices are switched on. Its first tick uses
            // the designer-default interval, since none is set there.
            timer_forUpdateNotice.Enabled = true;
        }

        /// <summary>
        /// 程序启动时将必须文件复制到文件夹
        /// </summary>
        /// <param name="srcPath">源目录</param>
        /// <param name="aimPath">复制到的目录</param>
        private void CopyDir(string srcPath, string aimPath) {
            // Copies the tree recursively, but only files whose extension is exactly .jpg, .png,
            // .html or .css. The comparison is case-sensitive, so ".PNG" is skipped. Existing
            // files are overwritten, and the catch rethrows unchanged, so any IO error reaches the
            // caller.
            try {
                // 检查目标目录是否以目录分割字符结束如果不是则添加
                if (aimPath[aimPath.Length - 1] != Path.DirectorySeparatorChar)
                    aimPath += Path.DirectorySeparatorChar;
                // 判断目标目录是否存在如果不存在则新建
                if (!Directory.Exists(aimPath))
                    Directory.CreateDirectory(aimPath);
                // 得到源目录的文件列表，该里面是包含文件以及目录路径的一个数组
                string[] strlist = Directory.GetFileSystemEntries(srcPath);
                // GetFileSystemEntries returns files and folders together; folders recurse into
                // the matching subfolder of aimPath, which the recursive call creates if needed.
                foreach (string file in strlist) {
                    if (Directory.Exists(file))
                        CopyDir(file, aimPath + Path.GetFileName(file));
                    else {
                        string df = Path.GetExtension(file);
                        if (df == ".jpg" || df == ".png" || df == ".html" || df == ".css") {
                            File.Copy(file, aimPath + Path.GetFileName(file), true);
                        }
                    }
                }
            }
            catch (Exception) {
                throw;
            }
        }

        private void Initaddrandlink() {
            // Everything lives under <temp>\CTICA\web, and the three page paths are set before the
            // checks so InitLeftHtml and InitRightHtml can use them even if no copy happens.
            string APPTempDir = Path.GetTempPath();
            string strcssHres = APPTempDir + @"CTICA\web\css\ParkStyle.css";
            string strbmpHres = APPTempDir + @"CTICA\web\image";
            m_strRighthtml = APPTempDir + @"CTICA\web\right.html";
            m_strLefthtml = APPTempDir + @"CTICA\web\left.html";
            m_strIndexhtml = APPTempDir + @"CTICA\web\Index.html";

            bool bmpFoldemark = false;
            try {
                // The image folder counts as complete only with at least 20 files; for example, 19
                // files forces a fresh copy. An unreadable folder is treated as incomplete.
                if (Directory.Exists(strbmpHres) && (new DirectoryInfo(strbmpHres).GetFiles()).Length >= 20) {
                    bmpFoldemark = true;
                }
            }
            catch (Exception) {
                bmpFoldemark = false;
            }

            // The whole CTICA tree is copied again when any asset is missing. This also overwrites
            // right.html and left.html that UpdateRightHtml and UpdateLeftHtml had rewritten in
            // place.
            if (!bmpFoldemark || (!File.Exists(strcssHres)) || (!File.Exists(m_strRighthtml)) || (!File.Exists(m_strLefthtml)) || (!File.Exists(m_strIndexhtml))) {
                //把要加载的文件复制到Temp目录
                string desPath3 = System.Windows.Forms.Application.StartupPath + @"\CTICA";
                // GetTempPath already ends with a separator, so this path carries a doubled
                // backslash, which Windows path handling accepts.
                string tempPath3 = APPTempDir + @"\CTICA";
                this.CopyDir(desPath3, tempPath3);//把bin目录下的文件复制到Temp目录
            }
        }
        /// <summary>
        /// Start-up order matters. The assets and page paths come first so the browsers can load,
        /// then the tree and check styling. co is created before InitDev, the polling threads, the
        /// helper process, notices and the update check, all of which use it. An exception inside
        /// the try is shown in a box and the remaining steps are skipped.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e) {
            Initaddrandlink();//把bin目录下的文件复制到Temp目录

            this.label16.BackgroundImage = global::frmHCT.Properties.Resources.news;//New按钮背景图
            label16.Visible = false;

            Color colFromHex = ColorTranslator.FromHtml("#666666");
            this.label2.ForeColor = colFromHex;
            this.label1.ForeColor = colFromHex;



            AboutBox1 abu = new AboutBox1();
            string appVersion = abu.AssemblyVersion;
            // The version text comes from AboutBox1's assembly version; the same value is compared
            // against the server version in update.
            this.label1.Text = "版本号：V" + appVersion + "一证通版";
            InitIndexPanle();
            InitLeftHtml();
            InitRightHtml();
            InitCertTree();
            InitCheck();
            try {
                co = new CertOperate();
                if (co == null) {
                    MessageBox.Show("调用设备初始化驱动失败，请安装好响应的驱动后重启互诚通！");
                    return;
                }

                this.g_strtitle = "证书信息";
                InitDev();
                startUkeyThread();
                startWebSocket();
                StartNotify();
                UpdateOnline();
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Manual refresh: rebuilds the tree exactly as a device insertion would, including
        /// balloons.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) {
            InitDev();
        }



        /// <summary>
        /// For a top-level device node, the node's own Text and Tag are used. For a certificate
        /// node, they are replaced by its parent's, so strDevName and strKeyid always name the
        /// device. The seal picture is read from the device first; certificate details are filled
        /// only for certificate nodes.
        /// </summary>
        private void trCertList_AfterSelect(object sender, TreeViewEventArgs e) {
            if (trCertList.SelectedNode.IsSelected) {
                btnPwd.Enabled = true;
                btnChangPwd.Enabled = true;
                btnUnlock.Enabled = true;
                strDevName = trCertList.SelectedNode.Text;
                strKeyid = trCertList.SelectedNode.Tag.ToString();
                if (trCertList.SelectedNode.Parent != null) {
                    strDevName = trCertList.SelectedNode.Parent.Text;
                    strKeyid = trCertList.SelectedNode.Parent.Tag.ToString();
                }

                //显示印章图片(从Key中读取BMP图片，写BMP文件，显示在控件上)
                if (this.pictureBoxSeal.Image != null) {
                    this.pictureBoxSeal.Image.Dispose();
                    this.pictureBoxSeal.Image = null;
                }
                this.pictureBoxSeal.Visible = false;
                //getSealBmpFromDevAndBMPFileName读取内置印章
                string strPicName = strDevName;

                // 龙脉得到内置印章方法
                if (co.getSealBmpFromDevAndBMPFileName(strDevName, "111111", strPicName) == 0) {
                    // For example, a device named KEY01 gives "<current
                    // dir>\BRITETOR_BMP_TEMP\KEY01.bmp".
                    strPicName = Directory.GetCurrentDirectory() + "\\BRITETOR_BMP_TEMP\\" + strPicName + ".bmp";
                    // GDI+读取文件时路径分隔符须与系统一致
                    strPicName = strPicName.Replace('\\', Path.DirectorySeparatorChar);

                    Image image = new Bitmap(strPicName);
                    if (image != null) {
                        this.pictureBoxSeal.Image = image;
                    }

                    this.pictureBoxSeal.Visible = true;

                }
                else {
                    //readSealPicFromKey读取印章图片，读取时同时保存图片位置
                    string strFilePath = Directory.GetCurrentDirectory();
                    strFilePath += "\\BRITETOR_BMP_TEMP";

                    string strFileName = co.readSealPicFromKey(strDevName, strFilePath, strDevName);
                    // The fallback path is accepted only when it has more than one character, so
                    // an empty or one-character result leaves the seal hidden.
                    if (strFileName.Length > 1) {
                        Image image = new Bitmap(strFileName);
                        if (image != null) {
                            this.pictureBoxSeal.Image = image;
                        }

                        this.pictureBoxSeal.Visible = true;
                    }
                }

                //在此判断node类型，如果是证书Node，显示证书内容
                if (trCertList.SelectedNode.Tag.ToString() != "0")//不是设备节点
                {
                    // The Tag splits into the container name and the Base64 certificate. cspname
                    // comes from the parent node's Name, and the DN from this node's Name, which
                    // ReadDN searches for the "CN=" and "O=" entries.
                    if (trCertList.SelectedNode.Parent != null) {
                        string[] strName = trCertList.SelectedNode.Tag.ToString().Split('|');
                        if (strName != null && strName.Length > 0) {
                            ContainerName = strName[0];
                            certBase64 = strName[1];


                        }
                        cspname = trCertList.SelectedNode.Parent.Name;
                        strDevName = trCertList.SelectedNode.Parent.Text;

                        if (trCertList.SelectedNode.ToolTipText.IndexOf("加密") >= 0)
                            CertType = 1;
                        else
                            CertType = 2;

                        string strCN = cm.ReadDN(trCertList.SelectedNode.Name, "CN=");
                        this.txtCN.Text = strCN;
                        string strO = cm.ReadDN(trCertList.SelectedNode.Name, "O=");
                        this.txtO.Text = strO;
                        this.txtDN.Text = trCertList.SelectedNode.Name;
                        strCertDN = txtDN.Text;
                        string strIssuer = co.getIssuer(certBase64);
                        this.txtIssuer.Text = strIssuer;
                        string strSN = co.getSN(certBase64);
                        this.txtSN.Text = strSN;
                        // strCertDN and strCertSN are copied from the text boxes so
                        // btnUnlock_Click can pass them to frmUnlock later.
                        strCertSN = txtSN.Text;
                        string strStartDate = co.getStartTime(certBase64);
                        string strEndDate = co.getEndTime(certBase64);
                        this.txtCertTime.Text = strStartDate + " 至 " + strEndDate;
                    }
                }
            }
        }

        /// <summary>
        /// Both tray double-click events are wired, so a single double-click can run ShowMe twice;
        /// each run only restores and activates the window.
        /// </summary>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e) {
            ShowMe();
        }

        private void notifyIcon1_DoubleClick(object sender, EventArgs e) {
            ShowMe();
        }

        /// <summary>
        /// Calls ShowMe when the form is first shown, so the window starts restored, activated and
        /// with the tree expanded.
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e) {
            ShowMe();
        }

        /// <summary>
        /// Any Close() from code also arrives as UserClosing, so btnClose_Click and
        /// timer_close_Tick only hide the window to the tray. Other reasons, such as a system
        /// shutdown, let the close proceed.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e) {
            if (e.CloseReason == CloseReason.UserClosing) {
                e.Cancel = true;
                this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
                this.Hide();
            }
            else {
                e.Cancel = false;
            }
        }

        /// <summary>
        /// This is the path that ends the app. It frees co's resources and stops the helper
        /// process, then Environment.Exit also ends the foreground polling threads that would
        /// otherwise keep the process alive.
        /// </summary>
        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e) {
            if (MessageBox.Show("您确定要退出？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk,
                MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes) {
                co.freeDLL();
                if (proSignServer != null) {
                    proSignServer.Kill();
                }

                Environment.Exit(Environment.ExitCode);
            }
        }

        private void 证书管理工具ToolStripMenuItem_Click(object sender, EventArgs e) {
            ShowMe();
        }

        /// <summary>
        /// The provider name of the selected device picks one of three verify routines by exact
        /// string match; anything else is rejected with a message. The result is read as: -1
        /// locked, 0 success, any other value shown as the remaining tries. For example, a return
        /// of 3 reports 3 retries left.
        /// </summary>
        private void btnPwd_Click(object sender, EventArgs e) {
            if ("" == strDevName.Trim()) {
                MessageBox.Show("请选择证书或设备！");
                return;
            }

            frmPwd fPwd = new frmPwd();
            this.DialogResult = fPwd.ShowDialog();
            if (DialogResult == System.Windows.Forms.DialogResult.OK) {
                string sPwd = fPwd.UKeyPwd;
                string sProvider = co.GetCSPName(strDevName);
                int iRet = -2;
                if ("BRITETOR-HaiTai Cryptographic Service Provider" == sProvider) {
                    iRet = co.VerifyPinHT(strDevName, sPwd);
                }
                else if ("Cute Cryptographic Provider v4.0.0.17" == sProvider) {
                    iRet = co.VerifyPinZF(strDevName, sPwd);
                }
                else if ("Longmai mToken GM3000(CYVIRIX) CSP V1.1" == sProvider) {
                    iRet = co.VerifyPinYY(strDevName, sPwd);
                }
                else {
                    MessageBox.Show("非示例CA的key");
                    return;
                }

                if (-1 != iRet) {
                    if (0 == iRet) {

                        string strPrompt = "校验密码成功!";
                        // When the PIN entered equals the literal in this comparison, a hint to
                        // change it is added to the success message.
                        if (sPwd == "111111") {
                            strPrompt += "您的密码过于简单，请修改密码。";
                        }
                        MessageBox.Show(strPrompt);
                        return;
                    }
                }
                else {
                    MessageBox.Show("校验密码失败！该Key已经锁住，请联系4000000000进行解锁！");
                    return;
                }

                MessageBox.Show("校验密码失败！可重试次数：" + iRet);
            }
        }

        /// <summary>
        /// Same provider dispatch and return-code handling as btnPwd_Click, but it passes the old
        /// and new PIN from frmChangePwd to the matching change routine.
        /// </summary>
        private void btnChangPwd_Click(object sender, EventArgs e) {
            if ("" == strDevName.Trim()) {
                MessageBox.Show("请选择证书或设备！");
                return;
            }

            frmChangePwd fChangPwd = new frmChangePwd();
            this.DialogResult = fChangPwd.ShowDialog();
            if (DialogResult == System.Windows.Forms.DialogResult.OK) {
                string sProvider = co.GetCSPName(strDevName);
                int iRet = -2;
                if ("BRITETOR-HaiTai Cryptographic Service Provider" == sProvider) {
                    iRet = co.ChangePinHT(strDevName, fChangPwd.StrOldPin, fChangPwd.StrNewPin);
                }
                else if ("Cute Cryptographic Provider v4.0.0.17" == sProvider) {
                    iRet = co.ChangePinZF(strDevName, fChangPwd.StrOldPin, fChangPwd.StrNewPin);
                }
                else if ("Longmai mToken GM3000(CYVIRIX) CSP V1.1" == sProvider) {
                    iRet = co.ChangePinYY(strDevName, fChangPwd.StrOldPin, fChangPwd.StrNewPin);
                }
                else {
                    MessageBox.Show("非示例CA的key");
                    return;
                }
                if (-1 != iRet) {
                    if (0 == iRet) {
                        MessageBox.Show("修改密码成功");
                        return;
                    }
                }
                else {
                    MessageBox.Show("修改密码失败！该Key已经锁住，请联系4000000000进行解锁！");
                    return;
                }
                MessageBox.Show("修改密码失败！可重试次数：" + iRet);
            }
        }

        /// <summary>
        /// Passes trimmed copies of the selection fields and the shared co instance to frmUnlock;
        /// nothing here reads the dialog's result.
        /// </summary>
        private void btnUnlock_Click(object sender, EventArgs e) {
            if ("" == strDevName.Trim()) {
                MessageBox.Show("请选择证书或设备！");
                return;
            }

            frmUnlock fUnlock = new frmUnlock(strDevName.Trim(), strKeyid.Trim(), strCertDN.Trim(), strCertSN.Trim(), co);
            this.DialogResult = fUnlock.ShowDialog();
        }

        private bool RegCert(string certBase64, string ContainerName, string cspname, int CertType) {
            // Any empty string or a CertType of 0 or below returns false before co is called, so
            // partly filled selection state never reaches registration.
            if (certBase64 == "" || cspname == "" || ContainerName == "" || CertType <= 0)
                return false;
            return co.RegCert(cspname, ContainerName, certBase64, CertType);

        }

        /// <summary>
        /// Walks every certificate under every device and registers only those for which isInIE
        /// reports false. It overwrites the shared selection fields on the way. The completion
        /// message appears whatever each RegCert returned.
        /// </summary>
        private void btnReg_Click(object sender, EventArgs e) {
            btnReg.Enabled = false;
            foreach (TreeNode keyNodes in trCertList.Nodes) {
                foreach (TreeNode certNodes in keyNodes.Nodes) {
                    strDevName = keyNodes.Text;
                    // Tag "0" marks a child that holds no certificate; such nodes are skipped so
                    // the Split below is not applied to them.
                    if (certNodes.Tag.ToString() != "0") {
                        string[] strName = certNodes.Tag.ToString().Split('|');
                        if (strName != null && strName.Length > 0) {
                            ContainerName = strName[0];
                            certBase64 = strName[1];
                        }
                        cspname = certNodes.Parent.Name;

                        if (certNodes.ToolTipText.IndexOf("加密") >= 0) {
                            CertType = 1;
                        }
                        else {
                            CertType = 2;
                        }

                        if (!co.isInIE(certBase64)) {
                            RegCert(certBase64, ContainerName, cspname, CertType);
                        }
                    }
                }
            }

            MessageBox.Show("完成证书注册！");
            btnReg.Enabled = true;
        }

        /// <summary>
        /// Same 500 ms polling pattern as Listening2, but for one device family, with fixed balloon
        /// texts.
        /// </summary>
        private void ListeningHT() {
            int iRet = 0;
            //为了不阻塞调用定时器函数的线程，所以重开一个线程，这种方法稳定性不好
            //用到了一个委托类型，因为Lable的显示内容是在主线程中显示的，所以，做了一个转换通过invoke方法来执行代理类
            delegateInitDev myInitDev = new delegateInitDev(InitDev);
            delegateNotifyIcon myNotifyIcon = new delegateNotifyIcon(setNotifyIcon);
            while (true) {
                iRet = co.ListeningHTDev();
                if (iRet == 1) {
                    Invoke(myNotifyIcon, new object[] { "海泰Key插入" });
                    Invoke(myInitDev);
                }
                if (iRet == 2) {
                    Invoke(myNotifyIcon, new object[] { "海泰Key拔出" });
                    Invoke(myInitDev);
                }
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Same pattern as ListeningHT, calling co.ListeningZFDev and showing its own fixed texts.
        /// </summary>
        private void ListeningZF() {
            int iRet = 0;
            //为了不阻塞调用定时器函数的线程，所以重开一个线程，这种方法稳定性不好
            //用到了一个委托类型，因为Lable的显示内容是在主线程中显示的，所以，做了一个转换通过invoke方法来执行代理类
            delegateInitDev myInitDev = new delegateInitDev(InitDev);
            delegateNotifyIcon myNotifyIcon = new delegateNotifyIcon(setNotifyIcon);
            while (true) {
                iRet = co.ListeningZFDev();
                if (iRet == 1) {
                    Invoke(myNotifyIcon, new object[] { "中孚Key插入" });
                    Invoke(myInitDev);
                }
                if (iRet == 2) {
                    Invoke(myNotifyIcon, new object[] { "中孚Key拔出" });
                    Invoke(myInitDev);
                }
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Insertion shows no balloon of its own. It stores an insertion title in g_strtitle so the
        /// first certificate balloon raised by InitDev carries it. Removal shows a plain balloon.
        /// </summary>
        private void ListeningYY() {
            // 为了不阻塞调用定时器函数的线程，所以重开一个线程，这种方法稳定性不好
            // 用到了一个委托类型，因为Lable的显示内容是在主线程中显示的，所以，做了一个转换通过invoke方法来执行代理类
            delegateInitDev myInitDev = new delegateInitDev(InitDev);
            delegateNotifyIcon myNotifyIcon = new delegateNotifyIcon(setNotifyIcon);
            while (true) {
                int iRet = co.ListeningYYDev();
                if (iRet == 1) {
                    String strTest = "";
                    // strTest is empty, so the title ends with a bare line break after the
                    // insertion text.
                    g_strtitle = "龙脉Key插入 \r\n" + strTest;
                    Invoke(myInitDev);
                }
                if (iRet == 2) {
                    Invoke(myNotifyIcon, new object[] { "龙脉Key拔出" });
                    Invoke(myInitDev);
                }
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Mirror of btnReg_Click that removes certificates for which isInIE reports true. Here
        /// strDevName takes the certificate node's text, whereas btnReg_Click takes the device
        /// node's.
        /// </summary>
        private void UpLoadCert() {
            foreach (TreeNode keyNodes in trCertList.Nodes) {
                foreach (TreeNode certNodes in keyNodes.Nodes) {
                    strDevName = certNodes.Text;
                    if (certNodes.Tag.ToString() != "0") {
                        string[] strName = certNodes.Tag.ToString().Split('|');
                        if (strName != null && strName.Length > 0) {
                            ContainerName = strName[0];
                            certBase64 = strName[1];
                        }
                        cspname = certNodes.Parent.Name;

                        if (certNodes.ToolTipText.IndexOf("加密") >= 0) {
                            CertType = 1;
                        }
                        else {
                            CertType = 2;
                        }

                        if (co.isInIE(certBase64)) {
                            co.UnloadCert(certBase64);
                        }
                    }
                }
            }
        }

        private delegate void delegateUpLoadCert();

        /// <summary>
        /// The button is disabled only while the message box is open, because the unload loop has
        /// already finished by the time the button is disabled.
        /// </summary>
        private void btnUnload_Click(object sender, EventArgs e) {
            UpLoadCert();
            btnUnload.Enabled = false;
            MessageBox.Show("完成证书卸载！");
            btnUnload.Enabled = true;
        }

        private delegate void delegateClearCertInfo();

        private delegate void delegateInitDev();

        private delegate void delegateNotifyIcon(string msg);

        private delegate void delegateNotifyIcon2(string msg, string strtitle);

        /// <summary>
        /// Goes through FormMain_FormClosing as a user close, so the window is hidden rather than
        /// closed.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Hides instead of minimizing; the tray icon's double-click or menu brings the window back
        /// through ShowMe.
        /// </summary>
        private void btnMinimize_Click(object sender, EventArgs e) {
            this.Hide();
        }

        private void btnSet_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                // The menu is placed at the click point relative to btnSet, so it opens under the
                // cursor; only the left button opens it.
                contextMenuStrip2.Show(btnSet, new System.Drawing.Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// Shows the certificate panel and highlights button3, resetting the other three navigation
        /// images.
        /// </summary>
        private void button3_Click(object sender, EventArgs e) {
            panelIndex.Visible = false;
            panelCertControl.Visible = true;
            panelCheck.Visible = false;
            panelTrueIndex.Visible = false;
            button3.BackgroundImage = global::frmHCT.Properties.Resources.button1_hover;
            button1.BackgroundImage = global::frmHCT.Properties.Resources.button21;
            button4.BackgroundImage = global::frmHCT.Properties.Resources.button31;
            buttonIndex.BackgroundImage = global::frmHCT.Properties.Resources.button4;
        }

        /// <summary>
        /// The category node uses a 12-point font and image 0, and its child uses 9 points and
        /// image 4 (key "right.png"). treeViewCheck_DrawNode relies on the 9-point size to choose
        /// its vertical text offset.
        /// </summary>
        private void CheckComp() {
            TreeNode tnCom = new TreeNode();
            tnCom.Text = "系统基本情况";
            tnCom.ForeColor = Color.Black;
            tnCom.NodeFont = new Font("微软雅黑", 12);
            tnCom.Tag = 0;
            tnCom.ImageIndex = 0;
            tnCom.SelectedImageIndex = 0;

            TreeNode tn = new TreeNode();
            tn.Text = "操作系统：" + Computer.OSversion();
            tn.ForeColor = Color.Black;
            tn.NodeFont = new Font("微软雅黑", 9);
            tn.ImageIndex = 4;
            tn.SelectedImageIndex = 4;
            tnCom.Nodes.Add(tn);

            treeViewCheck.Nodes.Add(tnCom);
            this.treeViewCheck.ExpandAll();
        }

        /// <summary>
        /// Reports normal only if all thirteen listed zone settings pass. The &amp;&amp; chain
        /// stops at the first failing setting. The node shows image 4 (key "right.png") when all
        /// pass and image 6 (key "wrong.png") otherwise.
        /// </summary>
        private void CheckIEActiveX(TreeNode tn) {
            bool bIeActive = false;
            if (Computer.IsRegeditIEaxtive("1001", false) && Computer.IsRegeditIEaxtive("1004", false) &&
                   Computer.IsRegeditIEaxtive("1200", false) && Computer.IsRegeditIEaxtive("1201", false) &&
                   Computer.IsRegeditIEaxtive("1208", false) && Computer.IsRegeditIEaxtive("1209", false) &&
                   Computer.IsRegeditIEaxtive("120A", false) && Computer.IsRegeditIEaxtive("120B", false) &&
                   Computer.IsRegeditIEaxtive("1405", false) && Computer.IsRegeditIEaxtive("2000", false) &&
                   Computer.IsRegeditIEaxtive("2201", false) && Computer.IsRegeditIEaxtive("2702", false) &&
                   Computer.IsRegeditIEaxtive("270C", false)) {
                bIeActive = true;
            }

            TreeNode tnActiveX = new TreeNode();
            tnActiveX.Text = "IE ActiveX控件和插件设置:";
            tnActiveX.ForeColor = Color.Black;
            tnActiveX.NodeFont = new Font("微软雅黑", 9);
            if (bIeActive) {
                tnActiveX.Text += "正常";
                tnActiveX.ImageIndex = 4;
            }
            else {
                tnActiveX.Text += "异常";
                tnActiveX.ImageIndex = 6;
            }

            tn.Nodes.Add(tnActiveX);
        }

        /// <summary>
        /// Each &lt;Com&gt; entry in the config needs both its registration check and its
        /// trusted-sites check to pass. Failures get image 5 (key "careful.png"). No parent node is
        /// added when the list is empty, and only XmlException is caught, so a missing file raises
        /// an IOException to the caller.
        /// </summary>
        private void CheckIECom(TreeNode tn, string path) {
            XmlDocument doc = new XmlDocument();
            try {
                doc.Load(path);
                XmlNodeList nodes = doc.SelectNodes("/configuration/ComList/Com");
                if (nodes != null && nodes.Count > 0) {
                    TreeNode tnComlist = new TreeNode();
                    tnComlist.Text = "IE浏览器控件加载项检测：";
                    tnComlist.ForeColor = Color.Black;
                    tnComlist.NodeFont = new Font("微软雅黑", 12);
                    tnComlist.ImageIndex = 3;
                    foreach (XmlElement elemnt in nodes) {
                        //获取节点属性
                        string ComName = elemnt.GetAttribute("ComName");
                        string classid = elemnt.GetAttribute("classid");
                        TreeNode tncomName = new TreeNode();
                        tncomName.Text = ComName + "控件：";
                        tncomName.ForeColor = Color.Black;
                        tncomName.NodeFont = new Font("微软雅黑", 9);


                        if (Computer.IsRegeditCom(classid, false) &&
                            Computer.IsRegeditCOMTrustedsites(classid, false)) {
                            tncomName.Text += "已允许";
                            tncomName.ImageIndex = 4;
                        }
                        else {
                            tncomName.Text += "未允许";
                            tncomName.ImageIndex = 5;
                        }

                        tnComlist.Nodes.Add(tncomName);

                    }
                    tn.Nodes.Add(tnComlist);

                }

            }
            catch (XmlException ex) {
                MeBox(ex.Message);
            }
        }

        /// <summary>
        /// Starts true and turns false on the first untrusted entry without stopping the loop, so
        /// an empty list counts as trusted. A rangename shorter than 4 characters, including "",
        /// selects the address-only check; a longer one checks the address inside that range.
        /// </summary>
        public bool GetConfigIETrustedlist(string path) {
            bool bIsIETrusted = true;
            XmlDocument doc = new XmlDocument();
            try {
                doc.Load(path);
                XmlNodeList nodes = doc.SelectNodes("/configuration/IEList/addrs");
                if (nodes != null && nodes.Count > 0) {
                    foreach (XmlElement elemnt in nodes) {
                        //获取节点属性

                        string addrname = elemnt.GetAttribute("addrName");
                        string rangename = elemnt.GetAttribute("rangename");

                        bool bTrusted = true;
                        if (rangename.Length < 4) {
                            bTrusted = Computer.IsRegeditTrustedsites(addrname, true);
                        }
                        else {
                            bTrusted = Computer.IsRegeditTrustedsites(rangename, addrname, true);
                        }

                        if (!bTrusted) {
                            bIsIETrusted = false;
                        }
                    }
                }
            }
            catch (XmlException ex) {
                MeBox(ex.Message);
            }

            return bIsIETrusted;
        }

        /// <summary>
        /// Wraps GetConfigIETrustedlist in a single child node: image 4 when every listed address
        /// passes, image 5 otherwise.
        /// </summary>
        private void CheckTrustedsites(TreeNode tn) {
            bool sucess = GetConfigIETrustedlist(strConfigAddr);
            TreeNode tnTrustedList = new TreeNode();
            tnTrustedList.Text = "IE 可信站点设置:";
            tnTrustedList.ForeColor = Color.Black;
            tnTrustedList.NodeFont = new Font("微软雅黑", 9);
            if (sucess) {
                tnTrustedList.Text += "已加载";
                tnTrustedList.ImageIndex = 4;
            }
            else {
                tnTrustedList.Text += "未加载";
                tnTrustedList.ImageIndex = 5;
            }

            tn.Nodes.Add(tnTrustedList);
        }

        /// <summary>
        /// The three sub-checks add their nodes in call order, so ActiveX, then controls, then
        /// trusted sites is also the order in which they appear under the IE node.
        /// </summary>
        private void CheckIE() {
            TreeNode tnIE = new TreeNode();
            tnIE.Text = "IE浏览器设置检测";
            tnIE.ForeColor = Color.Black;
            tnIE.NodeFont = new Font("微软雅黑", 12);
            tnIE.Tag = 0;
            tnIE.ImageIndex = 3;
            tnIE.SelectedImageIndex = 3;

            CheckIEActiveX(tnIE);

            CheckIECom(tnIE, strConfigAddr);

            CheckTrustedsites(tnIE);

            treeViewCheck.Nodes.Add(tnIE);
            treeViewCheck.ExpandAll();
        }

        /// <summary>
        /// For each configured control file in the system folder, the version is shown and
        /// registration is checked. An unregistered control gets a registration attempt; success
        /// counts as repaired (flag 1 unless already 2) and failure sets the flag to 2. A missing
        /// file gets image 6 and leaves the flag unchanged. For example, repaired, failed, repaired
        /// ends at 2.
        /// </summary>
        public void GetConfigComlist(string path) {
            XmlDocument doc = new XmlDocument();
            try {
                doc.Load(path);
                XmlNodeList nodes = doc.SelectNodes("/configuration/ComList/Com");
                if (nodes != null && nodes.Count > 0) {
                    TreeNode tnComlist = new TreeNode();
                    tnComlist.Text = "控件检测";
                    tnComlist.ForeColor = Color.Black;
                    tnComlist.NodeFont = new Font("微软雅黑", 12);
                    tnComlist.Tag = 0;
                    tnComlist.ImageIndex = 1;
                    tnComlist.SelectedImageIndex = 1;
                    foreach (XmlElement elemnt in nodes) {
                        //获取节点属性
                        string ComName = elemnt.GetAttribute("ComName");
                        string classid = elemnt.GetAttribute("classid");
                        TreeNode tnComName = new TreeNode();
                        tnComName.Text = ComName + "控件：";
                        tnComName.ForeColor = Color.Black;
                        tnComName.NodeFont = new Font("微软雅黑", 9);
                        string path1 = Computer.GetSysFilePath();
                        // The doubled forward slash still resolves on Windows, which normalises
                        // mixed and repeated separators in file paths.
                        path1 = path1 + "//" + ComName;
                        if (File.Exists(path1)) {
                            FileVersionInfo FilevInfo = FileVersionInfo.GetVersionInfo(path1);
                            tnComName.Text = ComName + "(" + FilevInfo.FileVersion + ") 控件：";
                            if (Computer.CheckRegistredOcx(classid)) {
                                tnComName.Text += "已注册";
                                tnComName.ImageIndex = 4;
                            }
                            else {
                                tnComName.Text += "未注册";
                                tnComName.ImageIndex = 5;
                                if (Computer.Register(path1)) {
                                    tnComName.Text += "已修复";
                                    tnComName.ImageIndex = 4;
                                    if (iCheckOcxmark != 2) {
                                        iCheckOcxmark = 1;
                                    }
                                }
                                else {
                                    iCheckOcxmark = 2;
                                }
                            }
                        }
                        else {
                            tnComName.Text += "控件不存在";
                            tnComName.ImageIndex = 6;
                        }

                        tnComlist.Nodes.Add(tnComName);

                    }
                    treeViewCheck.Nodes.Add(tnComlist);
                    treeViewCheck.ExpandAll();
                }
            }
            catch (XmlException ex) {
                MeBox(ex.Message);
            }
        }

        private void CheckContorl() {
            GetConfigComlist(strConfigAddr);
        }

        public void CheckDriver() {
            GetConfigDriverlist(strConfigAddr);
        }

        /// <summary>
        /// A driver counts as normal only when its CSP name is registered and every &lt;Dll&gt;
        /// child exists in the system folder. The first missing DLL stops the scan. A registered
        /// driver with no &lt;Dll&gt; children is therefore normal. Flag handling matches
        /// GetConfigComlist: success sets 1 unless already 2, and any failure sets 2.
        /// </summary>
        public void GetConfigDriverlist(string path) {
            XmlDocument doc = new XmlDocument();
            try {
                doc.Load(path);
                XmlNodeList nodes = doc.SelectNodes("/configuration/Driverlist/driver");
                if (nodes != null && nodes.Count > 0) {
                    TreeNode tnDriverlist = new TreeNode();
                    tnDriverlist.Text = "驱动检测";
                    tnDriverlist.ForeColor = Color.Black;
                    tnDriverlist.NodeFont = new Font("微软雅黑", 12);
                    tnDriverlist.Tag = 0;
                    tnDriverlist.ImageIndex = 2;
                    tnDriverlist.SelectedImageIndex = 2;
                    foreach (XmlNode tnDriverName in nodes) {
                        XmlElement elemtDriverName = (XmlElement)tnDriverName;
                        string DriverName = elemtDriverName.GetAttribute("name");
                        string cspname = elemtDriverName.GetAttribute("cspname");
                        TreeNode tnDriver = new TreeNode();
                        tnDriver.Text = DriverName + "驱动：";
                        tnDriver.ForeColor = Color.Black;
                        tnDriver.NodeFont = new Font("微软雅黑", 9);
                        XmlNodeList dllnodes = tnDriverName.SelectNodes("Dll");

                        bool sucess = true;

                        if (Computer.IsRegeditCSPname(cspname)) {
                            foreach (XmlNode dllnode in dllnodes) {
                                XmlElement elemtDllName = (XmlElement)dllnode;
                                string dllname = elemtDllName.GetAttribute("name");
                                if (!File.Exists(Computer.GetSysFilePath() + "\\" + dllname)) {
                                    sucess = false;
                                    break;
                                }
                            }

                        }
                        else {
                            sucess = false;
                        }


                        if (sucess) {
                            tnDriver.Text += "Ukey驱动正常";
                            tnDriver.ImageIndex = 4;
                            if (iCheckDrivemark != 2) {
                                iCheckDrivemark = 1;
                            }
                        }
                        else {
                            tnDriver.Text += "Ukey驱动异常";
                            tnDriver.ImageIndex = 5;
                            iCheckDrivemark = 2;
                        }

                        tnDriverlist.Nodes.Add(tnDriver);
                    }

                    treeViewCheck.Nodes.Add(tnDriverlist);
                    treeViewCheck.ExpandAll();
                }
            }
            catch (XmlException ex) {
                MeBox(ex.Message);
            }
        }

        /// <summary>
        /// Runs every check synchronously in one call, with no gauge steps. The IE check runs
        /// before the driver check here, the reverse of the timer sequence.
        /// </summary>
        private void CheckEnvironment() {
            int iNumber = this.treeViewCheck.Nodes.Count;
            for (int i = 0; i < iNumber; i++) {
                treeViewCheck.Nodes.RemoveAt(0);
            }
            treeViewCheck.Refresh();
            CheckComp();
            CheckContorl();
            CheckIE();
            CheckDriver();
        }

        private void btnCheck_Click(object sender, EventArgs e) {
            // Starts a run only when none is active. Unlike button4_Click, it does not reset the
            // result flags, so a 2 from an earlier run still decides this run's final image.
            if (!timer_forcheck.Enabled) {
                linearGauge_forcheck.Value = 0;
                timer_forcheck.Start();
            }
        }

        /// <summary>
        /// Shows the check panel and starts a fresh run if none is active. Clearing the tree,
        /// zeroing the gauge and resetting both flags before Start makes the timer begin at step 0
        /// with clean results.
        /// </summary>
        private void button4_Click(object sender, EventArgs e) {
            panelIndex.Visible = false;
            panelCertControl.Visible = false;
            panelTrueIndex.Visible = false;
            panelCheck.Visible = true;
            checktype.Image = global::frmHCT.Properties.Resources.loading;
            button3.BackgroundImage = global::frmHCT.Properties.Resources.button1;
            button1.BackgroundImage = global::frmHCT.Properties.Resources.button21;
            button4.BackgroundImage = global::frmHCT.Properties.Resources.button3_hover1;
            buttonIndex.BackgroundImage = global::frmHCT.Properties.Resources.button4;

            if (!timer_forcheck.Enabled) {
                int iNumber = this.treeViewCheck.Nodes.Count;
                for (int i = 0; i < iNumber; i++) {
                    treeViewCheck.Nodes.RemoveAt(0);
                }
                treeViewCheck.Refresh();

                linearGauge_forcheck.Value = 0;
                iCheckOcxmark = 0;
                iCheckDrivemark = 0;
                button5.Visible = false;
                timer_forcheck.Start();
            }
        }

        /// <summary>
        /// Appends one line to a daily file named with the eight-digit yyyyMMdd stamp under C:\Log,
        /// using GB2312 encoding. Directory creation sits outside the try, so its exceptions reach
        /// the caller, while write errors are swallowed.
        /// </summary>
        private void Write(string value) {
            string strFile = "";
            string strDir = Path.Combine(@"c:\", "Log");
            if (!Directory.Exists(strDir)) {
                Directory.CreateDirectory(strDir);
            }
            strFile = Path.Combine(strDir, DateTime.Now.ToString("yyyyMMdd") + ".txt");
            TextWriter tw = null;
            try {
                if (!File.Exists(strFile)) {
                    tw = new StreamWriter(strFile, false, Encoding.GetEncoding("gb2312"));
                    tw.WriteLine(DateTime.Now.ToString() + "    " + value);
                }
                else {
                    tw = new StreamWriter(strFile, true, Encoding.GetEncoding("gb2312"));
                    tw.WriteLine(DateTime.Now.ToString() + "    " + value);
                }
            }
            catch (Exception) {
                return;
            }
            finally {
                if (tw != null)
                    tw.Close();
            }
        }

        /// <summary>
        /// Each tick performs one step chosen by the gauge value: 0 clears, 10 system, 20 controls,
        /// 30 drivers, 40 IE, and 100 finishes. The UI repaints between steps. Any value outside
        /// these does nothing. The finish step stops the timer and picks the warning image when
        /// either flag is 2.
        /// </summary>
        private void timer_forcheck_Tick(object sender, EventArgs e) {
            if (linearGauge_forcheck.Value == 0) {
                int iNumber = this.treeViewCheck.Nodes.Count;
                for (int i = 0; i < iNumber; i++) {
                    treeViewCheck.Nodes.RemoveAt(0);
                }
                treeViewCheck.Refresh();
                linearGauge_forcheck.Value = 10;
            }
            else if (linearGauge_forcheck.Value == 10) {
                CheckComp();
                linearGauge_forcheck.Value = 20;
            }
            else if (linearGauge_forcheck.Value == 20) {
                CheckContorl();
                linearGauge_forcheck.Value = 30;
            }
            else if (linearGauge_forcheck.Value == 30) {
                CheckDriver();
                linearGauge_forcheck.Value = 40;
            }
            else if (linearGauge_forcheck.Value == 40) {
                CheckIE();
                linearGauge_forcheck.Value = 100;
            }
            else if (linearGauge_forcheck.Value == 100) {
                linearGauge_forcheck.Value = 100;
                // CheckComp always adds a node at step 10, so Nodes[0] exists when this step is
                // reached.
                treeViewCheck.Nodes[0].EnsureVisible();
                timer_forcheck.Stop();
                button5.Visible = true;
                if (iCheckOcxmark == 2 || iCheckDrivemark == 2) {
                    checktype.Image = global::frmHCT.Properties.Resources.loading_end3;
                }
                else {
                    checktype.Image = global::frmHCT.Properties.Resources.loading_end1;
                }
            }
        }

        /// <summary>
        /// With OwnerDrawText, only the text part is drawn here. The row is filled with the node's
        /// BackColor from its left edge to the control's full width, then the text is drawn lower
        /// inside the 40-pixel rows: 12 pixels for 9-point detail nodes and 9 pixels for larger
        /// headings.
        /// </summary>
        private void treeViewCheck_DrawNode(object sender, DrawTreeNodeEventArgs e) {
            Color foreColor = e.Node.ForeColor;
            Color fontColor = e.Node.BackColor;
            // Fill in the entire row with the background color.
            e.Graphics.FillRectangle(new SolidBrush(fontColor),
                    new Rectangle(e.Bounds.Location,
                    new Size(treeViewCheck.Width - e.Bounds.X, e.Bounds.Height)));

            if (e.Node.NodeFont.Size == 9) {
                e.Graphics.DrawString(
                    e.Node.Text,
                    e.Node.NodeFont, new SolidBrush(foreColor),
                    e.Bounds.X, e.Bounds.Y + 12);
            }
            else {
                e.Graphics.DrawString(
                e.Node.Text,
                e.Node.NodeFont, new SolidBrush(foreColor),
                e.Bounds.X, e.Bounds.Y + 9);
            }
        }

        /// <summary>
        /// Stores the negative click offset, further reduced by frame and caption sizes that
        /// MouseMove partly undoes with +30. For example, with a click at (100,10), a 4-pixel frame
        /// and a 23-pixel caption, formPoint is (-104,-37). A cursor at (500,300) then puts the
        /// window at (396,293).
        /// </summary>
        private void FormMain_MouseDown(object sender, MouseEventArgs e) {
            formPoint = new Point();
            if (e.Button == MouseButtons.Left) {
                int xOffset;
                int yOffset;
                xOffset = -e.X - SystemInformation.FrameBorderSize.Width;
                yOffset = -e.Y - SystemInformation.CaptionHeight -
                    SystemInformation.FrameBorderSize.Height;
                formPoint = new Point(xOffset, yOffset);
                formMove = true;
            }
        }

        /// <summary>
        /// Moves the window on every mouse move while the left button drag is active; MouseDown
        /// must run first to set formPoint.
        /// </summary>
        private void FormMain_MouseMove(object sender, MouseEventArgs e) {
            if (formMove) {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(formPoint.X, formPoint.Y + 30);
                this.Location = mousePos;
            }
        }

        private void FormMain_MouseUp(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                formMove = false;
            }
        }

        /// <summary>
        /// When minimized, the window stays in the taskbar and the tray icon is forced visible.
        /// </summary>
        private void FormMain_SizeChanged(object sender, EventArgs e) {
            if (WindowState == FormWindowState.Minimized) {
                ShowInTaskbar = true;
                notifyIcon1.Visible = true;
            }
        }

        /// <summary>
        /// This and the following MouseHover/MouseLeave pairs swap each button between its normal
        /// and hover images. MouseHover fires only after the pointer rests briefly, so the hover
        /// image appears with a small delay.
        /// </summary>
        private void btnPwd_MouseHover(object sender, EventArgs e) {
            this.btnPwd.BackgroundImage = global::frmHCT.Properties.Resources.jymm_hover;
        }

        private void btnPwd_MouseLeave(object sender, EventArgs e) {
            this.btnPwd.BackgroundImage = global::frmHCT.Properties.Resources.jymm;
        }

        private void btnChangPwd_MouseHover(object sender, EventArgs e) {
            this.btnChangPwd.BackgroundImage = global::frmHCT.Properties.Resources.xgmm_hover;
        }

        private void btnChangPwd_MouseLeave(object sender, EventArgs e) {
            this.btnChangPwd.BackgroundImage = global::frmHCT.Properties.Resources.xgmm;
        }

        private void btnUnlock_MouseHover(object sender, EventArgs e) {
            this.btnUnlock.BackgroundImage = global::frmHCT.Properties.Resources.zsjs_hover;
        }

        private void btnUnlock_MouseLeave(object sender, EventArgs e) {
            this.btnUnlock.BackgroundImage = global::frmHCT.Properties.Resources.zsjs;
        }

        private void btnReg_MouseHover(object sender, EventArgs e) {
            this.btnReg.BackgroundImage = global::frmHCT.Properties.Resources.zczs_hover;
        }

        private void btnReg_MouseLeave(object sender, EventArgs e) {
            this.btnReg.BackgroundImage = global::frmHCT.Properties.Resources.zczs;
        }

        private void btnUnload_MouseHover(object sender, EventArgs e) {
            this.btnUnload.BackgroundImage = global::frmHCT.Properties.Resources.xzzs_hover;
        }

        private void btnUnload_MouseLeave(object sender, EventArgs e) {
            this.btnUnload.BackgroundImage = global::frmHCT.Properties.Resources.xzzs;
        }

        private void btnClose_MouseHover(object sender, EventArgs e) {
            this.btnClose.BackgroundImage = global::frmHCT.Properties.Resources.close_hover;
        }

        private void btnClose_MouseLeave(object sender, EventArgs e) {
            this.btnClose.BackgroundImage = global::frmHCT.Properties.Resources.close;
        }

        private void btnMinimize_MouseHover(object sender, EventArgs e) {
            this.btnMinimize.BackgroundImage = global::frmHCT.Properties.Resources.min_hover;
        }

        private void btnMinimize_MouseLeave(object sender, EventArgs e) {
            this.btnMinimize.BackgroundImage = global::frmHCT.Properties.Resources.min;
        }

        private void btnSet_MouseHover(object sender, EventArgs e) {
            this.btnSet.BackgroundImage = global::frmHCT.Properties.Resources.normal_hover;
        }

        private void btnSet_MouseLeave(object sender, EventArgs e) {
            this.btnSet.BackgroundImage = global::frmHCT.Properties.Resources.normal;
        }

        private void button2_MouseHover(object sender, EventArgs e) {
            this.button2.BackgroundImage = global::frmHCT.Properties.Resources.key_hover;
        }

        private void button2_MouseLeave(object sender, EventArgs e) {
            this.button2.BackgroundImage = global::frmHCT.Properties.Resources.key;
        }



        /// <summary>
        /// The hover images change only while label16 is visible, that is, after a notice with a
        /// link turned it on.
        /// </summary>
        private void label16_MouseHover(object sender, EventArgs e) {
            if (this.label16.Visible) {
                this.label16.BackgroundImage = global::frmHCT.Properties.Resources.news_hover;
            }
        }

        private void label16_MouseLeave(object sender, EventArgs e) {
            if (this.label16.Visible) {
                this.label16.BackgroundImage = global::frmHCT.Properties.Resources.news;
            }
        }

        /// <summary>
        /// The dialog is modal, so StartNotify runs only after it closes and picks up any changed
        /// settings at once.
        /// </summary>
        private void 更新设置ToolStripMenuItem_Click(object sender, EventArgs e) {
            frmUpdateSetup fUpdateSetup = new frmUpdateSetup();
            fUpdateSetup.ShowDialog();
            StartNotify();
        }

        /// <summary>
        /// Each tick starts a new worker thread, so the network fetch never blocks the UI. Raising
        /// the interval after the first tick gives one early fetch followed by one every 6 hours.
        /// </summary>
        private void timer_forNotiry_Tick(object sender, EventArgs e) {
            Thread remoteUpdate = new Thread(new ThreadStart(BritetorNotifyAfThread));
            remoteUpdate.Start();
            timer_forNotiry.Interval = notifyInterval;
        }

        /// <summary>
        /// Does nothing until a notice supplied a link. Otherwise the link goes to Process.Start,
        /// and any start failure is ignored.
        /// </summary>
        private void label16_Click(object sender, EventArgs e) {
            if (!String.IsNullOrEmpty(notifyNewurl)) {
                try {
                    System.Diagnostics.Process.Start(notifyNewurl);
                }
                catch (SystemException) {

                }
            }
        }

        private void button5_MouseLeave(object sender, EventArgs e) {
            this.button5.BackgroundImage = global::frmHCT.Properties.Resources.xf;
        }

        private void button5_MouseHover(object sender, EventArgs e) {
            this.button5.BackgroundImage = global::frmHCT.Properties.Resources.xf_hover;
        }

        /// <summary>
        /// The updater is started by file name only, so it is looked up in the working directory
        /// and search path; a failure to start is ignored.
        /// </summary>
        private void button5_Click(object sender, EventArgs e) {
            try {
                System.Diagnostics.Process.Start("hncaupdate.exe", "");
            }
            catch (SystemException) {

            }
        }

        /// <summary>
        /// Thread body for timer_forUpdateNotice_Tick. It rebuilds the &lt;ul name="gglist"&gt;
        /// list in the local right.html from the JSON rows whose isValid is not "0", saves the
        /// file, then reloads the right browsers on the UI thread. If the list element is missing,
        /// nothing is saved or reloaded. Other failures are written to Trace.
        /// </summary>
        private void UpdateRightHtml() {
            try {
                string request_str = m_updateurl;
                if (request_str.Length > 0) {
                    string result;
                    using (StreamReader reader = new StreamReader(WebRequest.Create(request_str)
                                       .GetResponse()
                                       .GetResponseStream())) {
                        result = reader.ReadToEnd();
                    }
                    if (!String.IsNullOrEmpty(result)) {
                        JArray jsonarray = JArray.Parse(result);
                        string strFileName = m_strRighthtml;
                        HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                        try {
                            doc.Load(strFileName, Encoding.UTF8);
                            HtmlNode node = doc.DocumentNode.SelectSingleNode("//ul[@name=\"gglist\"]");
                            if (node != null) {
                                node.RemoveAllChildren();
                                foreach (var row in jsonarray) {
                                    if (row["isValid"].ToString() != "0") {
                                        HtmlNode newNode = doc.CreateElement("li");
                                        HtmlNode aNode = doc.CreateElement("a");
                                        HtmlNode spanNode = doc.CreateElement("span");
                                        spanNode.InnerHtml = "new";
                                        string link = row["link"].ToString();
                                        // A row with an empty link gets a fixed fallback address
                                        // so every list entry stays clickable.
                                        if (String.IsNullOrEmpty(link)) {
                                            link = @"http://portal.example/app/site/index/-1_8231";
                                        }

                                        aNode.SetAttributeValue("href", link);
                                        aNode.SetAttributeValue("target", "_blank");

                                        string stlTitle = row["title"].ToString();
                                        // Titles longer than 15 characters keep their first 12
                                        // plus "...". For example, a 20-character title shows as
                                        // 15 characters, and a title of exactly 15 is kept whole.
                                        if (stlTitle.Length > 15) {
                                            stlTitle = stlTitle.Substring(0, 12);
                                            stlTitle += "...";
                                        }
                                        aNode.InnerHtml = HtmlAgilityPack.HtmlDocument.HtmlEncode(stlTitle);

                                        // The "new" badge is prepended, so it appears before the
                                        // title; UpdateLeftHtml appends it after the text.
                                        aNode.PrependChild(spanNode);
                                        newNode.AppendChild(aNode);

                                        node.AppendChild(newNode);
                                    }
                                }
                                doc.Save(strFileName, Encoding.UTF8);
                                // 浏览器控件只能在界面线程中设置
                                this.Invoke(new MethodInvoker(InitRightHtml));
                            }
                        }
                        catch (XmlException ex) {
                            ex.StackTrace.ToString();
                            Trace.WriteLine(ex.Message);
                        }
                    }
                }

            }
            catch (Exception ex) {//通讯异常或数据格式错误
                ex.StackTrace.ToString();
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Scrapes every &lt;td class="link"&gt; cell from the fetched page into the &lt;ul
        /// class="news-list"&gt; list of the local left.html, then saves and reloads it.
        /// InitLeftHtml is called directly rather than through Invoke, so this method must run on
        /// the UI thread.
        /// </summary>
        private void UpdateLeftHtml() {
            try {
                string Lefurl = m_Lefurl;
                if (Lefurl.Length > 0) {
                    //读取最新图片广告URL
                    string UrlAddr = (new StreamReader(WebRequest.Create(Lefurl)
                                       .GetResponse()
                                       .GetResponseStream(), Encoding.UTF8)).ReadToEnd();
                    if (!String.IsNullOrEmpty(UrlAddr)) {
                        string strFileName = m_strLefthtml;
                        try {
                            HtmlAgilityPack.HtmlDocument doc1 = new HtmlAgilityPack.HtmlDocument();
                            doc1.LoadHtml(UrlAddr);

                            HtmlAgilityPack.HtmlDocument doc2 = new HtmlAgilityPack.HtmlDocument();
                            doc2.Load(strFileName, Encoding.UTF8);

                            HtmlNodeCollection nodelist = doc1.DocumentNode.SelectNodes("//td[@class=\"link\"]");
                            HtmlNode node = doc2.DocumentNode.SelectSingleNode("//ul[@class=\"news-list\"]");
                            if (node != null) {
                                node.RemoveAllChildren();
                                foreach (HtmlNode n in nodelist) {
                                    HtmlNode newNode = doc2.CreateElement("li");
                                    HtmlNode aNode = doc2.CreateElement("a");
                                    HtmlNode spanNode = doc2.CreateElement("span");
                                    spanNode.InnerHtml = "new";

                                    // A cell without an href falls back to the page address
                                    // itself.
                                    aNode.SetAttributeValue("href", n.GetAttributeValue("href", Lefurl));
                                    aNode.SetAttributeValue("target", "_blank");
                                    // DeEntitize first, then HtmlEncode, keeps the text encoded
                                    // exactly once. For example, "A &amp; B" becomes "A & B" and
                                    // is stored as "A &amp; B", not "A &amp;amp; B".
                                    aNode.InnerHtml = HtmlAgilityPack.HtmlDocument.HtmlEncode(HtmlEntity.DeEntitize(n.InnerText));

                                    aNode.AppendChild(spanNode);
                                    newNode.AppendChild(aNode);

                                    node.AppendChild(newNode);
                                }
                                doc2.Save(strFileName, Encoding.UTF8);
                                InitLeftHtml();
                            }
                        }
                        catch (XmlException ex) {
                            ex.StackTrace.ToString();
                            Trace.WriteLine(ex.Message);
                        }
                    }
                }
            }
            catch (WebException webEx) {
                webEx.StackTrace.ToString();
                Trace.WriteLine(webEx.Message);
            }

        }



        /// <summary>
        /// Same two-phase timing as timer_forNotiry_Tick: one early refresh of the right page, then
        /// one every notifyInterval.
        /// </summary>
        private void timer_forUpdateNotice_Tick(object sender, EventArgs e) {
            Thread updatebrw = new Thread(new ThreadStart(UpdateRightHtml));
            updatebrw.Start();
            timer_forUpdateNotice.Interval = notifyInterval;
        }

        /// <summary>
        /// StatusText holds the link under the pointer at the moment the page asks for a new
        /// window. Cancel is set before the launch, so the popup stays suppressed even if starting
        /// the browser fails.
        /// </summary>
        private void webBrowser1_NewWindow(object sender, CancelEventArgs e) {
            string fullpath = this.webBrowser1.StatusText;
            //在webbrowser得到焦点的时候才可以使用webbrowser.StatusText方法获取当前鼠标指向的
            //超链接的路径，当其失去焦点的时候该方法就失效了，所以：

            try {
                e.Cancel = true;        //取消弹出新的ie窗口
                System.Diagnostics.Process.Start(System.Environment.GetEnvironmentVariable("ProgramFiles") + "\\Internet Explorer\\iexplore.exe", fullpath);
            }
            catch (SystemException) {

            }

        }

        /// <summary>
        /// Same popup redirection as webBrowser1_NewWindow, for the right-hand browser on
        /// panelIndex.
        /// </summary>
        private void webBrowser2_NewWindow(object sender, CancelEventArgs e) {
            string fullpath = this.webBrowser2.StatusText;
            try {
                e.Cancel = true;
                System.Diagnostics.Process.Start(System.Environment.GetEnvironmentVariable("ProgramFiles") + "\\Internet Explorer\\iexplore.exe", fullpath);
            }
            catch (SystemException) {

            }
        }

        /// <summary>
        /// Shows the About dialog modally; the same AboutBox1 type also supplies the version in
        /// FormMain_Load and update.
        /// </summary>
        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e) {
            AboutBox1 abu = new AboutBox1();
            abu.ShowDialog();
        }

        /// <summary>
        /// The Close goes through FormMain_FormClosing as a user close, so the window hides;
        /// stopping the timer prevents repeats.
        /// </summary>
        private void timer_close_Tick(object sender, EventArgs e) {
            this.Close();
            timer_close.Stop();
        }

        /// <summary>
        /// Same panel and image state as InitIndexPanle, restoring the start view when buttonIndex
        /// is clicked.
        /// </summary>
        private void buttonIndex_Click(object sender, EventArgs e) {
            panelIndex.Visible = false;
            panelCertControl.Visible = false;
            panelCheck.Visible = false;
            panelTrueIndex.Visible = true;
            button3.BackgroundImage = global::frmHCT.Properties.Resources.button1;
            button1.BackgroundImage = global::frmHCT.Properties.Resources.button21;
            button4.BackgroundImage = global::frmHCT.Properties.Resources.button31;
            buttonIndex.BackgroundImage = global::frmHCT.Properties.Resources.button_hover1;
        }

        /// <summary>
        /// Wired to the form's DoubleClick event in the designer; the empty body makes
        /// double-clicks on the background do nothing.
        /// </summary>
        private void FormMain_DoubleClick(object sender, EventArgs e) {

        }

        /// <summary>
        /// Copies the displayed CN only when one is shown. button6 is created disabled in the
        /// designer.
        /// </summary>
        private void button6_Click(object sender, EventArgs e) {
            if (this.txtCN.Text != "") {
                Clipboard.SetDataObject(this.txtCN.Text);
            }

        }

        private void button6_MouseHover(object sender, EventArgs e) {
        }

        private void button6_MouseLeave(object sender, EventArgs e) {
        }

        /// <summary>
        /// Same popup redirection as webBrowser1_NewWindow, for the carousel browser on
        /// panelTrueIndex.
        /// </summary>
        private void webBrowser_lunbo_NewWindow(object sender, CancelEventArgs e) {
            string fullpath = this.webBrowser_lunbo.StatusText;
            try {
                e.Cancel = true;
                System.Diagnostics.Process.Start(System.Environment.GetEnvironmentVariable("ProgramFiles") + "\\Internet Explorer\\iexplore.exe", fullpath);
            }
            catch (SystemException) {

            }
        }

        /// <summary>
        /// Same popup redirection as webBrowser1_NewWindow, for the right-hand browser on
        /// panelTrueIndex.
        /// </summary>
        private void webBrowserRight2_NewWindow(object sender, CancelEventArgs e) {
            string fullpath = this.webBrowserRight2.StatusText;
            try {
                e.Cancel = true;
                System.Diagnostics.Process.Start(System.Environment.GetEnvironmentVariable("ProgramFiles") + "\\Internet Explorer\\iexplore.exe", fullpath);
            }
            catch (SystemException) {

            }
        }

        /// <summary>
        /// Copies the selected certificate's CN. With nothing selected, it copies the text of the
        /// first certificate node that has any, taken from the first device that has one. The
        /// success image stays until button7_MouseLeave restores the normal image.
        /// </summary>
        private void button7_Click(object sender, EventArgs e) {
            if (this.txtCN.Text != "") {
                Clipboard.SetDataObject(this.txtCN.Text);
                button7.BackgroundImage = global::frmHCT.Properties.Resources.copysh_successful;
            }
            else {
                if (this.trCertList.Nodes.Count > 0) {
                    string strTN = "";
                    foreach (TreeNode tndevlist in this.trCertList.Nodes) {
                        foreach (TreeNode tncertlist in tndevlist.Nodes) {
                            if (!String.IsNullOrEmpty(tncertlist.Text)) {
                                strTN = tncertlist.Text;
                                // The inner break ends only the certificate loop; the check below
                                // then ends the device loop, so the first hit in tree order wins.
                                break;
                            }
                        }
                        if (!String.IsNullOrEmpty(strTN)) {
                            break;
                        }
                    }
                    if (!String.IsNullOrEmpty(strTN)) {
                        Clipboard.SetDataObject(strTN);
                        button7.BackgroundImage = global::frmHCT.Properties.Resources.copysh_successful;
                    }
                }
            }
        }

        private void button7_MouseHover(object sender, EventArgs e) {
            button7.BackgroundImage = global::frmHCT.Properties.Resources.copysh_hover;
        }

        private void button7_MouseLeave(object sender, EventArgs e) {
            button7.BackgroundImage = global::frmHCT.Properties.Resources.copysh;
        }

        /// <summary>
        /// Opens the viewer only for certificate nodes, which have a parent and a Tag that is not
        /// "0". It also updates ContainerName and certBase64, so later handlers see the
        /// double-clicked certificate.
        /// </summary>
        private void trCertList_DoubleClick(object sender, EventArgs e) {
            if (trCertList.SelectedNode == null) {
                return;
            }
            //在此判断node类型，如果是证书Node，显示证书内容
            if (trCertList.SelectedNode.Tag.ToString() != "0")//不是设备节点
            {
                if (trCertList.SelectedNode.Parent != null) {
                    string[] strName = trCertList.SelectedNode.Tag.ToString().Split('|');
                    if (strName != null && strName.Length > 0) {
                        ContainerName = strName[0];
                        certBase64 = strName[1];
                        co.OpenViewCert(certBase64);
                    }
                }

            }

        }

    }
}
