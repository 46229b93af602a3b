/*
 * A hidden form that runs the client's background tasks. On Load it starts a worker thread that
 * compares the assembly version with the version published under the configured update URL and
 * offers to launch the updater. It then reads the installed project name and the notice settings
 * from conf.config. When notices are enabled, the timer first fires about one second later and
 * then every notifyInterval milliseconds. Each tick downloads a JSON array and shows an AlertForm
 * pop-up for entries whose type matches the project name, and af holds the current pop-up so a new
 * one replaces it.
 */
using System;
using System.Windows.Forms;
using System.Net;
using AlertLib;
using System.IO;
using System.Xml;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Diagnostics;

namespace frmHCT
{
    public class FormHide : Form
    {
        #region 变量
        private AlertForm af;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Disabled until Load finds notices enabled. As a Windows Forms timer, its Tick runs on
        /// the UI thread, so each poll's network call runs there too.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// 当前计算机上安装的HNCA版本
        /// </summary>
        private string HNCAprojectname = "";
        /// <summary>
        /// 提示信息URl
        /// </summary>
        private string notifyurl = "";
        /// <summary>
        /// 最近一次提示信息中的链接
        /// </summary>
        private string notifyNewurl = "";
        /// <summary>
        /// 轮询提示信息的频率，默认6小时轮询一次
        /// </summary>
        private int notifyInterval = 21600000;// 1000 * 60 * 60 * 6;
        #endregion

        public FormHide()
        {
            InitializeComponent();
        }

        #region GetConfigValue
        /// <summary>
        /// 读配置文件
        /// </summary>
        internal static String GetConfigValue(String path, String appKey)
        {
            String sys64 = Environment.GetEnvironmentVariable("ProgramFiles");
            // A 64-bit process appends " (x86)" to look in the 32-bit program folder; e.g.
            // "conf.config" becomes <ProgramFiles> (x86)\CTIbackup\conf.config. A 32-bit process
            // uses ProgramFiles as is.
            if (System.IntPtr.Size == 8) sys64 += " (x86)";
            path = sys64 + "\\CTIbackup\\" + path;
            XmlDocument xmlDoc = new XmlDocument();
            // A null resolver stops the loader from fetching external resources that the file
            // refers to.
            xmlDoc.XmlResolver = null;
            XmlElement xmlElement = null;
            try
            {
                xmlDoc.Load(path);
                // Both XPath steps start with //, so once an appSettings element exists the add
                // search runs over the whole document. appKey is placed inside double quotes in
                // the query.
                xmlElement = (XmlElement)xmlDoc.SelectSingleNode("//appSettings")?.SelectSingleNode("//add[@key=\"" + appKey + "\"]");
            }
            catch (XmlException e)
            {
                // XML errors show a message box and then the method returns an empty string, the
                // same result as for a missing key.
                MeBox(e.Message);
            }
            catch (IOException)
            {
                // A missing file, like a file without appSettings, gives an empty string.
            }

            if (xmlElement != null)
            {
                return xmlElement.GetAttribute("value");
            }
            else
            {
                return "";
            }
        }

        private static void MeBox(string txt)
        {
            MessageBox.Show(txt, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }
        #endregion

        #region 自动升级检测

        /// <summary>
        /// 获得更新地址中的最新版本号
        /// </summary>
        private static string GetTheLastUpdateVersion(string Dir)
        {
            string Vs = "";
            // Dir must end with a separator; e.g. "base/" gives
            // "base/AutoUpdater/AutoUpdater.xml".
            string UpdateXmlurl = Dir + "AutoUpdater/AutoUpdater.xml";
            try
            {
                WebClient MyWebClient = new WebClient();
                Stream myStream = MyWebClient.OpenRead(UpdateXmlurl);

                XmlTextReader MyXmlTextReader = new XmlTextReader(myStream);
                MyXmlTextReader.XmlResolver = null;
                // Reading stops at the first node named UpdateVersion and takes its Version
                // attribute. If there is no such node, the result stays empty.
                while (MyXmlTextReader.Read())
                {
                    if (MyXmlTextReader.Name == "UpdateVersion")
                    {
                        Vs = MyXmlTextReader.GetAttribute("Version");
                        break;
                    }
                }
                MyXmlTextReader.Close();
                myStream.Close();
            }
            catch (System.Net.WebException e)
            {
                // Only network errors are caught here. Any other failure reaches the catch-all in
                // update.
                Vs = "";
            }
            return Vs;
        }
        /// <summary>
        /// 自动更新检测
        /// </summary>
        private void update()
        {
            try
            {
                AboutBox1 aboutbox_my = new AboutBox1();
                string curver = aboutbox_my.AssemblyVersion;
                string DistUrl = GetConfigValue("conf.config", "Url");
                string theLastUpdateVersion = GetTheLastUpdateVersion(DistUrl);
                // An empty version means the file could not be read or named no version, so no
                // update is offered.
                if (theLastUpdateVersion == "") return;
                
                string patch = System.Windows.Forms.Application.ExecutablePath;
                // Keeps the folder of the running executable with its trailing backslash, e.g.
                // C:\App\client.exe gives C:\App\, and AutoUpdater.exe is started from there.
                patch = patch.Substring(0, (patch.LastIndexOf("\\") + 1));
                // This is a plain string inequality, so any difference, newer or older, prompts
                // the user.
                if (theLastUpdateVersion != curver)
                {
                    if (MessageBox.Show("发现新版本，您是否要更新？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        try
                        {
                            Process.Start(patch + "AutoUpdater.exe");
                        }
                        catch (System.SystemException)
                        {
                            MeBox("无法启动升级程序！");
                            return;
                        }
                        // The form closes once the updater has started, on the form's own thread.
                        this.Invoke(new MessageBoxHandler(this.Close));
                    }
                }
            }
            catch (System.Exception)
            { }

        }

        #endregion

        //窗口加载
        private void FormHide_Load(object sender, EventArgs e)
        {
            //自动更新
            Thread thd_update = new Thread(new ThreadStart(update));
            try
            {
                // The update check runs on its own thread so its network request does not delay
                // Load.
                thd_update.Start();
            }
            catch
            {

                thd_update.Abort();
            }
            //获取初始化设置,当前计算机上安装的HNCA类型
            HNCAprojectname = GetConfigValue("conf.config", "HNCAprojectname");
            //消息提示工具
            String IsStartGetHNCAnotify = GetConfigValue("conf.config", "IsStartGetHNCAnotify");
            notifyurl = GetConfigValue("conf.config", "HNCAnotifyUrl");
            // Notices start only when the setting is exactly "Checked" and a URL is configured.
            if ((IsStartGetHNCAnotify == "Checked") && notifyurl.Length > 0)
            {
                //启动计时器
                timer1.Enabled = true;
                // The short first interval makes the first poll happen about one second after
                // load. The tick then switches to the long interval.
                timer1.Interval = 1000;
            }
        }
        /// <summary>
        /// 窗口显示事件后，隐藏
        /// </summary>
        private void FormHide_Shown(object sender, EventArgs e)
        {
            // Load runs before the form is displayed, so it is hidden here, after it has been
            // shown.
            this.Visible = false;
        }

        #region 右下角提示工具
        /// <summary>
        /// 展示右下角提示工具
        /// </summary>
        private void HncaNotifyOnline()
        {
            try
            {
                if (notifyurl.Length > 0)
                {
                    WebRequest request = WebRequest.Create(notifyurl);
                    WebResponse response = request.GetResponse();

                    // The whole body is read as text and must be a JSON array of objects that
                    // carry type, title, description, link, pubtime and id.
                    string responseFromServer = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    response.Close();
                    if (responseFromServer.Length > 0)
                    {
                        //交互协议
                        JArray jsondata = JArray.Parse(responseFromServer);
                        foreach (JToken jo in jsondata)  //顶级列表
                        {
                            string  project = jo["type"].ToString();
                            string  title = jo["title"].ToString();
                            string  description = jo["description"].ToString();
                            string  link = jo["link"].ToString();
                            string  pubtime = jo["pubtime"].ToString();
                            string notifyid = jo["id"].ToString();
                            // An entry gets a pop-up only if its title and description are
                            // non-empty and its type equals the installed project name.
                            if (string.IsNullOrEmpty(description) == false && string.IsNullOrEmpty(title) == false)
                            {
                                if (project == this.HNCAprojectname)
                                {
                                    // Disposing the previous pop-up keeps at most one on screen.
                                    // When several entries match, only the last one stays.
                                    if (af != null)
                                    {
                                        af.Dispose();
                                    }
                                    af = new AlertForm();
                                    af.Show(new object[]{description, title, AlertForm.ShowWay.NO_FOCUS, 300, 180, 200, 30000, 500, link});
                                }
                            }
                            // notifyNewurl ends up as the last non-empty link in the whole array,
                            // whatever the entry's type.
                            if (!string.IsNullOrEmpty(link))
                            {
                                notifyNewurl = link;//有值，这说明提示工具链接页已更新
                            }
                        }

                    }
                }
            }
            catch (System.Exception ex)//通讯异常或数据格式错误
            {
                ex.StackTrace.ToString();
                // Network errors and answers that are not the expected JSON are traced, and the
                // next tick tries again.
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }
        #endregion

        #region 轮询在线提示
        /// <summary>
        /// 轮询
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            HncaNotifyOnline();
            //6小时轮询一次
            timer1.Interval = notifyInterval;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: the timer is created disabled, and Tick, Load and Shown are wired to
        /// this form's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormHide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(231, 138);
            this.Name = "FormHide";
            this.Text = "FormHide";
            this.Load += new System.EventHandler(this.FormHide_Load);
            this.Shown += new System.EventHandler(this.FormHide_Shown);
            this.ResumeLayout(false);
        }

        private delegate void MessageBoxHandler();
    }
}
