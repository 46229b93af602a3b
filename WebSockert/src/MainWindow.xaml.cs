using AxSelreRa;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SuperSocket.SocketBase;
using SuperSocket.SocketBase.Config;
using SuperWebSocket;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Interop;

namespace WebSockert
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The five server properties are filled by the matching Setup methods. Each method stores
        /// its server even when the server's Setup call reports failure, and Stop checks each
        /// property for null, so a server never set up is skipped.
        /// </summary>
        protected WebSocketServer WebSocketServer { get; private set; }
        protected WebSocketServer WebSocketServerssl { get; private set; }
        protected WebSocketServer WebSocketServerusbIO { get; private set; }
        protected WebSocketServer WebSocketServerusbIOssl { get; private set; }
        protected WebSocketServer WebSocketServerGX { get; private set; }


        /// <summary>
        /// Prepares a server for the plain port: attaches the raw-data handler, lets the caller's
        /// configurator fill in port, address and limits, then configures the server with a console
        /// logger. The server is not started here, so Start must be called afterwards.
        /// </summary>
        protected void Setup(WebSocketServer websocketServer, Action<ServerConfig> configurator)
        {
            IRootConfig config = new RootConfig { DisablePerformanceDataCollector = true };
            websocketServer.NewDataReceived += new SessionHandler<WebSocketSession, byte[]>(WebSocketServer_NewDataReceived);
            ServerConfig configuration = new ServerConfig();
            configurator(configuration);
            var bl = websocketServer.Setup(config, configuration, null, null, new SuperSocket.SocketBase.Logging.ConsoleLogFactory(), null, null);
            // A failed setup only shows a message box; the property below is still assigned the
            // server whose setup failed.
            if (!bl)
            {
                System.Windows.Forms.MessageBox.Show("9651服务启动失败");
            }
            WebSocketServer = websocketServer;
        }

        public string PubCert
        {
            get;
            private set;
        }

        /// <summary>
        /// Same steps as Setup, but the result goes to WebSocketServerGX and the failure message
        /// differs.
        /// </summary>
        protected void SetupGX(WebSocketServer websocketServer, Action<ServerConfig> configurator)
        {
            IRootConfig config = new RootConfig { DisablePerformanceDataCollector = true };
            websocketServer.NewDataReceived += new SessionHandler<WebSocketSession, byte[]>(WebSocketServer_NewDataReceived);
            ServerConfig configuration = new ServerConfig();
            configurator(configuration);
            var bl = websocketServer.Setup(config, configuration, null, null, new SuperSocket.SocketBase.Logging.ConsoleLogFactory(), null, null);
            if (!bl)
            {
                System.Windows.Forms.MessageBox.Show("躬行服务启动失败");
            }
            WebSocketServerGX = websocketServer;
        }

        /// <summary>
        /// Same steps as Setup except that no raw-data handler is attached; the result goes to
        /// WebSocketServerusbIO, one of the two servers that device-change code pushes to.
        /// </summary>
        protected void SetupUSBIO(WebSocketServer websocketServer, Action<ServerConfig> configurator)
        {
            IRootConfig config = new RootConfig { DisablePerformanceDataCollector = true };
            ServerConfig configuration = new ServerConfig();
            configurator(configuration);
            var bl = websocketServer.Setup(config, configuration, null, null, new SuperSocket.SocketBase.Logging.ConsoleLogFactory(), null, null);
            if (!bl)
            {
                System.Windows.Forms.MessageBox.Show("9661服务启动失败");
            }
            WebSocketServerusbIO = websocketServer;
        }

        /// <summary>
        /// Same steps as Setup but attaches the ssl raw-data handler and stores the result in
        /// WebSocketServerssl.
        /// </summary>
        protected void Setupssl(WebSocketServer websocketServer, Action<ServerConfig> configurator)
        {
            IRootConfig config = new RootConfig { DisablePerformanceDataCollector = true };
            websocketServer.NewDataReceived += new SessionHandler<WebSocketSession, byte[]>(WebSocketServerssl_NewDataReceived);
            ServerConfig configuration = new ServerConfig();
            configurator(configuration);
            var bl = websocketServer.Setup(config, configuration, null, null, new SuperSocket.SocketBase.Logging.ConsoleLogFactory(), null, null);
            if (!bl)
            {
                System.Windows.Forms.MessageBox.Show("9681服务启动失败");
            }
            WebSocketServerssl = websocketServer;
        }

        /// <summary>
        /// Same steps as SetupUSBIO but stores the result in WebSocketServerusbIOssl, the second
        /// server that device-change code pushes to.
        /// </summary>
        protected void SetupUSBIOssl(WebSocketServer websocketServer, Action<ServerConfig> configurator)
        {
            IRootConfig config = new RootConfig { DisablePerformanceDataCollector = true };
            ServerConfig configuration = new ServerConfig();
            configurator(configuration);
            var bl = websocketServer.Setup(config, configuration, null, null, new SuperSocket.SocketBase.Logging.ConsoleLogFactory(), null, null); 
            if (!bl)
            {
                System.Windows.Forms.MessageBox.Show("9691服务启动失败");
            }
            WebSocketServerusbIOssl = websocketServer;
        }

        System.Threading.Thread USBkeyIOthread;//USB监听线程
        /// <summary>
        /// 初始化
        /// </summary>
        public MainWindow()
        {
            // InitializeComponent must run first so that the named elements Start uses, such as
            // windowsformhost, exist.
            InitializeComponent();
            // The server starts when the window has loaded and all servers stop when it closes.
            Loaded += MainWindow_Loaded;
            Closed += MainWindow_Closed;
        }
        System.Windows.Forms.NotifyIcon MyNotifyIcon;

        /// <summary>
        /// Hooks WpfHandleWinowMsg into the window's message processing so that WM_DEVICECHANGE
        /// reaches it. The window handle exists only once the window's source is initialized, so
        /// this must run from that point on.
        /// </summary>
        public void HandleInitialized(object o, EventArgs e)
        {
            HwndSource hsource = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
            hsource.AddHook(new HwndSourceHook(WpfHandleWinowMsg));
        }

        /// <summary>
        /// 获取证书列表--USB
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        [DllImport("HNCA_LIB_client.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetCertAndSeallist([Out]StringBuilder result);

        /// <summary>
        /// Signs a base64 hash with the certificate in the named container, unlocking it with the
        /// PIN. GX_SignData treats 0 as success with the signature in result, -1 as a certificate
        /// error, -2 as a wrong PIN and -3 as a signing error.
        /// </summary>
        [DllImport("HNCA_LIB_client.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GX_Signbyhash(string strDevDLLname, string devname, string AppName, string ConName, string csrPin, string hashBase64, [Out]StringBuilder result);

        /// <summary>
        /// Takes the same four device strings as GX_Signbyhash plus base64 source data, and writes
        /// the digest into result.
        /// </summary>
        [DllImport("HNCA_LIB_client.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GX_Hash(string strDevDLLname, string devname, string AppName, string ConName, string srcBase64, [Out]StringBuilder result);

        [DllImport("CTI_DevEvent.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 CTI_USBinit(IntPtr vhwnd);

        /// <summary>
        /// Polled by ListeningUSBIO, which treats a nonzero return as a device event code and
        /// forwards it as text to every USB notification session.
        /// </summary>
        [DllImport("CTI_DevEvent.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 CTI_WaitForDevEvent();

        /// <summary>
        /// Called unconditionally at the end of Stop, after the servers are stopped.
        /// </summary>
        [DllImport("CTI_DevEvent.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 CTI_USBclose();

        /// <summary>
        /// Shared static control instance; Start replaces it with a new control and makes that
        /// control the child of windowsformhost.
        /// </summary>
        public static AxSelreRa.AxHncaCtrl axHncaCtrl = new AxSelreRa.AxHncaCtrl();

        /// <summary>
        /// These seven dictionaries are parallel caches keyed by certificate serial number.
        /// GXGetCertAndSeallist clears and refills them together from one JSON list, so after a
        /// complete refresh a serial number present in one map is present in all.
        /// </summary>
        public static Dictionary<string, string> CertSNAndSealMap = new Dictionary<string, string>();
        public static Dictionary<string, string> CertSNAndCertBase64Map = new Dictionary<string, string>();
        public static Dictionary<string, string> CertSNAndCertDNMap = new Dictionary<string, string>();

        /// <summary>
        /// The four device maps hold the arguments GX_Hash and GX_Signbyhash need to reach the
        /// container holding a certificate. The hash and sign handlers require the serial number in
        /// all four maps before calling the native library.
        /// </summary>
        public static Dictionary<string, string> CertSNAndstrDevDLLnameMap = new Dictionary<string, string>();
        public static Dictionary<string, string> CertSNAndstrDevnameMap = new Dictionary<string, string>();
        public static Dictionary<string, string> CertSNAndstrDevAppnameMap = new Dictionary<string, string>();
        public static Dictionary<string, string> CertSNAndstrDevConnameMap = new Dictionary<string, string>();

        /// <summary>
        /// Windows device-change message and its arrival and removal-complete event codes, compared
        /// against msg and wParam in WpfHandleWinowMsg.
        /// </summary>
        public const int WM_DEVICECHANGE = 0x219;
        public const int DBT_DEVICEARRIVAL = 0x8000;
        public const int DBT_DEVICEREMOVECOMPLETE = 0x8004;


        /// <summary>
        /// For WM_DEVICECHANGE, sends a one-character status to every session of both USB
        /// notification servers and then rebuilds the certificate cache. Other messages pass
        /// through: handled is left false and zero is returned, so WPF continues normal processing.
        /// </summary>
        public IntPtr WpfHandleWinowMsg(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == WM_DEVICECHANGE)
            {
                // Any wParam other than removal-complete, including arrival and other
                // device-change codes, yields 1. For example, a wParam of 0x8004 sends "2" and
                // 0x8000 sends "1".
                int Chnum = wParam.ToInt32() == DBT_DEVICEREMOVECOMPLETE ? 2 : 1;//插入1，拔出2
                var list = WebSocketServerusbIO.GetAllSessions();
                if (list.Count() > 0)
                {
                    foreach (var item in list)
                    {
                        item.Send(Chnum.ToString());
                    }
                }

                var listssl = WebSocketServerusbIOssl.GetAllSessions();
                if (listssl.Count() > 0)
                {
                    foreach (var item in listssl)
                    {
                        item.Send(Chnum.ToString());
                    }
                }
                // The cache is rebuilt on every device-change message, after the notices have been
                // sent.
                GXGetCertAndSeallist();
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Refreshes the certificate cache from the native library and returns the raw JSON, or an
        /// empty string when the library reports no data. All maps are cleared first, so an empty
        /// read leaves the cache empty rather than holding old entries.
        /// </summary>
        public static string GXGetCertAndSeallist()
        {
            string strmsg = "";
            CertSNAndSealMap.Clear();
            CertSNAndCertBase64Map.Clear();
            CertSNAndCertDNMap.Clear();
            CertSNAndstrDevDLLnameMap.Clear();
            CertSNAndstrDevnameMap.Clear();
            CertSNAndstrDevAppnameMap.Clear();
            CertSNAndstrDevConnameMap.Clear();

            // The first call passes a null buffer. The code treats a positive return as the buffer
            // size for the second call, and zero or a negative value as no data.
            int Len = GetCertAndSeallist(null);
            if (Len > 0)
            {
                // The StringBuilder gets the returned length as its capacity, and the second call
                // fills it.
                StringBuilder json = new StringBuilder(Len);
                Len = GetCertAndSeallist(json);
                strmsg = json.ToString();
                if (strmsg != null && strmsg.Length > 0)
                {
                    // JObject.Parse throws on text that is not a JSON object, and the exception
                    // goes to the caller. If the CertAndSeallist member is not an array, the maps
                    // stay empty.
                    JObject jo = JObject.Parse(strmsg);
                    JToken CertAndSeallistToken = jo["CertAndSeallist"];
                    if (CertAndSeallistToken is JArray)
                    {
                        // Each element must carry all eight fields; a missing field makes the
                        // indexer return null and ToString throw.
                        foreach (JObject item in (JArray)CertAndSeallistToken)
                        {
                            string strSealimage = item["strSealimage"].ToString();//印章
                            string strCertDN = item["strCertDN"].ToString();//主题
                            string strCertSN = item["strCertSN"].ToString();//SN
                            string strCertBase64 = item["strCertBase64"].ToString();
                            string strDevDLLname = item["strDevDLLname"].ToString();
                            string strDevname = item["strDevname"].ToString();
                            string strDevAppname = item["strDevAppname"].ToString();
                            string strDevConname = item["strDevConname"].ToString();

                            // Dictionary.Add throws on a repeated strCertSN, so two entries with
                            // the same serial number stop the refresh with only the earlier
                            // entries cached.
                            CertSNAndCertDNMap.Add(strCertSN, strCertDN);
                            CertSNAndCertBase64Map.Add(strCertSN, strCertBase64);
                            CertSNAndSealMap.Add(strCertSN, strSealimage);
                            CertSNAndstrDevDLLnameMap.Add(strCertSN, strDevDLLname);
                            CertSNAndstrDevnameMap.Add(strCertSN, strDevname);
                            CertSNAndstrDevAppnameMap.Add(strCertSN, strDevAppname);
                            CertSNAndstrDevConnameMap.Add(strCertSN, strDevConname);
                        }
                    }
                    // The raw JSON is traced only when it is non-empty.
                    System.Diagnostics.Trace.WriteLine(strmsg);
                }
            }
            return strmsg;
        }

        /// <summary>
        /// Sessions that sent a message on /CertInfo. ListeningUSBIO resends the certificate list
        /// to each of them after every device event and drops those that have disconnected.
        /// </summary>
        public static List<WebSocketSession> certInfoWebSocketList = new List<WebSocketSession>();

        /// <summary>
        /// Loops forever, blocking in CTI_WaitForDevEvent, so it must run on its own thread rather
        /// than the UI thread. Each nonzero event is forwarded to both USB notification servers,
        /// the cache is rebuilt, and each watched /CertInfo session receives a fresh certificate
        /// list.
        /// </summary>
        private void ListeningUSBIO()
        {
            int res = 0;
            while (true)
            {
                res = CTI_WaitForDevEvent();
                if (res != 0)
                {
                    var list = WebSocketServerusbIO.GetAllSessions();
                    if (list.Count() > 0)
                    {
                        foreach (var item in list)
                        {
                            item.Send(res.ToString());
                        }
                    }
                    var listssl = WebSocketServerusbIOssl.GetAllSessions();
                    if (listssl.Count() > 0)
                    {
                        foreach (var item in listssl)
                        {
                            item.Send(res.ToString());
                        }
                    }

                    GXGetCertAndSeallist();

                    if (certInfoWebSocketList.Count > 0)
                    {
                        // The index advances only after a send, because removing a closed session
                        // shifts the next one into the same slot. Example with A open, B closed
                        // and C open: i=0 sends to A; i=1 removes B, so C moves to slot 1; i=1
                        // then sends to C; the loop ends at i=2.
                        for (int i = 0; i < certInfoWebSocketList.Count;)
                        {
                            var session = certInfoWebSocketList.ElementAt(i);
                            if (session.Connected)
                            {
                                GX_CertInfo(session);
                                i++;
                            }
                            else
                            {
                                System.Diagnostics.Trace.WriteLine("移除断开 session Path:" + session.Path);
                                certInfoWebSocketList.Remove(session);
                            }
                        }
                    }
                }
                // The half-second pause runs after every wait, whether or not an event code was
                // nonzero.
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Creates and hosts the ActiveX control, configures the 9651 server, attaches the connect
        /// and message handlers, then starts the server. Any exception is logged through the
        /// server's logger when the server exists and is otherwise dropped.
        /// </summary>
        public void Start()
        {
            try
            {
                //------------------------------加载逻辑操作-------------------------------------

                axHncaCtrl = new AxSelreRa.AxHncaCtrl();
                windowsformhost.Child = axHncaCtrl;
                Setup(
                    new WebSocketServer(),
                    c =>
                    {
                        // Listens only on the loopback address, so only processes on this machine
                        // can connect. It accepts up to 100 connections and requests of up to
                        // 10,000,000 bytes.
                        c.Port = 9651;
                        c.Ip = "127.0.0.1";
                        c.MaxConnectionNumber = 100;
                        c.MaxRequestLength = 10000000;
                        c.Name = "SuperWebSocket Server";
                        c.ReceiveBufferSize = 4096;
                        c.SendBufferSize = 4096;
                    });

                // The handlers are attached after Setup but before Start, so they are in place for
                // the first session.
                WebSocketServer.NewSessionConnected += new SessionHandler<WebSocketSession>(appServer_NewSessionConnected);

                //注册事件接口
                WebSocketServer.NewMessageReceived += new SessionHandler<WebSocketSession, string>(appServer_NewMessageReceived);

                WebSocketServer.Start();
            }
            catch (Exception ex)
            {
                // The null-conditional skips logging when the exception occurred before Setup
                // assigned WebSocketServer.
                WebSocketServer?.Logger.Error(ex.Message);
            }
        }
        /// <summary>
        /// Stops whichever servers have been assigned, then closes the USB event library in every
        /// case.
        /// </summary>
        public void Stop()
        {
            if (WebSocketServer != null)
                WebSocketServer.Stop();
            if (WebSocketServerssl != null)
                WebSocketServerssl.Stop();
            if (WebSocketServerusbIO != null)
                WebSocketServerusbIO.Stop();
            if (WebSocketServerusbIOssl != null)
                WebSocketServerusbIOssl.Stop();
            if (WebSocketServerGX != null)
                WebSocketServerGX.Stop();
            CTI_USBclose();
        }

        private void MainWindow_Closed(object sender, EventArgs e)
        {
            Stop();
        }

        #region 事件区域
        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            Start();
        }

        /// <summary>
        /// Builds a percent-style text form of a raw frame. Bytes above 127 become % plus uppercase
        /// hex, so 0xE4 gives "%E4", and '%' itself (0x25) becomes "%25".
        /// </summary>
        private void WebSocketServer_NewDataReceived(WebSocketSession session, byte[] value)
        {
            string str = "";
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] > 127)
                {
                    str += "%" + value[i].ToString("x").ToUpper();
                }
                else
                {
                    if (value[i] == 0x25)
                        str += "%25";
                    else
                        str += value[i].ToString();
                }
            }
        }

        /// <summary>
        /// Text messages on the 9651 server go to the process-chain interpreter, which replies on
        /// the same session.
        /// </summary>
        private void appServer_NewMessageReceived(WebSocketSession session, string message)
        {
            DecodeForProcess(message, session);
        }

        /// <summary>
        /// Replies with {"CertInfolist":[{"CertCN":...,"CertID":...}]} built from the cache, using
        /// the stored subject DN as CertCN and the serial number as CertID. An empty cache is
        /// refreshed once first; if it stays empty, the list is empty.
        /// </summary>
        private void GX_CertInfo(WebSocketSession session)
        {
            if (CertSNAndCertDNMap.Count == 0)
            {
                MainWindow.GXGetCertAndSeallist();
            }
            JArray jar = new JArray();
            foreach (string stritem in CertSNAndCertDNMap.Keys)
            {
                string CertCN = CertSNAndCertDNMap[stritem];//获取颁发者公共名
                JObject itemjes = new JObject();
                itemjes["CertCN"] = CertCN;
                itemjes["CertID"] = stritem;
                jar.Add(itemjes);
            }
            JObject rev = new JObject();
            rev["CertInfolist"] = jar;
            // JToken.ToString produces indented text, and this reply keeps its line breaks, unlike
            // the hash and sign replies.
            string strmsg = rev.ToString();
            session.Send(strmsg);
        }

        /// <summary>
        /// Treats the whole message text as a certificate serial number. It replies with the cached
        /// seal image, the base64 certificate and an error string; a serial number not in the cache
        /// gives empty values.
        /// </summary>
        private void GX_SealAndCertBase64(WebSocketSession session, string CertSN)
        {
            string error = "Ok";
            string CertSeal = "";
            if (CertSNAndSealMap.Count > 0 && CertSNAndSealMap.ContainsKey(CertSN))
            {
                CertSeal = CertSNAndSealMap[CertSN];
            }

            string CertBase64 = "";
            if (CertSNAndCertBase64Map.Count > 0 && CertSNAndCertBase64Map.ContainsKey(CertSN))
            {
                CertBase64 = CertSNAndCertBase64Map[CertSN];
            }
            JObject rev2 = new JObject();
            rev2["CertSeal"] = CertSeal;
            rev2["CertBase64"] = CertBase64;
            // The certificate check runs second, so when both values are empty the reply carries
            // the certificate error text. "Ok" is kept only when both values are present.
            if (CertSeal.Length == 0)
            {
                error = "获取UKEY印章图片错误";
            }
            if (CertBase64.Length == 0)
            {
                error = "文件写入失败";
            }
            rev2["error"] = error;
            string strmsg = rev2.ToString();
            session.Send(strmsg);
        }

        /// <summary>
        /// Expects JSON with CertID and DataBase64, and hashes the data through the device cached
        /// for that certificate. It replies {"hash":...,"error":"Ok"} on success, or only
        /// {"error":...} otherwise.
        /// </summary>
        private void GX_HashData(WebSocketSession session, string message)
        {
            string CertSN = "";
            string strpublic = "";
            string error = "";


            JObject error_set = new JObject();
            string strhash = "";
            bool setback = false;

            // JObject.Parse throws on text that is not a JSON object, and nothing in this method
            // catches it.
            JObject jo = JObject.Parse(message);
            if (jo != null)
            {
                if (jo["CertID"] != null)
                {
                    CertSN = jo["CertID"].ToString();
                }

                if (jo["DataBase64"] != null)
                {
                    strpublic = jo["DataBase64"].ToString();
                }

                // Both fields must be non-empty; a missing or empty field gives the certificate
                // error rather than a format error.
                if (CertSN.Length > 0 && strpublic.Length > 0)
                {
                    string strDevDLLname = "";
                    string strDevname = "";
                    string strDevAppname = "";
                    string strDevConname = "";

                    // The serial number must be present in all four device maps, which holds only
                    // after a refresh that included that certificate.
                    if (CertSNAndstrDevDLLnameMap.ContainsKey(CertSN) &&
                        CertSNAndstrDevnameMap.ContainsKey(CertSN) &&
                        CertSNAndstrDevAppnameMap.ContainsKey(CertSN) &&
                        CertSNAndstrDevConnameMap.ContainsKey(CertSN))
                    {
                        strDevDLLname = CertSNAndstrDevDLLnameMap[CertSN];
                        strDevname = CertSNAndstrDevnameMap[CertSN];
                        strDevAppname = CertSNAndstrDevAppnameMap[CertSN];
                        strDevConname = CertSNAndstrDevConnameMap[CertSN];

                        int res = 0;
                        // The output buffer is created with capacity 100, and the native function
                        // writes the hash into it.
                        StringBuilder json = new StringBuilder(100);
                        //签名算法摘要计算
                        //返回值 -1：获取UKEY证书失败，-2：摘要失败
                        res = MainWindow.GX_Hash(strDevDLLname, strDevname, strDevAppname, strDevConname, strpublic, json);
                        // Return codes other than 0, -1 and -2 leave error as an empty string, so
                        // the reply is {"error":""}.
                        if (res == 0)
                        {
                            error = "Ok";
                            setback = true;
                            strhash = json.ToString();
                        }
                        else if (res == -1)
                        {
                            error = "获取UKEY证书错误";
                        }
                        else if (res == -2)
                        {
                            error = "hash失败";
                        }
                    }
                    else
                    {
                        error = "获取UKEY证书错误";
                    }
                }
                else
                {
                    error = "获取UKEY证书错误";
                }
            }
            else
            {
                error = "json参数格式错误";
            }

            if (setback)
            {
                error_set["hash"] = strhash;
                error_set["error"] = error;
            }
            else
            {
                error_set["error"] = error;
            }
            string rep = error_set.ToString();
            // Removing "\r\n" flattens the indented JSON onto one line; the indentation spaces
            // remain.
            rep = rep.Replace("\r\n", "");
            session.Send(rep);
        }

        /// <summary>
        /// Expects JSON with CertID, strpin and SigndataHash, where SigndataHash holds a
        /// digestMessages array. Each hashData is signed with the cached device and the PIN. On
        /// success the reply is {"signMsgs":{"digestMessages":[...]},"error":"Ok"}, where each
        /// entry pairs signUniqueId and fileUniqueId with clientSignData.
        /// </summary>
        private void GX_SignData(WebSocketSession session, string message)
        {
            string CertSN = "";
            string strpin = "";
            string error = "";
            JObject error_set = new JObject();
            JObject signMsgs = new JObject();
            bool setback = false;
            JArray signlist = new JArray();
            JObject jo = JObject.Parse(message);
            if (jo != null)
            {
                if (jo["CertID"] != null)
                {
                    CertSN = jo["CertID"].ToString();
                }

                if (jo["strpin"] != null)
                {
                    strpin = jo["strpin"].ToString();
                }

                // Both the serial number and the PIN must be non-empty; otherwise the reply
                // carries the certificate error.
                if (CertSN.Length > 0 && strpin.Length > 0)
                {
                    string strDevDLLname = "";
                    string strDevname = "";
                    string strDevAppname = "";
                    string strDevConname = "";

                    if (CertSNAndstrDevDLLnameMap.ContainsKey(CertSN) &&
                        CertSNAndstrDevnameMap.ContainsKey(CertSN) &&
                        CertSNAndstrDevAppnameMap.ContainsKey(CertSN) &&
                        CertSNAndstrDevConnameMap.ContainsKey(CertSN))
                    {
                        strDevDLLname = CertSNAndstrDevDLLnameMap[CertSN];
                        strDevname = CertSNAndstrDevnameMap[CertSN];
                        strDevAppname = CertSNAndstrDevAppnameMap[CertSN];
                        strDevConname = CertSNAndstrDevConnameMap[CertSN];
                        int res = 0;

                        // SigndataHash is turned back into text and parsed again, so it may arrive
                        // either as a nested object or as a string holding JSON.
                        JToken SigndataHashToken = JObject.Parse(jo["SigndataHash"].ToString())["digestMessages"];
                        // If digestMessages is not an array, error stays empty and the reply is
                        // {"error":""}.
                        if (SigndataHashToken is JArray)
                        {
                            foreach (JObject item in (JArray)SigndataHashToken)
                            {
                                string strshasign = item["signUniqueId"].ToString();//signUniqueId
                                string struid = item["fileUniqueId"].ToString();//fileUniqueId
                                string shapublic = item["hashData"].ToString();//hashData
                                StringBuilder json = new StringBuilder(100);
                                // Every digest is signed with the same PIN, and each gets a fresh
                                // buffer of capacity 100 for its signature.
                                res = MainWindow.GX_Signbyhash(strDevDLLname, strDevname, strDevAppname, strDevConname, strpin, shapublic, json);
                                if (res == 0)
                                {
                                    error = "Ok";
                                    JObject clientSignData = new JObject();
                                    clientSignData["signUniqueId"] = strshasign;
                                    clientSignData["fileUniqueId"] = struid;
                                    clientSignData["clientSignData"] = json.ToString();
                                    signlist.Add(clientSignData);
                                }
                                else if (res == -1)
                                {
                                    error = "获取UKEY证书错误";
                                    // The first result of -1, -2 or -3 stops the loop and its
                                    // message replaces "Ok"; signatures already collected are then
                                    // not sent.
                                    break;
                                }
                                else if (res == -2)
                                {
                                    error = "PIN码错误";
                                    break;
                                }
                                else if (res == -3)
                                {
                                    error = "签名错误";
                                    break;
                                }
                            }
                            // setback depends only on error after the loop. With an empty
                            // digestMessages array, error stays empty and no signMsgs are sent.
                            if (error == "Ok")
                            {
                                setback = true;
                            }
                        }
                    }
                    else
                    {
                        error = "获取UKEY证书错误";
                    }
                }
                else
                {
                    error = "获取UKEY证书错误";
                }
            }
            else
            {
                error = "错误的数据格式";
            }
            if (setback)
            {
                signMsgs["digestMessages"] = signlist;

                error_set["signMsgs"] = signMsgs;
                error_set["error"] = error;
            }
            else
            {
                error_set["error"] = error;
            }
            string rep = error_set.ToString();
            // Same one-line flattening as in GX_HashData.
            rep = rep.Replace("\r\n", "");
            session.Send(rep);
        }

        /// <summary>
        /// Routes a message by the session's request path. /CertInfo subscribes the session and
        /// sends the list; /SealAndCertBase64, /SignData and /Hash pass the message text to their
        /// handlers. The three picture and auth paths get no reply, and any other path is only
        /// traced.
        /// </summary>
        private void GXappServer_NewMessageReceived(WebSocketSession session, string message)
        {
            System.Diagnostics.Trace.WriteLine("Client " + "Path:" + session.Path + " Send:" + message);
            #region 客户端请求识别处理
            if (session.Path == "/CertInfo")
            {
                //处于监视的列表中 途中添加加移除处理
                if (!certInfoWebSocketList.Contains(session))
                {
                    // The Contains check keeps repeated /CertInfo messages from one session to a
                    // single entry.
                    certInfoWebSocketList.Add(session);//不仅要添加还要监听微端口状态，移除断开的 session
                }
                GX_CertInfo(session);
            }
            else if (session.Path == "/SealAndCertBase64")
            {
                GX_SealAndCertBase64(session, message);
            }
            else if (session.Path == "/SignData")
            {
                GX_SignData(session, message);
            }
            else if (session.Path == "/Hash")
            {
                GX_HashData(session, message);
            }

            else if (session.Path == "/GeneratePic" ||
                    session.Path == "/WritePic" ||
                    session.Path == "/WriteAuth"
                )
            {

            }
            else//非法请求
            {
                System.Diagnostics.Trace.WriteLine("Client " + "Path:" + session.Path + ",未知请求");
            }
            #endregion
        }

        /// <summary>
        /// Collects host, path, session and endpoint details of a new session on the plain server
        /// into a string.
        /// </summary>
        private void appServer_NewSessionConnected(WebSocketSession session)
        {
            var strLog = new StringBuilder();
            strLog.Append("连接成功:\n");
            strLog.Append("Host:" + session.Host + ";");
            strLog.Append("Uri:" + session.UriScheme + ";");
            strLog.Append("Path:" + session.Path + ";");
            strLog.Append("CurrentToken:" + session.CurrentToken + ";");
            strLog.Append("SessionID:" + session.SessionID + ";");
            strLog.Append("Connection" + session.Connection + ";");
            strLog.Append("Origin" + session.Origin + ";");
            strLog.Append("LocalEndPoint" + session.LocalEndPoint + ";");
            strLog.Append("RemoteEndPoint" + session.RemoteEndPoint);
        }

        /// <summary>
        /// Collects the same connection details and writes them to the trace output with a
        /// GXConnected prefix.
        /// </summary>
        private void GXappServer_NewSessionConnected(WebSocketSession session)
        {
            var strLog = new StringBuilder();
            strLog.Append("连接成功:\n");
            strLog.Append("Host:" + session.Host + ";");
            strLog.Append("Uri:" + session.UriScheme + ";");
            strLog.Append("Path:" + session.Path + ";");
            strLog.Append("CurrentToken:" + session.CurrentToken + ";");
            strLog.Append("SessionID:" + session.SessionID + ";");
            strLog.Append("Connection" + session.Connection + ";");
            strLog.Append("Origin" + session.Origin + ";");
            strLog.Append("LocalEndPoint" + session.LocalEndPoint + ";");
            strLog.Append("RemoteEndPoint" + session.RemoteEndPoint);
            System.Diagnostics.Trace.WriteLine("Client " + "GXConnected:" + strLog);
        }
        #endregion
        #region 证书接口 ssl证书端口
        /// <summary>
        /// Same percent-style encoding as WebSocketServer_NewDataReceived; this is the handler that
        /// Setupssl attaches.
        /// </summary>
        private void WebSocketServerssl_NewDataReceived(WebSocketSession session, byte[] value)
        {
            string str = "";
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] > 127)
                {
                    str += "%" + value[i].ToString("x").ToUpper();
                }
                else
                {
                    if (value[i] == 0x25)
                        str += "%25";
                    else
                        str += value[i].ToString();
                }
            }
        }

        /// <summary>
        /// Same as appServer_NewMessageReceived: the text goes to the process-chain interpreter.
        /// </summary>
        private void appServerssl_NewMessageReceived(WebSocketSession session, string message)
        {
            DecodeForProcess(message, session);
        }

        /// <summary>
        /// Collects the same connection details for a session on the ssl server.
        /// </summary>
        private void appServerssl_NewSessionConnected(WebSocketSession session)
        {
            var strLog = new StringBuilder();
            strLog.Append("连接成功:\n");
            strLog.Append("Host:" + session.Host + ";");
            strLog.Append("Uri:" + session.UriScheme + ";");
            strLog.Append("Path:" + session.Path + ";");
            strLog.Append("CurrentToken:" + session.CurrentToken + ";");
            strLog.Append("SessionID:" + session.SessionID + ";");
            strLog.Append("Connection" + session.Connection + ";");
            strLog.Append("Origin" + session.Origin + ";");
            strLog.Append("LocalEndPoint" + session.LocalEndPoint + ";");
            strLog.Append("RemoteEndPoint" + session.RemoteEndPoint);

        }

        /// <summary>
        /// Collects the same connection details for a session on the first USB notification server.
        /// </summary>
        private void appServerUSBIO_NewSessionConnected(WebSocketSession session)
        {
            var strLog = new StringBuilder();
            strLog.Append("连接成功:\n");
            strLog.Append("Host:" + session.Host + ";");
            strLog.Append("Uri:" + session.UriScheme + ";");
            strLog.Append("Path:" + session.Path + ";");
            strLog.Append("CurrentToken:" + session.CurrentToken + ";");
            strLog.Append("SessionID:" + session.SessionID + ";");
            strLog.Append("Connection" + session.Connection + ";");
            strLog.Append("Origin" + session.Origin + ";");
            strLog.Append("LocalEndPoint" + session.LocalEndPoint + ";");
            strLog.Append("RemoteEndPoint" + session.RemoteEndPoint);
        }

        /// <summary>
        /// Collects the same connection details for a session on the second USB notification
        /// server.
        /// </summary>
        private void appServerUSBIOssl_NewSessionConnected(WebSocketSession session)
        {
            var strLog = new StringBuilder();
            strLog.Append("连接成功:\n");
            strLog.Append("Host:" + session.Host + ";");
            strLog.Append("Uri:" + session.UriScheme + ";");
            strLog.Append("Path:" + session.Path + ";");
            strLog.Append("CurrentToken:" + session.CurrentToken + ";");
            strLog.Append("SessionID:" + session.SessionID + ";");
            strLog.Append("Connection" + session.Connection + ";");
            strLog.Append("Origin" + session.Origin + ";");
            strLog.Append("LocalEndPoint" + session.LocalEndPoint + ";");
            strLog.Append("RemoteEndPoint" + session.RemoteEndPoint);
        }
        #endregion
        #region WebSocket处理方法
        /// <summary>
        /// Interprets a request built from brace-delimited parts. ProcessNum gives the step count,
        /// ProcessEntity-i describes step i, and ProcessCallBackName is echoed back. Starting at
        /// step 1, each step is built by EumFunction.Factory and run, and its TrueNext or FalseNext
        /// value picks the next step. The chain ends at a value of zero or less, a value above the
        /// count, or a missing key; the reply holds the last step's result plus
        /// ProcessCallBackName[name].
        /// </summary>
        private void DecodeForProcess(string strMsg, WebSocketSession session)
        {
            string outstr = "";
            string strParam = "";
            strParam = GetParamstr("ProcessNum", strMsg);
            if (strParam.Length == 0)
            {
                outstr = "FunctionRes[-1]";
            }
            long process_count = 0;
            long.TryParse(strParam, out process_count);
            // A missing or non-numeric count parses as 0. With a count below 1, index 1 is already
            // above it, so no step runs and the reply is "FunctionRes[-1]" plus the callback name.
            if (process_count <= 0)
            {
                outstr = "FunctionRes[-1]";
            }
            int index = 1;
            while (index > 0 && index <= process_count)
            {
                string keyword = "ProcessEntity-" + index;
                strParam = GetParamEntityStr(keyword, strMsg);
                EumFunction insf = EumFunction.Factory(strParam);
                if (insf != null)
                {
                    string dllres = "";
                    insf.Function(ref dllres);//执行唯一功能模式
                    // outstr is overwritten rather than appended, so results of earlier steps are
                    // dropped.
                    outstr = "FunctionType[" + insf.GetFunctionType() + "]";
                    outstr += "FunctionRes[";
                    outstr += dllres;
                    outstr += "]";
                    string key = "";
                    if (insf.FunctionIsSucess())
                    {
                        key = "TrueNext";
                    }
                    else
                    {
                        key = "FalseNext";
                    }
                    // Example: with a count of 2, if step 1 succeeds and its TrueNext value is 2,
                    // index becomes 2 and step 2 runs. If step 2 has no matching key, the loop
                    // ends with step 2's result.
                    string nextNum = EumFunction.GetParamstrByKey(key, strParam, "");
                    if (nextNum.Length > 0)
                    {
                        // int.Parse throws on a value that is not a whole number, and nothing in
                        // this method catches it.
                        index = int.Parse(nextNum);
                        if (index <= 0)
                        {
                            break;
                        }
                        if (index <= process_count)
                        {
                            continue;
                        }
                    }
                    // Reached when the next-step key is missing or the index is above
                    // process_count.
                    break;
                }
                // Reached only when Factory returns null for the current step; the text records
                // the index of the step that failed.
                outstr = "FunctionRes[-1]" + "FunctionNotSucessAt[" + index;
                break;
            }
            // The callback name is appended in every case, including the early -1 results.
            strParam = GetParamstr("ProcessCallBackName", strMsg);
            outstr += "ProcessCallBackName[";
            outstr += strParam;
            outstr += "]";
            session.Send(outstr);
        }

        /// <summary>
        /// 获取指定始末字符间的字符串
        /// </summary>
        /// <param name="strKey"></param>
        /// <param name="strSoure"></param>
        /// <returns></returns>
        private string GetParamstr(string strKey, string strSoure)
        {
            string strRes = "";
            if (strKey.Length == 0)
            {
                return strRes;
            }
            if (strSoure.Length == 0)
            {
                return strRes;
            }
            // Finds the first occurrence of strKey directly followed by '{' and returns the text
            // up to the next '}'. An occurrence followed by another character, such as a longer
            // key, is skipped, and the search resumes after it. A missing key, '{' or '}' gives an
            // empty string, and nested braces end the value at the first '}'.
            int startpos = 0;
            do
            {
                startpos = strSoure.IndexOf(strKey, startpos);
                if (startpos == -1)
                {
                    break;
                }
                startpos += strKey.Length;
            }
            while (startpos < strSoure.Length && strSoure[startpos] != '{' && startpos != -1);
            if (startpos != -1)
            {
                int endpos = strSoure.IndexOf('}', startpos);
                if (endpos == -1)
                {
                    return strRes;
                }
                // startpos points at '{', so the value starts one past it with length endpos -
                // startpos - 1. For "ProcessNum{3}", '{' is at 10 and '}' at 12, giving
                // Substring(11, 1) = "3".
                strRes = strSoure.Substring(startpos + 1, endpos - startpos - 1);
            }
            return strRes;
        }

        /// <summary>
        /// Finds strKey followed by '{' as GetParamstr does, so "ProcessEntity-1" skips
        /// "ProcessEntity-10{". The value ends at the last "ProcessCallBackName{" rather than at
        /// the next '}', so nested braces survive.
        /// </summary>
        private string GetParamEntityStr(string strKey, string strSoure)
        {
            string strRes = "";
            if (strKey.Length == 0)
            {
                return strRes;
            }
            if (strSoure.Length == 0)
            {
                return strRes;
            }
            int startpos = 0;
            do
            {
                startpos = strSoure.IndexOf(strKey, startpos);
                if (startpos == -1)
                {
                    break;
                }
                startpos += strKey.Length;
            }
            while (strSoure[startpos] != '{' && startpos != -1);
            if (startpos != -1)
            {
                // A request without the callback marker yields an empty entity string, which is
                // then passed to Factory.
                int endpos = strSoure.LastIndexOf("ProcessCallBackName{");
                if (endpos == -1)
                {
                    return strRes;
                }
                // The length endpos - startpos - 2 drops the '{' and the one character before the
                // callback marker, which the format expects to be the closing brace. For
                // "ProcessEntity-1{A{x}}ProcessCallBackName{cb}", '{' is at 15 and the marker at
                // 21, giving Substring(16, 4) = "A{x}". When another entity follows step 1, step
                // 1's text also contains that entity.
                strRes = strSoure.Substring(startpos + 1, endpos - startpos - 2);
            }
            return strRes;
        }
        #endregion

    }
}
