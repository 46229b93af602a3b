/*
 * Runs a local WebSocket bridge between browser clients, a hosted signing control and a native
 * certificate library. Start hosts the control and opens three loopback servers. Port 9651 runs
 * text step chains through EumFunction handlers, 9661 only pushes device-change codes, and 2012
 * routes JSON requests by session path to certificate, seal, hash, sign and PIN handlers.
 * Certificate data from the native library is cached in seven static dictionaries keyed by
 * upper-case serial number, and is refreshed at startup, on device events and after seal writes.
 * One static mutex guards those dictionaries and the list of sessions subscribed to certificate
 * pushes.
 */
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
using System.Windows;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Drawing.Imaging;
using SuperWebSocket.Protocol;
using AxSelreRa;

namespace WebSockert
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        System.Windows.Forms.NotifyIcon MyNotifyIcon;
        /// <summary>
        /// The static initializer makes one control, but Start replaces it with a new instance that
        /// it hosts in the window. The Function_ handlers read this field at call time, so they
        /// reach whichever instance it holds then.
        /// </summary>
        public static AxBritetorCtrl axHncaCtrl = new AxBritetorCtrl();

        //device interface event info. http://msdn.microsoft.com/library/en-us/devio/base/dbt_devicearrival.asp
        //declare consts
        public const Int32 WM_DEVICECHANGE = 0x0219;        // device change event
        public const int DBT_DEVICEARRIVAL = 0x8000;        // add
        public const int DBT_DEVICEREMOVECOMPLETE = 0x8004; // remove
        public const int DBT_DEVTYP_DEVICEINTERFACE = 5;    // device interface type
        public const int DEVICE_NOTIFY_WINDOW_HANDLE = 0x00;    // 窗口句柄
        /// <summary>
        /// Sequential layout puts the uint size field first and the uint device type right after
        /// it, so the device type sits at byte offset 4. WndProc reads it there before marshaling
        /// the whole struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class DEV_BROADCAST_DEVICEINTERFACE
        {          // Structure with information for RegisterDeviceNotification.
            public uint dbcc_size;
            public uint dbcc_devicetype;
            public uint dbcc_reserved;
            public Guid dbcc_classguid;
            /// <summary>
            /// The name is marshaled as a fixed 128-element array; WndProc strips its null padding
            /// before searching it.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 128)]
            public char[] dbcc_name;
        }

        /// <summary>
        /// Called once from MainWindow_SourceInitialized with DEVICE_NOTIFY_WINDOW_HANDLE, so
        /// notifications arrive as WM_DEVICECHANGE messages handled in WndProc.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr RegisterDeviceNotification(IntPtr hRecipient, IntPtr NotificationFilter, uint Flags);

        public string PubCert
        {
            get;
            private set;
        }

        #region 获取印章图片和证书
        /// <summary>
        /// All seven dictionaries are keyed by the upper-cased certificate serial and are filled
        /// together for each certificate. They use the default case-sensitive comparer, so a lookup
        /// only hits when the caller passes the serial in upper case.
        /// </summary>
        public static Dictionary<string, string> CertSNAndSealMap = new Dictionary<string, string>();
        public static Dictionary<string, string> CertSNAndCertBase64Map = new Dictionary<string, string>();
        public static Dictionary<string, string> CertSNAndCertDNMap = new Dictionary<string, string>();

        /// <summary>
        /// These four hold the device library, device, application and container names that each
        /// GX_ native call takes, in that argument order.
        /// </summary>
        public static Dictionary<string, string> CertSNAndstrDevDLLnameMap = new Dictionary<string, string>();
        public static Dictionary<string, string> CertSNAndstrDevnameMap = new Dictionary<string, string>();
        public static Dictionary<string, string> CertSNAndstrDevAppnameMap = new Dictionary<string, string>();
        public static Dictionary<string, string> CertSNAndstrDevConnameMap = new Dictionary<string, string>();

        /// <summary>
        /// GXGetCertAndSeallist calls this first with a null buffer and treats a positive return as
        /// the capacity for a second call that fills the builder.
        /// </summary>
        [DllImport("HNCA_LIB_client.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetCertAndSeallist([Out] StringBuilder result);
        /// <summary>
        /// Rebuilds the certificate cache under the shared mutex and returns the native JSON text,
        /// or an empty string when the library reports nothing. Each CertAndSeallist entry needs
        /// all eight string fields, and its seal image is turned into a transparent PNG before
        /// caching.
        /// </summary>
        public static string GXGetCertAndSeallist()
        {
            string strResult = "";
            Console.WriteLine("正在等待 the mutex");
            // A Mutex is re-entrant for its owning thread, so GX_CertInfo can call this while
            // already holding it. Each wait and its release must still happen on the same thread.
            mutex.WaitOne();
            Console.WriteLine("申请到 the mutex");
            try
            {
                // Clearing first means a failed or empty native call leaves the cache empty rather
                // than holding entries from an earlier refresh.
                CertSNAndSealMap.Clear();
                CertSNAndCertBase64Map.Clear();
                CertSNAndCertDNMap.Clear();

                CertSNAndstrDevDLLnameMap.Clear();
                CertSNAndstrDevnameMap.Clear();
                CertSNAndstrDevAppnameMap.Clear();
                CertSNAndstrDevConnameMap.Clear();

                int ret = GetCertAndSeallist(null);
                // A return of zero or less skips the second call, and the method returns an empty
                // string with the cache left empty.
                if (ret > 0)
                {
                    // Example: a first return of 2048 makes a builder with capacity 2048 for the
                    // second call to fill.
                    System.Text.StringBuilder JsonSBuilder = new System.Text.StringBuilder(ret);
                    ret = GetCertAndSeallist(JsonSBuilder);
                    // strResult is set before parsing, so the return value is the native text even
                    // if the parsing below throws.
                    strResult = JsonSBuilder.ToString();
                    if (strResult != null && strResult.Length > 0)
                    {
                        JObject obj = JObject.Parse(strResult);
                        JToken jtSealImglist = obj["CertAndSeallist"];
                        // If CertAndSeallist is missing or is not an array, no certificates are
                        // cached, but the text is still returned.
                        if (jtSealImglist is JArray)
                        {
                            JArray jaSealImglist = (JArray)jtSealImglist;
                            // A missing field gives a null token, and ToString on it then throws.
                            // A repeated serial makes Dictionary.Add throw. In both cases the
                            // catch ends the loop, and only the certificates handled earlier stay
                            // cached.
                            foreach (JObject jobSealImg in jaSealImglist)
                            {
                                string strSealimage = (jobSealImg["strSealimage"]).ToString();
                                // The seal is converted once per refresh, so GX_SealAndCertBase64
                                // serves PNG data. An image that cannot be decoded becomes an
                                // empty string instead of an error.
                                strSealimage = BMPtoPNG(strSealimage);
                                string strCertDN = (jobSealImg["strCertDN"]).ToString();
                                string strCertSN = (jobSealImg["strCertSN"]).ToString();
                                strCertSN = strCertSN.ToUpper();
                                string strCertBase64 = (jobSealImg["strCertBase64"]).ToString();

                                string strDevDLLname = (jobSealImg["strDevDLLname"]).ToString();
                                string strDevname = (jobSealImg["strDevname"]).ToString();
                                string strDevAppname = (jobSealImg["strDevAppname"]).ToString();
                                string strDevConname = (jobSealImg["strDevConname"]).ToString();

                                strCertSN = strCertSN.ToUpper();
                                CertSNAndCertDNMap.Add(strCertSN, strCertDN);
                                CertSNAndCertBase64Map.Add(strCertSN, strCertBase64);
                                CertSNAndSealMap.Add(strCertSN, strSealimage);

                                CertSNAndstrDevDLLnameMap.Add(strCertSN, strDevDLLname);
                                CertSNAndstrDevnameMap.Add(strCertSN, strDevname);
                                CertSNAndstrDevAppnameMap.Add(strCertSN, strDevAppname);
                                CertSNAndstrDevConnameMap.Add(strCertSN, strDevConname);
                            }

                        }
                        Trace.WriteLine(strResult);
                    }
                }
            }
            catch (Exception ex)
            {
                // The message box appears while the mutex is still held, so every other cache user
                // waits until the box is dismissed.
                MessageBox.Show("异常" + ex.Message);
            }
            Console.WriteLine("释放 the nmutex");
            // The release comes after the try/catch, so the mutex is freed whether the parse
            // succeeded or was caught.
            mutex.ReleaseMutex();
            return strResult;
        }
        #endregion

        #region SealPic
        /// <summary>
        /// Width and height of the last image Picto24BitBMP produced. GX_WriteSeal passes them to
        /// GX_WritePic right after the conversion, then resets them to zero.
        /// </summary>
        public static int m_BMPWidth = 0;
        public static int m_BMPHeight = 0;
        [DllImport("HNCA_LIB_client.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GX_WritePic(string strDevDLLname, string devname, string AppName,
            string ConName, string strPicBase64, Int32 PicWidth, Int32 PicHeight);
        /// <summary>
        /// Returns base64 PNG data with white pixels made transparent, or an empty string if the
        /// input is not valid base64 or not an image. For example, an empty input decodes to zero
        /// bytes, Image.FromStream throws, and the result is empty.
        /// </summary>
        public static string BMPtoPNG(string BMPbase64)
        {
            string strResult = "";
            try
            {
                byte[] bmpBytes = Convert.FromBase64String(BMPbase64);
                if (bmpBytes != null)
                {
                    Stream initSeaStram = new MemoryStream(bmpBytes);
                    Stream outSeaStram = new MemoryStream();
                    Image colorBmp = Image.FromStream(initSeaStram);
                    colorBmp.Save(outSeaStram, System.Drawing.Imaging.ImageFormat.Png);

                    // MakeTransparent runs on a Bitmap rebuilt from the PNG copy. Only exact
                    // Color.White pixels become transparent, so near-white edge pixels stay
                    // opaque.
                    Bitmap bmpSealTrans = new Bitmap(outSeaStram);
                    bmpSealTrans.MakeTransparent(Color.White);
                    Stream outTransSeaStram = new MemoryStream();
                    bmpSealTrans.Save(outTransSeaStram, System.Drawing.Imaging.ImageFormat.Png);
                    bmpSealTrans.Dispose();
                    colorBmp.Dispose();
                    // The stream is rewound before reading because saving leaves its position at
                    // the end. The whole length is then copied out and base64-encoded.
                    byte[] outTransSeaStramBytes = new byte[outTransSeaStram.Length];
                    outTransSeaStram.Seek(0, SeekOrigin.Begin);
                    outTransSeaStram.Read(outTransSeaStramBytes, 0, outTransSeaStramBytes.Length);
                    outTransSeaStram.Seek(0, SeekOrigin.Begin);
                    strResult = Convert.ToBase64String(outTransSeaStramBytes);
                }
            }
            catch (Exception ex)
            {

            }
            return strResult;
        }
        /// <summary>
        /// Redraws any image onto a white 24-bit RGB canvas of the same size and resolution and
        /// returns it as base64 BMP data, so transparent areas end up white. On any failure it
        /// returns an empty string with both size fields at zero, because they are reset before
        /// decoding.
        /// </summary>
        public static string Picto24BitBMP(string BMPbase64)
        {
            string strResult = "";
            try
            {
                m_BMPWidth = 0;
                m_BMPHeight = 0;
                byte[] BMPpicBytes = Convert.FromBase64String(BMPbase64);
                if (BMPpicBytes != null)
                {
                    Stream initSeaStram = new MemoryStream(BMPpicBytes);
                    Stream outSeaStram = new MemoryStream();
                    using (Image oldimg = Image.FromStream(initSeaStram))
                    {
                        using (Bitmap newimg = new Bitmap(oldimg.Width, oldimg.Height, PixelFormat.Format24bppRgb))
                        {
                            newimg.SetResolution(oldimg.HorizontalResolution, oldimg.VerticalResolution);
                            using (Graphics g = Graphics.FromImage(newimg))
                            {
                                g.Clear(System.Drawing.Color.White);
                                g.DrawImage(oldimg, new Rectangle(0, 0, oldimg.Width, oldimg.Height));
                                newimg.Save(outSeaStram, System.Drawing.Imaging.ImageFormat.Bmp);
                                // The size is recorded only after a successful save. For example,
                                // a 200 by 150 PNG leaves m_BMPWidth at 200 and m_BMPHeight at
                                // 150.
                                m_BMPWidth = newimg.Width;
                                m_BMPHeight = newimg.Height;

                                byte[] BMPpicOutBytes = new byte[outSeaStram.Length];
                                outSeaStram.Seek(0, SeekOrigin.Begin);
                                outSeaStram.Read(BMPpicOutBytes, 0, BMPpicOutBytes.Length);
                                outSeaStram.Seek(0, SeekOrigin.Begin);
                                strResult = Convert.ToBase64String(BMPpicOutBytes);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return strResult;
        }
        #endregion

        #region Refresh
        protected WebSocketServer WebSocketServer
        {
            get;
            private set;
        }
        protected WebSocketServer WebSocketServerssl
        {
            get;
            private set;
        }

        protected WebSocketServer WebSocketServerusbIO
        {
            get;
            private set;
        }
        protected WebSocketServer WebSocketServerusbIOssl
        {
            get;
            private set;
        }

        protected WebSocketServer WebSocketServerGX
        {
            get;
            private set;
        }

        /// <summary>
        /// Wires raw-data handling, applies the caller's settings and stores the server in
        /// WebSocketServer. A false Setup result only shows a message box: the server is still
        /// stored, and Start goes on to start it. An exception is swallowed and leaves the property
        /// unset.
        /// </summary>
        protected void Setup(WebSocketServer websocketServer, Action<ServerConfig> configurator)
        {

            try
            {
                // 建立websocket
                var rootConfig = new RootConfig
                {
                    DisablePerformanceDataCollector = true
                };
                // Raw binary frames go to this handler, while Start wires text messages separately
                // through NewMessageReceived.
                websocketServer.NewDataReceived += new SessionHandler<WebSocketSession, System.Byte[]>(WebSocketServer_NewDataReceived);
                var serverConfig = new ServerConfig();
                // The configurator lambdas in Start set the port, the loopback address and the
                // limits, and the RootConfig adds only the disabled performance collector.
                configurator(serverConfig);
                if (!websocketServer.Setup(rootConfig, serverConfig, null, null, new SuperSocket.SocketBase.Logging.ConsoleLogFactory(), null, null))
                {
                    System.Windows.Forms.MessageBox.Show("9651服务启动失败");
                }
                WebSocketServer = websocketServer;
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Follows the same steps as Setup, but stores the server in WebSocketServerGX and shows
        /// its own failure text.
        /// </summary>
        protected void SetupGX(WebSocketServer websocketServer, Action<ServerConfig> configurator)
        {

            try
            {
                // 建立websocket
                var rootConfig = new RootConfig
                {
                    DisablePerformanceDataCollector = true
                };
                websocketServer.NewDataReceived += new SessionHandler<WebSocketSession, System.Byte[]>(WebSocketServer_NewDataReceived);
                var serverConfig = new ServerConfig();
                configurator(serverConfig);
                if (!websocketServer.Setup(rootConfig, serverConfig, null, null, new SuperSocket.SocketBase.Logging.ConsoleLogFactory(), null, null))
                {
                    System.Windows.Forms.MessageBox.Show("躬行服务启动失败");
                }
                WebSocketServerGX = websocketServer;
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Follows the same steps, but hooks no raw-data handler. Start registers no message
        /// handler either, so this server only carries codes pushed out by SendUSBIO.
        /// </summary>
        protected void SetupUSBIO(WebSocketServer websocketServer, Action<ServerConfig> configurator)
        {

            try
            {
                // 建立websocket
                var rootConfig = new RootConfig
                {
                    DisablePerformanceDataCollector = true
                };
                var serverConfig = new ServerConfig();
                configurator(serverConfig);
                if (!websocketServer.Setup(rootConfig, serverConfig, null, null, new SuperSocket.SocketBase.Logging.ConsoleLogFactory(), null, null))
                {
                    System.Windows.Forms.MessageBox.Show("9661服务启动失败");
                }
                WebSocketServerusbIO = websocketServer;
            }
            catch (System.Exception ex)
            {
            }
        }
        /// <summary>
        /// Stores into WebSocketServerssl and hooks the ssl raw-data handler. Start does not call
        /// this, and Stop tolerates the property being null.
        /// </summary>
        protected void Setupssl(WebSocketServer websocketServer, Action<ServerConfig> configurator)
        {
            try
            {
                // 建立websocket
                var rootConfig = new RootConfig
                {
                    DisablePerformanceDataCollector = true
                };

                websocketServer.NewDataReceived += new SessionHandler<WebSocketSession, System.Byte[]>(WebSocketServerssl_NewDataReceived);
                // 创建连接对象配置
                var serverConfig = new ServerConfig();

                configurator(serverConfig);
                if (!websocketServer.Setup(rootConfig, serverConfig, null, null, new SuperSocket.SocketBase.Logging.ConsoleLogFactory(), null, null))
                {
                    System.Windows.Forms.MessageBox.Show("9681服务启动失败");
                }
                WebSocketServerssl = websocketServer;
            }
            catch (System.Exception ex)
            {

            }
        }

        /// <summary>
        /// Stores into WebSocketServerusbIOssl without any data handler. Like Setupssl, Start does
        /// not call it.
        /// </summary>
        protected void SetupUSBIOssl(WebSocketServer websocketServer, Action<ServerConfig> configurator)
        {

            try
            {
                // 建立websocket
                var rootConfig = new RootConfig
                {
                    DisablePerformanceDataCollector = true
                };

                // 创建连接对象配置
                var serverConfig = new ServerConfig();
                configurator(serverConfig);
                if (!websocketServer.Setup(rootConfig, serverConfig, null, null, new SuperSocket.SocketBase.Logging.ConsoleLogFactory(), null, null))
                {
                    System.Windows.Forms.MessageBox.Show("9691服务启动失败");
                }
                WebSocketServerusbIOssl = websocketServer;
            }
            catch (System.Exception ex)
            {

            }
        }

        #endregion

        #region Listening for USBKey IO
        /// <summary>
        /// Each of these waits is called in an endless loop on its own background thread, and the
        /// loops act only on returns of 1 or 2.
        /// </summary>
        [DllImport("HNCA_LIB_client.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int WaitForHTDevEvent();

        [DllImport("HNCA_LIB_client.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int WaitForLMDevEvent();

        [DllImport("HNCA_LIB_client.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int WaitForFTDevEvent();

        private Thread USBkeyIOthread = null;

        private Thread threadHT = null;
        private Thread threadLM = null;
        private Thread threadFT = null;

        /// <summary>
        /// Loops for the life of the process. A return of 1 or 2 first rebuilds the cache and then
        /// broadcasts that code, so pushes and later queries see fresh data. Any other return only
        /// sleeps 500 ms before waiting again.
        /// </summary>
        private void ListeningHT()
        {
            int res = 0;
            while (true)
            {
                res = WaitForHTDevEvent();
                // Both branches do the same work. The code itself is what SendUSBIO forwards, the
                // same 1 and 2 that WndProc uses for arrival and removal.
                if (res == 1)
                {
                    GXGetCertAndSeallist();
                    SendUSBIO(res);
                }
                else if (res == 2)
                {
                    GXGetCertAndSeallist();
                    SendUSBIO(res);
                }
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Same loop as ListeningHT, driven by WaitForLMDevEvent.
        /// </summary>
        private void ListeningLM()
        {
            int res = 0;
            while (true)
            {
                res = WaitForLMDevEvent();
                if (res == 1)
                {
                    GXGetCertAndSeallist();
                    SendUSBIO(res);
                }
                else if (res == 2)
                {
                    GXGetCertAndSeallist();
                    SendUSBIO(res);
                }
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Same loop as ListeningHT, driven by WaitForFTDevEvent.
        /// </summary>
        private void ListeningFT()
        {
            int res = 0;
            while (true)
            {
                res = WaitForFTDevEvent();
                if (res == 1)
                {
                    GXGetCertAndSeallist();
                    SendUSBIO(res);
                }
                else if (res == 2)
                {
                    GXGetCertAndSeallist();
                    SendUSBIO(res);
                }
                Thread.Sleep(500);
            }
        }
        #endregion
        #region  Hash
        /// <summary>
        /// GX_HashData supplies the four device names looked up by serial and a result builder
        /// created with capacity 100.
        /// </summary>
        [DllImport("HNCA_LIB_client.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GX_Hash(string strDevDLLname, string devname, string AppName,
            string ConName, string srcBase64, [Out] StringBuilder result);
        #endregion
        #region PDF签名
        [DllImport("HNCA_LIB_client.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GX_Signbyhash(string strDevDLLname, string devname, string AppName,
            string ConName, string csrPin, string hashBase64, [Out] StringBuilder result);
        #endregion

        #region 验证密码
        [DllImport("HNCA_LIB_client.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GX_VerifyPin(string strDevDLLname, string devname, string AppName,
            string ConName, string csrPin);
        #endregion

        #region 修改密码
        [DllImport("HNCA_LIB_client.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GX_ChangePin(string strDevDLLname, string devname, string AppName,
            string ConName, string oldPin, string newPin);
        #endregion

        /// <summary>
        /// SourceInitialized runs once the window handle exists, which the device registration
        /// needs. Loaded starts the control and the servers, and Closed stops the servers.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            Loaded +=MainWindow_Loaded;
            Closed += MainWindow_Closed;
            SourceInitialized += MainWindow_SourceInitialized;
        }

        // 窗口句柄建立后挂接WndProc，并注册USB设备接口（GUID_DEVINTERFACE_USB_DEVICE）的插拔通知
        private void MainWindow_SourceInitialized(object sender, EventArgs e)
        {
            System.Windows.Interop.HwndSource source = System.Windows.Interop.HwndSource.FromHwnd(new System.Windows.Interop.WindowInteropHelper(this).Handle);
            // The hook lets WndProc see the WM_DEVICECHANGE messages sent to this window's handle.
            source.AddHook(WndProc);
            DEV_BROADCAST_DEVICEINTERFACE filter = new DEV_BROADCAST_DEVICEINTERFACE();
            // dbcc_size must be the marshaled size of the whole struct, including the 128-element
            // name array.
            filter.dbcc_size = (uint)Marshal.SizeOf(filter);
            filter.dbcc_devicetype = DBT_DEVTYP_DEVICEINTERFACE;
            filter.dbcc_classguid = new Guid("A5DCBF10-6530-11D2-901F-00C04FB951ED");
            // The filter is copied into unmanaged memory because RegisterDeviceNotification takes
            // a pointer to it.
            IntPtr buffer = Marshal.AllocHGlobal((int)filter.dbcc_size);
            Marshal.StructureToPtr(filter, buffer, false);
            RegisterDeviceNotification(source.Handle, buffer, DEVICE_NOTIFY_WINDOW_HANDLE);
        }

        /// <summary>
        /// The control is created and hosted before any server starts, since step chains on 9651
        /// call into MainWindow.axHncaCtrl. An exception stops the remaining setup and is only
        /// logged, through the 9651 server's logger when that server was stored.
        /// </summary>
        public void Start()
        {
            try
            {
                axHncaCtrl = new AxBritetorCtrl();
                windowsformhost.Child = axHncaCtrl;

                Setup(new WebSocketServer(), c =>
                {
                    // Port 9651 on loopback only, with at most 100 connections and a maximum
                    // request length of 100000. Its text messages go to DecodeForProcess.
                    c.Port = 9651;
                    c.Ip = "127.0.0.1";
                    c.MaxConnectionNumber = 100;
                    c.MaxRequestLength = 100000;
                    c.Name = "SuperWebSocket Server";
                    c.ReceiveBufferSize = 4096;
                    c.SendBufferSize = 4096;
                });
                WebSocketServer.NewSessionConnected += new SessionHandler<WebSocketSession>(appServer_NewSessionConnected);
                WebSocketServer.NewMessageReceived += new SessionHandler<WebSocketSession, string>(appServer_NewMessageReceived);
                WebSocketServer.Start();

                //信号卡监听
                threadHT = new Thread(ListeningHT);
                // Background threads do not keep the process alive once the window has closed.
                threadHT.IsBackground = true;
                threadHT.Start();
                threadLM = new Thread(ListeningLM);
                threadLM.IsBackground = true;
                threadLM.Start();
                threadFT = new Thread(ListeningFT);
                threadFT.IsBackground = true;
                threadFT.Start();

                // Clients of 9661 only receive the "1" or "2" codes pushed by SendUSBIO; nothing
                // reads messages they send.
                SetupUSBIO(new WebSocketServer(), c =>
                 {
                     c.Port = 9661;
                     c.Ip = "127.0.0.1";
                     c.MaxConnectionNumber = 100;
                     c.MaxRequestLength = 100000;
                     c.Name = "SuperWebSocket Server";
                     c.ReceiveBufferSize = 4096;
                     c.SendBufferSize = 4096;
                 });
                WebSocketServerusbIO.NewSessionConnected += new SessionHandler<WebSocketSession>(appServerUSBIO_NewSessionConnected);
                WebSocketServerusbIO.Start();

                //websocket Refresh
                SetupGX(new WebSocketServer(), c =>
                {
                    // Port 2012 carries the JSON API, routed by session path in
                    // GXappServer_NewMessageReceived.
                    c.Port = 2012;
                    c.Ip = "127.0.0.1";
                    c.MaxConnectionNumber = 100;
                    c.MaxRequestLength = 100000;
                    c.Name = "SuperWebSocket Server";
                    c.ReceiveBufferSize = 4096;
                    c.SendBufferSize = 4096;
                });
                WebSocketServerGX.NewSessionConnected += new SessionHandler<WebSocketSession>(GXappServer_NewSessionConnected);
                WebSocketServerGX.NewMessageReceived += new SessionHandler<WebSocketSession, string>(GXappServer_NewMessageReceived);
                WebSocketServerGX.Start();

                // Fills the certificate cache once at startup. GX_CertInfo also refills it
                // whenever it finds the cache empty.
                GXGetCertAndSeallist();

            }
            catch (Exception ex)
            {
                WebSocketServer?.Logger.Error(ex.Message);
            }
        }


        public void Stop()
        {
            // Null-conditional calls skip any server whose setup never stored it, such as the two
            // ssl servers.
            WebSocketServer?.Stop();
            WebSocketServerssl?.Stop();
            WebSocketServerusbIO?.Stop();
            WebSocketServerusbIOssl?.Stop();
            WebSocketServerGX?.Stop();

        }

        private void MainWindow_Closed(object sender, EventArgs e)
        {
            this.Stop();
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            this.Start();
        }
 
        private void WebSocketServer_NewDataReceived(WebSocketSession session, byte[] value)
        {
            string str = "";
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] > 0x7F)
                {
                    str = str + "%" + value[i].ToString("x").ToUpper();
                }
                else if (value[i] == 0x25)
                {
                    str = str + "%25";
                }
                else
                {
                    str = str + value[i].ToString();
                }
            }
        }
        private void appServer_NewMessageReceived(WebSocketSession session, string message)
        {
            // Each text message on 9651 is one step-chain request, answered by a single reply to
            // the same session.
            DecodeForProcess(message, session);
        }

        /// <summary>
        /// Sessions that sent a message on /CertInfo. The list is guarded by the shared mutex, and
        /// SendUSBIO removes sessions from it once they disconnect.
        /// </summary>
        public static List<WebSocketSession> certInfoWebSocketList = new List<WebSocketSession>();
        /// <summary>
        /// Called from the listener threads and from the UI thread through WndProc. A zero code
        /// sends nothing. Otherwise the code is sent as text, such as "2", to every 9661 session,
        /// and certificate info is then pushed again to each subscribed 2012 session.
        /// </summary>
        private void SendUSBIO(int res)
        {
            if (res != 0)
            {
                //发送给所有关注
                System.Collections.Generic.IEnumerable<WebSocketSession> listsess = WebSocketServerusbIO.GetAllSessions();
                int alllists = listsess.Count();
                if (alllists > 0)
                {
                    foreach (WebSocketSession tsess in listsess)
                    {
                        tsess.Send(res.ToString());
                    }
                }

                // The mutex is held across the loop, and GX_CertInfo takes it again re-entrantly
                // on this same thread.
                mutex.WaitOne();
                if (certInfoWebSocketList.Count > 0)
                {
                    int i = 0;
                    // The index advances only when a session is kept, because Remove shifts later
                    // items down. Example: with A, a closed B and C, A is served at index 0, B is
                    // removed at index 1, and C, now at index 1, is served next.
                    while (i < certInfoWebSocketList.Count)
                    {
                        WebSocketSession tmpsession = certInfoWebSocketList.ElementAt(i);
                        if (tmpsession.Connected)
                        {
                            GX_CertInfo(tmpsession);
                            i++;
                        }
                        else
                        {
                            Trace.WriteLine("移除断开 session Path:" + tmpsession.Path);
                            certInfoWebSocketList.Remove(tmpsession);
                        }
                    }

                }
                mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Maps arrival to 1 and completed removal to 2 and ignores other WM_DEVICECHANGE codes. It
        /// acts only on device-interface notices whose name contains one of the two vendor/product
        /// strings. It never sets handled and returns zero on every path.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            //process windows message
            if (msg == WM_DEVICECHANGE)
            {
                // wParam carries the event code; for example, 0x8000 becomes res 1.
                long param = (wParam.ToInt32());
                int res = 0;
                if (param == DBT_DEVICEARRIVAL)
                {
                    res = 1;
                }
                else if (param == DBT_DEVICEREMOVECOMPLETE)
                {
                    res = 2;
                }
                else
                {
                    res = 0;
                }

                if (res != 0)
                {
                    //get usb device type
                    int dbcc_devicetype = System.Runtime.InteropServices.Marshal.ReadInt32(lParam, 4);
                    // The Int32 at byte offset 4 of lParam is the header's device type, which
                    // follows the 4-byte size field. Only interface notices are then marshaled
                    // into DEV_BROADCAST_DEVICEINTERFACE.
                    if (dbcc_devicetype == DBT_DEVTYP_DEVICEINTERFACE)
                    {
                        //transform structures that stuffed into the message
                        DEV_BROADCAST_DEVICEINTERFACE usbDevInfo = (DEV_BROADCAST_DEVICEINTERFACE)System.Runtime.InteropServices.Marshal.PtrToStructure(lParam, typeof(DEV_BROADCAST_DEVICEINTERFACE));

                        if (usbDevInfo.dbcc_devicetype == DBT_DEVTYP_DEVICEINTERFACE)
                        {
                            string vidPattern = @"VID_055C&PID_E618";
                            string vidPattern2 = @"VID_5448&PID_0003";
                            string deviceName = new string(usbDevInfo.dbcc_name);
                            // The fixed array is padded with null characters, which are removed
                            // before the substring search.
                            deviceName = deviceName.Replace("\0", "");
                            if (deviceName.IndexOf(vidPattern) != -1 || deviceName.IndexOf(vidPattern2) != -1)
                            {
                                // The cache is rebuilt before the broadcast, so the certificate
                                // info pushed to subscribers reflects the change.
                                GXGetCertAndSeallist();
                                SendUSBIO(res);
                            }
                        }
                    }
                }
            }
            return IntPtr.Zero;
        }

        #region WebSocket

        #region Connected
        private void appServer_NewSessionConnected(WebSocketSession session)
        {
            System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
            sBuilder.Append("连接成功:\n");
            sBuilder.Append("Host:" + session.Host + ";");
            sBuilder.Append("Uri:" + session.UriScheme + ";");
            sBuilder.Append("Path:" + session.Path + ";");
            sBuilder.Append("CurrentToken:" + session.CurrentToken + ";");
            sBuilder.Append("SessionID:" + session.SessionID + ";");
            sBuilder.Append("Connection" + session.Connection + ";");
            sBuilder.Append("Origin" + session.Origin + ";");
            sBuilder.Append("LocalEndPoint" + session.LocalEndPoint + ";");
            sBuilder.Append("RemoteEndPoint" + session.RemoteEndPoint);
        }

        /// <summary>
        /// One static mutex guards all seven certificate dictionaries and certInfoWebSocketList. It
        /// is re-entrant per thread, which GXGetCertAndSeallist, GX_CertInfo and SendUSBIO rely on
        /// when they call each other while holding it. It must be released on the thread that took
        /// it.
        /// </summary>
        public static System.Threading.Mutex mutex = new Mutex();
        /// <summary>
        /// Apart from tracing the connection details, a client that connects on /Refresh has the
        /// cache rebuilt at once and receives the result without sending a message.
        /// </summary>
        private void GXappServer_NewSessionConnected(WebSocketSession session)
        {
            System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
            sBuilder.Append("连接成功:\n");
            sBuilder.Append("Host:" + session.Host + ";");
            sBuilder.Append("Uri:" + session.UriScheme + ";");
            sBuilder.Append("Path:" + session.Path + ";");
            sBuilder.Append("CurrentToken:" + session.CurrentToken + ";");
            sBuilder.Append("SessionID:" + session.SessionID + ";");
            sBuilder.Append("Connection" + session.Connection + ";");
            sBuilder.Append("Origin" + session.Origin + ";");
            sBuilder.Append("LocalEndPoint" + session.LocalEndPoint + ";");
            sBuilder.Append("RemoteEndPoint" + session.RemoteEndPoint);

            Trace.WriteLine("Client GXConnected:" + sBuilder);

            if (session.Path == "/Refresh")
            {
                GX_Refresh(session, "");
            }
        }

        

        private void WebSocketServerssl_NewDataReceived(WebSocketSession session, byte[] value)
        {
            string str = "";
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] > 0x7F)
                {
                    str = str + "%" + value[i].ToString("x").ToUpper();
                }
                else if (value[i] == 0x25)
                {
                    str = str + "%25";
                }
                else
                {
                    str = str + value[i].ToString();
                }
            }
        }
        private void appServerssl_NewMessageReceived(WebSocketSession session, string message)
        {
            DecodeForProcess(message, session);
        }

        private void appServerssl_NewSessionConnected(WebSocketSession session)
        {
            System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
            sBuilder.Append("连接成功:\n");
            sBuilder.Append("Host:" + session.Host + ";");
            sBuilder.Append("Uri:" + session.UriScheme + ";");
            sBuilder.Append("Path:" + session.Path + ";");
            sBuilder.Append("CurrentToken:" + session.CurrentToken + ";");
            sBuilder.Append("SessionID:" + session.SessionID + ";");
            sBuilder.Append("Connection" + session.Connection + ";");
            sBuilder.Append("Origin" + session.Origin + ";");
            sBuilder.Append("LocalEndPoint" + session.LocalEndPoint + ";");
            sBuilder.Append("RemoteEndPoint" + session.RemoteEndPoint);
        }


        private void appServerUSBIO_NewSessionConnected(WebSocketSession session)
        {
            System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
            sBuilder.Append("连接成功:\n");
            sBuilder.Append("Host:" + session.Host + ";");
            sBuilder.Append("Uri:" + session.UriScheme + ";");
            sBuilder.Append("Path:" + session.Path + ";");
            sBuilder.Append("CurrentToken:" + session.CurrentToken + ";");
            sBuilder.Append("SessionID:" + session.SessionID + ";");
            sBuilder.Append("Connection" + session.Connection + ";");
            sBuilder.Append("Origin" + session.Origin + ";");
            sBuilder.Append("LocalEndPoint" + session.LocalEndPoint + ";");
            sBuilder.Append("RemoteEndPoint" + session.RemoteEndPoint);
        }

        private void appServerUSBIOssl_NewSessionConnected(WebSocketSession session)
        {
            System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
            sBuilder.Append("连接成功:\n");
            sBuilder.Append("Host:" + session.Host + ";");
            sBuilder.Append("Uri:" + session.UriScheme + ";");
            sBuilder.Append("Path:" + session.Path + ";");
            sBuilder.Append("CurrentToken:" + session.CurrentToken + ";");
            sBuilder.Append("SessionID:" + session.SessionID + ";");
            sBuilder.Append("Connection" + session.Connection + ";");
            sBuilder.Append("Origin" + session.Origin + ";");
            sBuilder.Append("LocalEndPoint" + session.LocalEndPoint + ";");
            sBuilder.Append("RemoteEndPoint" + session.RemoteEndPoint);
        }

        #endregion

        #region WebSocket Event
        /// <summary>
        /// Runs a chain of control steps described in one text message and sends one reply. Values
        /// are read with GetParamstr in the form Key{value}: ProcessNum gives the step count,
        /// ProcessEntity-k gives step k's text, and ProcessCallBackName is echoed back. Execution
        /// starts at step 1, and each step's TrueNext or FalseNext value picks the step that runs
        /// next.
        /// </summary>
        private void DecodeForProcess(string strMsg, WebSocketSession session)
        {
            string strRes = "";
            //获取数据函数流程个数
            string ProcessNumStr = GetParamstr("ProcessNum", strMsg);
            // A missing or non-positive count leaves the reply as FunctionRes[-1], and the loop
            // never runs. For example, empty text fails TryParse, which leaves ProcessNum at 0,
            // below nKey 1.
            if (ProcessNumStr.Length == 0)
            {
                strRes = "FunctionRes[-1]";
            }
            long ProcessNum = 0;
            long.TryParse(ProcessNumStr, out ProcessNum);
            if (ProcessNum <= 0)
            {
                strRes = "FunctionRes[-1]";
            }

            int nKey = 1;//起始函数流程
            // Jumps may go backwards, so a step can run more than once; only the breaks below end
            // the loop.
            while (nKey <= ProcessNum)
            {
                //获取当前数据函数流程节点
                string ProcessStepStr = "ProcessEntity-" + nKey;
                // Example: with nKey 2 the key is ProcessEntity-2, and GetParamstr's '{' check
                // stops it from matching inside ProcessEntity-20{.
                ProcessNumStr = GetParamstr(ProcessStepStr, strMsg);

                //解析函数节点
                EumFunction MyEumFunction = null;
                MyEumFunction = EumFunction.Factory(ProcessNumStr);
                if (MyEumFunction != null)
                {
                    // The handler writes its result text into this variable by reference.
                    string strMyEumFunctionResKey = "";
                    //执行该函数
                    MyEumFunction.Function(ref strMyEumFunctionResKey);
                    //构造函数返回值
                    strRes = "FunctionType[" + MyEumFunction.GetFunctionType() + "]";
                    // strRes is overwritten on every step, so the reply carries only the last
                    // executed step's type and result.
                    strRes = strRes + "FunctionRes[";
                    strRes = strRes + strMyEumFunctionResKey;
                    strRes = strRes + "]";
                    //判断是否成功跳转
                    string strNextPage = "";
                    //根据成功失败进行下个节点的跳转
                    if (MyEumFunction.FunctionIsSucess())
                        strNextPage = "TrueNext";
                    else
                        strNextPage = "FalseNext";
                    //字符串获取状态进行下级流程跳转
                    string NextKey = EumFunction.GetParamstrByKey(strNextPage, ProcessNumStr);
                    // Example: with ProcessNum{2}, step 1 succeeds with TrueNext 2, and step 2, of
                    // type 15, returns 5 with no FalseNext. The loop stops, and with callback cb
                    // the reply is FunctionType[15]FunctionRes[5]ProcessCallBackName[cb].
                    if (NextKey.Length > 0)
                    {
                        // A non-numeric target makes int.Parse throw out of this method before any
                        // reply is sent. Targets at or below zero or above ProcessNum end the
                        // chain normally.
                        nKey = int.Parse(NextKey);
                        if (nKey <= 0 || nKey > ProcessNum)
                            break;
                    }
                    else
                        break;
                }
                else
                {
                    // Example: if step 3 cannot be built and the callback is cb, the reply becomes
                    // FunctionRes[-1]FunctionNotSucessAt[3ProcessCallBackName[cb].
                    strRes = "FunctionRes[-1]" + "FunctionNotSucessAt[" + nKey;
                    break;
                }
            }

            //回调名字
            ProcessNumStr = GetParamstr("ProcessCallBackName", strMsg);
            // The callback name is appended on every path that reaches this point, including an
            // invalid count.
            strRes = strRes + "ProcessCallBackName[";
            strRes = strRes + ProcessNumStr;
            strRes = strRes + "]";
            //强制发送返回数据
            session.Send(strRes);
        }

        /// <summary>
        /// Returns the text between the first occurrence of strKey that is directly followed by '{'
        /// and the next '}'. It returns an empty string if the key or the source is empty, if no
        /// such occurrence exists or if no closing brace follows. Example: ProcessNum in
        /// ProcessNum{2}ProcessEntity-1{...} gives 2.
        /// </summary>
        private string GetParamstr(string strKey, string strSoure)
        {
            string strResult = "";
            if (strKey.Length == 0 || strSoure.Length == 0)
                return strResult;
            //循环获取字符串中所有同名关键字，按照规则获取
            int TempIndex = 0;
            // An occurrence not followed by '{' is skipped by resuming the search just past it.
            // The loop ends either on a match, with TempIndex at the brace, or with TempIndex at
            // -1.
            do
            {
                TempIndex = strSoure.IndexOf(strKey, TempIndex);
                if (TempIndex == -1)
                {
                    break;
                }
                TempIndex = TempIndex + strKey.Length;
                // The bounds check keeps an occurrence at the very end of the source from indexing
                // past it.
                if (TempIndex < strSoure.Length && strSoure[TempIndex] == '{')
                    break;
                else
                    continue;
            } while (TempIndex != -1);

            if (TempIndex != -1)
            {
                //字符串中有指定关键字的字段
                int SecondIndex = strSoure.IndexOf('}', TempIndex);
                // The value ends at the first '}' after the opening brace, so it cannot contain
                // '}' itself, and nested braces cut it at the inner one.
                if (SecondIndex == -1)
                    return strResult;
                //提取中括号内的字符
                for (int n = TempIndex + 1; n < SecondIndex; n++)
                    strResult += strSoure[n].ToString();
            }

            return strResult;
        }

        #region 钉证书信息
        /// <summary>
        /// Sends {"CertInfolist":[...]}, listing each cached serial as CertID with its DN text
        /// under CertCN and a fixed CertTypeid of "4". An empty cache is refilled first,
        /// re-entering the mutex already held here. The list is built under the mutex and sent
        /// after releasing it.
        /// </summary>
        private void GX_CertInfo(WebSocketSession session)
        {
            Console.WriteLine("正在等待 the mutex");
            mutex.WaitOne();
            Console.WriteLine("申请到 the mutex");
            if (CertSNAndCertDNMap.Count == 0)
            {
                GXGetCertAndSeallist();
            }
            JArray jarrCertinfo = new JArray();
            foreach (string strCertSN in CertSNAndCertDNMap.Keys)
            {
                string strCertCN = CertSNAndCertDNMap[strCertSN];
                JObject jobj = new JObject();
                jobj["CertCN"] = strCertCN;
                jobj["CertID"] = strCertSN;
                jobj["CertTypeid"] = "4";
                jarrCertinfo.Add(jobj);
            }

            Console.WriteLine("释放 the nmutex");
            mutex.ReleaseMutex();
            JObject obj = new JObject();
            obj["CertInfolist"] = jarrCertinfo;
            string strmsg = obj.ToString();
            session.Send(strmsg);
        }

        //返回印章和Base64编码
        private void GX_SealAndCertBase64(WebSocketSession session, string CertSN)
        {
            // The whole message is used as the serial, not parsed as JSON, and is matched
            // case-sensitively against the upper-case keys. If both values are missing, the later
            // check wins and error holds the certificate text. If only the seal is missing, error
            // holds the seal text.
            string strResErr = "Ok";
            string CertSealbase64Pic = "";
            mutex.WaitOne();
            if (CertSNAndSealMap.Count > 0)
            {
                if (CertSNAndSealMap.ContainsKey(CertSN))
                {
                    CertSealbase64Pic = CertSNAndSealMap[CertSN];
                }
            }

            string CertBase64 = "";
            if (CertSNAndCertBase64Map.Count > 0)
            {
                if (CertSNAndCertBase64Map.ContainsKey(CertSN))
                {
                    CertBase64 = CertSNAndCertBase64Map[CertSN];
                }
            }
            mutex.ReleaseMutex();
            //返回编码后印章图片
            JObject jobResSia = new JObject();
            jobResSia["CertSeal"] = CertSealbase64Pic;
            jobResSia["CertBase64"] = CertBase64;
            if (CertSealbase64Pic.Length == 0)
            {
                strResErr = "获取UKEY印章图片错误";
            }
            if (CertBase64.Length == 0)
            {
                strResErr = "文件写入失败";
            }
            jobResSia["error"] = strResErr;
            string strTemp = jobResSia.ToString();
            session.Send(strTemp);
        }
        #endregion

        #region WX_HashData
        /// <summary>
        /// Expects JSON with CertID and DataBase64, and invalid JSON makes JObject.Parse throw out
        /// of the method. The four device names are copied under the mutex, which is released
        /// before the native call, so hashing does not block other cache users.
        /// </summary>
        private void GX_HashData(WebSocketSession session, string message)
        {
            string strCertID = "";
            string strSrcBase64 = "";
            string strResErr = "";
            JObject jobres = new JObject();
            string strHashRes = "";
            
            bool bSucess = false;
            JObject jObject = JObject.Parse(message);
            if (jObject != null)
            {
                if (jObject["CertID"] != null)
                {
                    strCertID = (jObject["CertID"]).ToString();
                }
                if (jObject["DataBase64"] != null)
                {
                    strSrcBase64 = (jObject["DataBase64"]).ToString();
                }

                // If either field is missing or empty, the reply carries the certificate error
                // without touching the cache.
                if (strCertID.Length > 0 && strSrcBase64.Length > 0)
                {
                    //获取插入设备信息
                    string strstrDevDLLname = "";
                    string strstrDevname = "";
                    string strstrDevAppname = "";
                    string strstrDevConname = "";
                    Console.WriteLine("正在等待 the mutex");
                    mutex.WaitOne();
                    Console.WriteLine("申请到 the mutex");
                    if (CertSNAndstrDevDLLnameMap.ContainsKey(strCertID) &&
                        CertSNAndstrDevnameMap.ContainsKey(strCertID) &&
                        CertSNAndstrDevAppnameMap.ContainsKey(strCertID) &&
                        CertSNAndstrDevConnameMap.ContainsKey(strCertID))
                    {
                        strstrDevDLLname = CertSNAndstrDevDLLnameMap[strCertID];
                        strstrDevname = CertSNAndstrDevnameMap[strCertID];
                        strstrDevAppname = CertSNAndstrDevAppnameMap[strCertID];
                        strstrDevConname = CertSNAndstrDevConnameMap[strCertID];

                        Console.WriteLine("释放 the nmutex");
                        mutex.ReleaseMutex();
                        int ret = 0;
                        // P/Invoke sizes the output buffer from the builder's capacity, here 100
                        // characters.
                        StringBuilder sLogbld = new StringBuilder(100);
                        ret = GX_Hash(strstrDevDLLname, strstrDevname, strstrDevAppname, strstrDevConname, strSrcBase64, sLogbld);
                        // Codes other than 0, -1 and -2 leave the error empty, so the reply is an
                        // error field holding an empty string.
                        if (ret == 0)
                        {
                            strResErr = "Ok";
                            bSucess = true;
                            strHashRes = sLogbld.ToString();
                        }
                        else if (ret == -1)
                        {
                            strResErr = "获取UKEY证书错误";
                        }
                        else if (ret == -2)
                        {
                            strResErr = "hash失败";
                        }
                    }
                    else
                    {
                        Console.WriteLine("释放 the nmutex");
                        mutex.ReleaseMutex();
                        strResErr = "获取UKEY证书错误";
                    }
                }
                else
                {
                    strResErr = "获取UKEY证书错误";
                }
            }
            else
            {
                strResErr = "json参数格式错误";
            }
            if (bSucess)
            {
                jobres["hash"] = strHashRes;
                jobres["error"] = strResErr;
            }
            else
            {
                jobres["error"] = strResErr;
            }
            string strresData = jobres.ToString();
            // On Windows the indented JObject text uses CRLF line breaks. Removing them makes the
            // reply one line, but the indentation spaces remain.
            strresData = strresData.Replace("\r\n", "");
            session.Send(strresData);
        }
        #endregion

        #region WX_SignData
        /// <summary>
        /// Expects JSON with CertID, strpin and SigndataHash, whose text must parse to an object
        /// with a digestMessages array. Each entry's hashData is signed with the PIN, and its
        /// signUniqueId, fileUniqueId and signature are collected. Success needs at least one
        /// signed entry and no -1, -2 or -3 stop.
        /// </summary>
        private void GX_SignData(WebSocketSession session, string message)
        {
            string strCertID = "";
            string strstrpin = "";
            string strResErr = "";
            JObject jobres1 = new JObject();
            JObject jobres = new JObject();
            bool bSucess = false;
            JArray jarrRes = new JArray();
            JObject jObject = JObject.Parse(message);
            if (jObject != null)
            {
                if (jObject["CertID"] != null)
                {
                    strCertID = (jObject["CertID"]).ToString();
                }
                if (jObject["strpin"] != null)
                {
                    strstrpin = (jObject["strpin"]).ToString();
                }
                if (strCertID.Length > 0 && strstrpin.Length > 0)
                {
                    //获取插入设备信息
                    string strstrDevDLLname = "";
                    string strstrDevname = "";
                    string strstrDevAppname = "";
                    string strstrDevConname = "";
                    Console.WriteLine("正在等待 the mutex");
                    mutex.WaitOne();
                    Console.WriteLine("申请到 the mutex");
                    if (CertSNAndstrDevDLLnameMap.ContainsKey(strCertID) &&
                        CertSNAndstrDevnameMap.ContainsKey(strCertID) &&
                        CertSNAndstrDevAppnameMap.ContainsKey(strCertID) &&
                        CertSNAndstrDevConnameMap.ContainsKey(strCertID))
                    {
                        strstrDevDLLname = CertSNAndstrDevDLLnameMap[strCertID];
                        strstrDevname = CertSNAndstrDevnameMap[strCertID];
                        strstrDevAppname = CertSNAndstrDevAppnameMap[strCertID];
                        strstrDevConname = CertSNAndstrDevConnameMap[strCertID];

                        Console.WriteLine("释放 the nmutex");
                        mutex.ReleaseMutex();
                        int ret = 0;
                        //遍历数组
                        JObject hashObjs = JObject.Parse(jObject["SigndataHash"].ToString());
                        JToken jtSignMsgsList = hashObjs["digestMessages"];
                        if (jtSignMsgsList is JArray)
                        {
                            JArray jaSignMsgslist = (JArray)jtSignMsgsList;
                            foreach (JObject jobSignMsgsList in jaSignMsgslist)
                            {
                                string temsignUniqueId = (jobSignMsgsList["signUniqueId"]).ToString();
                                string temfileUniqueId = (jobSignMsgsList["fileUniqueId"]).ToString();
                                string temhashData = (jobSignMsgsList["hashData"]).ToString();

                                // A fresh builder with capacity 100 per entry keeps each signature
                                // separate.
                                StringBuilder sLogbld = new StringBuilder(100);
                                ret = GX_Signbyhash(strstrDevDLLname, strstrDevname, strstrDevAppname, strstrDevConname, strstrpin, temhashData, sLogbld);
                                if (ret == 0)
                                {
                                    strResErr = "Ok";
                                    JObject jobLogRes = new JObject();
                                    jobLogRes["signUniqueId"] = temsignUniqueId;
                                    jobLogRes["fileUniqueId"] = temfileUniqueId;
                                    jobLogRes["clientSignData"] = sLogbld.ToString();
                                    jarrRes.Add(jobLogRes);
                                }
                                else
                                {
                                    // Codes other than -1, -2 and -3 neither store a result nor
                                    // stop the loop. Example: entries returning 0 and then -4 give
                                    // success with one signed entry.
                                    if (ret == -1)
                                    {
                                        strResErr = "获取UKEY证书错误";
                                        break;
                                    }
                                    else if (ret == -2)
                                    {
                                        strResErr = "PIN码错误";
                                        break;
                                    }
                                    else if (ret == -3)
                                    {
                                        strResErr = "签名错误";
                                        break;
                                    }
                                }
                            }
                            // An empty digestMessages array never sets Ok, so the reply is a
                            // failure with an empty error.
                            if (strResErr == "Ok")
                            {
                                bSucess = true;
                            }
                            //{
                            //    "error": 错误信息,
                            //    "signMsgs": {
                            //        "digestMessages": [
                            //            {
                            //    "fileUniqueId": 文件标识,
                            //    "signUniqueId": 书写标识,
                            //    "clientSignData": UKey 签名结果
                            //            }, { 同上 }
                            //        ],
                            //    }
                            //}
                        }
                    }
                    else
                    {
                        Console.WriteLine("释放 the nmutex");
                        mutex.ReleaseMutex();
                        strResErr = "获取UKEY证书错误";
                    }
                }
                else
                {
                    strResErr = "获取UKEY证书错误";
                }
            }
            else
            {
                strResErr = "错误的数据格式";
            }
            if (bSucess)
            {
                jobres1["digestMessages"] = jarrRes;
                jobres["signMsgs"] = jobres1;
                jobres["error"] = strResErr;
            }
            else
            {
                jobres["error"] = strResErr;
            }
            string strresData = jobres.ToString();
            strresData = strresData.Replace("\r\n", "");
            session.Send(strresData);

        }
        #endregion

        #region 验证密码
        /// <summary>
        /// Expects JSON with CertID and Pin and replies with plain text, not JSON. A return of 0
        /// gives Ok, a positive return such as 3 gives the remaining-attempts text ending in 3, and
        /// any negative return gives the locked text.
        /// </summary>
        private void GX_VerifyPin(WebSocketSession session, string message)
        {
            string strCertID = "";
            string strPin = "";
            string strResErr = "";

            JObject jObject = JObject.Parse(message);
            if (jObject != null)
            {
                if (jObject["CertID"] != null)
                {
                    strCertID = (jObject["CertID"]).ToString();
                }
                if (jObject["Pin"] != null)
                {
                    strPin = (jObject["Pin"]).ToString();
                }
                if (strCertID.Length > 0 && strPin.Length > 0)
                {
                    //获取插入设备信息
                    string strstrDevDLLname = "";
                    string strstrDevname = "";
                    string strstrDevAppname = "";
                    string strstrDevConname = "";
                    Console.WriteLine("正在等待 the mutex");
                    mutex.WaitOne();
                    Console.WriteLine("申请到 the mutex");
                    if (CertSNAndstrDevDLLnameMap.ContainsKey(strCertID) &&
                        CertSNAndstrDevnameMap.ContainsKey(strCertID) &&
                        CertSNAndstrDevAppnameMap.ContainsKey(strCertID) &&
                        CertSNAndstrDevConnameMap.ContainsKey(strCertID))
                    {
                        strstrDevDLLname = CertSNAndstrDevDLLnameMap[strCertID];
                        strstrDevname = CertSNAndstrDevnameMap[strCertID];
                        strstrDevAppname = CertSNAndstrDevAppnameMap[strCertID];
                        strstrDevConname = CertSNAndstrDevConnameMap[strCertID];

                        Console.WriteLine("释放 the nmutex");
                        mutex.ReleaseMutex();
                        int ret = 0;

                        ret = GX_VerifyPin(strstrDevDLLname, strstrDevname, strstrDevAppname, strstrDevConname, strPin);
                        if (ret == 0)
                        {
                            strResErr = "Ok";
                        }
                        else if (ret > 0)
                        {
                            strResErr = "Pin码错误，剩余校验次数" + ret;
                        }
                        else
                        {
                            strResErr = "Ukey已锁死";
                        }

                    }
                    else
                    {
                        Console.WriteLine("释放 the nmutex");
                        mutex.ReleaseMutex();
                        strResErr = "获取UKEY证书错误";
                    }
                }
                else
                {
                    strResErr = "错误的数据格式";
                }

                session.Send(strResErr);
            }
        }
        #endregion

        #region Refresh
        /// <summary>
        /// Ignores the message, rebuilds the cache, and replies Ok when the rebuild returned any
        /// text, otherwise the failure text.
        /// </summary>
        private void GX_Refresh(WebSocketSession session, string message)
        {
            string strRestmp = GXGetCertAndSeallist();
            if(strRestmp.Length > 0)
            {
                strRestmp = "Ok";
            }
            else
            {
                strRestmp = "刷新失败";
            }
            session.Send(strRestmp);
        }
        #endregion

        #region ChangePin
        /// <summary>
        /// Uses the same lookup and reply scheme as GX_VerifyPin, with OldPin and NewPin both
        /// required. For example, a return of 2 yields the retry text ending in 2.
        /// </summary>
        private void GX_ChangePin(WebSocketSession session, string message)
        {
            string strCertID = "";
            string strOldPin = "";
            string strNewPin = "";
            string strResErr = "";

            JObject jObject = JObject.Parse(message);
            if (jObject != null)
            {
                if (jObject["CertID"] != null)
                {
                    strCertID = (jObject["CertID"]).ToString();
                }
                if (jObject["OldPin"] != null)
                {
                    strOldPin = (jObject["OldPin"]).ToString();
                }
                if (jObject["NewPin"] != null)
                {
                    strNewPin = (jObject["NewPin"]).ToString();
                }
                if (strCertID.Length > 0 &&
                    strOldPin.Length > 0 &&
                    strNewPin.Length > 0)
                {
                    //获取插入设备信息
                    string strstrDevDLLname = "";
                    string strstrDevname = "";
                    string strstrDevAppname = "";
                    string strstrDevConname = "";
                    Console.WriteLine("正在等待 the mutex");
                    mutex.WaitOne();
                    Console.WriteLine("申请到 the mutex");
                    if (CertSNAndstrDevDLLnameMap.ContainsKey(strCertID) &&
                        CertSNAndstrDevnameMap.ContainsKey(strCertID) &&
                        CertSNAndstrDevAppnameMap.ContainsKey(strCertID) &&
                        CertSNAndstrDevConnameMap.ContainsKey(strCertID))
                    {
                        strstrDevDLLname = CertSNAndstrDevDLLnameMap[strCertID];
                        strstrDevname = CertSNAndstrDevnameMap[strCertID];
                        strstrDevAppname = CertSNAndstrDevAppnameMap[strCertID];
                        strstrDevConname = CertSNAndstrDevConnameMap[strCertID];

                        Console.WriteLine("释放 the nmutex");
                        mutex.ReleaseMutex();
                        int ret = 0;

                        ret = GX_ChangePin(strstrDevDLLname, strstrDevname, strstrDevAppname, strstrDevConname, strOldPin, strNewPin);
                        
                        if (ret == 0)
                        {
                            strResErr = "Ok";
                        }
                        else if (ret > 0)
                        {
                            strResErr = "Pin码错误，剩余校验次数"+ ret;
                        }
                        else
                        {
                            strResErr = "Ukey已锁死";
                        }

                    }
                    else
                    {
                        Console.WriteLine("释放 the nmutex");
                        mutex.ReleaseMutex();
                        strResErr = "获取UKEY证书错误";
                    }
                }
                else
                {
                    strResErr = "错误的数据格式";
                }

                session.Send(strResErr);
            }
        }
        #endregion
        #region 写授权
        private void GX_WriteShouQuan(WebSocketSession session, string message)
        {
            session.Send("Ok");
        }
        #endregion

        #region 读授权
        /// <summary>
        /// Answers every message with the same JSON object whose products value is PDF.
        /// </summary>
        private void GX_ReadShouQuan(WebSocketSession session, string message)
        {
            JObject jobP = new JObject();
            jobP["products"] = "PDF";
            string ssprod = jobP.ToString();
            session.Send(ssprod);
        }
        #endregion


        #region WriteSeal
        /// <summary>
        /// Accepts certID or CertID and picBase64 or PicBase64, with the lower-case spelling
        /// checked first. The image is redrawn as a 24-bit BMP, and Picto24BitBMP leaves its size
        /// in the static fields. A conversion failure gives an empty string and therefore the
        /// format error.
        /// </summary>
        private void GX_WriteSeal(WebSocketSession session, string message)
        {
            string strCertID = "";
            string strPicBase64 = "";
            string strResErr = "";
            JObject jObject = JObject.Parse(message);
            if (jObject != null)
            {
                if (jObject["certID"] != null)
                {
                    strCertID = (jObject["certID"]).ToString();
                }
                else if (jObject["CertID"] != null)
                {
                    strCertID = (jObject["CertID"]).ToString();
                }
                if (jObject["picBase64"] != null)
                {
                    string strPre = "data:image/png;base64,";
                    strPicBase64 = (jObject["picBase64"]).ToString();

                    int indexs = strPicBase64.IndexOf(strPre);
                    if (indexs != -1)
                    {
                        // Remove cuts the data-URL prefix wherever IndexOf finds it, not only at
                        // the start.
                        strPicBase64 = strPicBase64.Remove(indexs, strPre.Length);
                    }
                    strPicBase64 = Picto24BitBMP(strPicBase64);
                }
                else if (jObject["PicBase64"] != null)
                {
                    string strPre = "data:image/png;base64,";
                    strPicBase64 = (jObject["PicBase64"]).ToString();
                    int indexs = strPicBase64.IndexOf(strPre);
                    if (indexs != -1)
                    {
                        strPicBase64 = strPicBase64.Remove(indexs, strPre.Length);
                    }
                    strPicBase64 = Picto24BitBMP(strPicBase64);
                }


                if (strCertID.Length > 0 && strPicBase64.Length > 0)
                {
                    //获取插入设备信息
                    string strstrDevDLLname = "";
                    string strstrDevname = "";
                    string strstrDevAppname = "";
                    string strstrDevConname = "";
                    Console.WriteLine("正在等待 the mutex");
                    mutex.WaitOne();
                    Console.WriteLine("申请到 the mutex");
                    if (CertSNAndstrDevDLLnameMap.ContainsKey(strCertID) &&
                        CertSNAndstrDevnameMap.ContainsKey(strCertID) &&
                        CertSNAndstrDevAppnameMap.ContainsKey(strCertID) &&
                        CertSNAndstrDevConnameMap.ContainsKey(strCertID))
                    {
                        strstrDevDLLname = CertSNAndstrDevDLLnameMap[strCertID];
                        strstrDevname = CertSNAndstrDevnameMap[strCertID];
                        strstrDevAppname = CertSNAndstrDevAppnameMap[strCertID];
                        strstrDevConname = CertSNAndstrDevConnameMap[strCertID];

                        Console.WriteLine("释放 the nmutex");
                        mutex.ReleaseMutex();
                        int ret = 0;

                        // The width and height must still be those from the Picto24BitBMP call
                        // above. They are reset right after the write.
                        ret = GX_WritePic(strstrDevDLLname, strstrDevname, strstrDevAppname, strstrDevConname, strPicBase64, m_BMPWidth, m_BMPHeight);
                        m_BMPWidth = 0;
                        m_BMPHeight = 0;
                        if(ret == 0)
                        {
                            strResErr = "Ok";
                            // After a successful write the cache is rebuilt, so the new seal
                            // appears in later /SealAndCertBase64 replies. The mutex was already
                            // released here, and GXGetCertAndSeallist takes it itself.
                            GXGetCertAndSeallist();
                        }
                        else
                        {
                            strResErr = "写入失败";
                        }

                    }
                    else
                    {
                        Console.WriteLine("释放 the nmutex");
                        mutex.ReleaseMutex();
                        strResErr = "获取UKEY证书错误";
                    }
                }
                else
                {
                    strResErr = "错误的数据格式";
                }

                session.Send(strResErr);
            }
        }
        #endregion

        /// <summary>
        /// Routes each message by the path the client connected with. /CertInfo also subscribes the
        /// session to pushes from SendUSBIO and then answers at once. /GeneratePic sends nothing,
        /// and unknown paths are only traced.
        /// </summary>
        private void GXappServer_NewMessageReceived(WebSocketSession session, string message)
        {
            Trace.WriteLine("Client Path:" + session.Path);
            if (session.Path == "/CertInfo")
            {
                //发送证书信息
                mutex.WaitOne();
                // The Contains check keeps a session that sends several messages from being listed
                // twice.
                if (!certInfoWebSocketList.Contains(session))
                {
                    certInfoWebSocketList.Add(session);
                }
                mutex.ReleaseMutex();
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
            else if (session.Path == "/GeneratePic")
            {
                return;
            }
            else if (session.Path == "/WritePic")
            {
                GX_WriteSeal(session, message);
            }
            else if (session.Path == "/WriteAuth")
            {
                GX_WriteShouQuan(session, message);
                return;
            }
            else if (session.Path == "/VerifyPin")
            {
                GX_VerifyPin(session, message);
            }
            else if (session.Path == "/ChangePin")
            {
                GX_ChangePin(session, message);
            }
            else if (session.Path == "/Products")
            {
                GX_ReadShouQuan(session, message);
                return;
            }
            else if (session.Path == "/Refresh")
            {
                GX_Refresh(session, message);
            }
            else
            {
                Trace.WriteLine("Client Path:" + session.Path+",未知请求");
                return;
            }
        }


        #endregion

        #endregion
    }
}
