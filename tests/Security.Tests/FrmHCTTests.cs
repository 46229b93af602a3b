using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using frmHCT;
using Microsoft.Win32;
using Syncfusion.Windows.Forms.Gauge;
using Xunit;

namespace Security.Tests
{
    // 003 frmHCT: the jobs of FormMain and the certificate classes, as the program joins them.
    // The tests of 003 share the current directory, environment variables and the key library's state.
    [Collection("frmHCT")]
    public class FrmHCTTests
    {
        /// <summary>
        /// Organisation name found in the sample certificate's subject and in the DN that ReadDN
        /// parses.
        /// </summary>
        const string SampleOrg = "示例科技有限公司";

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts in the output folder
        /// even if an earlier test changed the current directory. Relative paths then resolve next
        /// to conf.config and the other sample files.
        /// </summary>
        public FrmHCTTests()
        {
            Directory.SetCurrentDirectory(Hct.Dir);
        }

        [Fact]
        public void EnvironmentCheckStepsTo100AndListsEachPart()
        {
            string sysDir = Hct.TempDir();
            // The control check only needs the file to exist here, so an empty SignCtrl.ocx is
            // reported as found but not registered.
            File.WriteAllText(Path.Combine(sysDir, "SignCtrl.ocx"), "");
            Environment.SetEnvironmentVariable("HNCA_SYSTEM_DIR", sysDir);
            // Kept so that the finally block can undo the prepend made for the second pass.
            string path = Environment.GetEnvironmentVariable("PATH");
            // zone 2 holds some action values, not all of them
            Registry.CurrentUser.CreateSubKey(Zone2).SetValue("1001", 0);
            try
            {
                using (FormMain form = new FormMain())
                {
                    LinearGauge gauge = Hct.Get<LinearGauge>(form, "linearGauge_forcheck");
                    System.Windows.Forms.Timer timer = Hct.Get<System.Windows.Forms.Timer>(form, "timer_forcheck");
                    // Calling the handler does what a click on the check button does, and the
                    // asserts below show it only arms the timer with no progress yet.
                    Hct.Call(form, "button4_Click", form, EventArgs.Empty);
                    Assert.True(timer.Enabled);
                    Assert.Equal(0, gauge.Value);

                    // The first four ticks raise the gauge by 10 each and the fifth jumps to 100.
                    // The sixth shows that a tick after the end leaves 100, by which time the
                    // timer has been switched off.
                    Assert.Equal(new float[] { 10, 20, 30, 40, 100, 100 }, Check(form, timer, gauge));
                    Assert.False(timer.Enabled);

                    // One top-level node for each of the four checked parts. Texts are compared in
                    // full, so any change of wording breaks these asserts.
                    TreeNodeCollection parts = Hct.Get<TreeView>(form, "treeViewCheck").Nodes;
                    Assert.Equal(new[] { "系统基本情况", "控件检测", "驱动检测", "IE浏览器设置检测" }, Texts(parts));
                    Assert.StartsWith("操作系统：", parts[0].Nodes[0].Text);
                    // the control is found in the system folder, is not registered and regsvr32 is not there
                    Assert.Equal("SignCtrl.ocx() 控件：未注册", parts[1].Nodes[0].Text);
                    // no CSP is registered here
                    Assert.Equal(new[] { "海泰驱动：Ukey驱动异常", "龙脉驱动：Ukey驱动异常", "中孚驱动：Ukey驱动异常" }, Texts(parts[2].Nodes));
                    // the trusted-site check repairs what it finds missing
                    Assert.Equal(new[] { "IE ActiveX控件和插件设置:异常", "IE浏览器控件加载项检测：", "IE 可信站点设置:已加载" }, Texts(parts[3].Nodes));

                    // a regsvr32 that takes a moment and succeeds repairs the registration
                    File.WriteAllText(Path.Combine(sysDir, "regsvr32"), "#!/bin/sh\nsleep 1\n");
                    // The test relies on a Unix-like system: /bin/sh runs the script, and chmod,
                    // found on PATH, marks it executable.
                    Process.Start("chmod", "+x " + Path.Combine(sysDir, "regsvr32")).WaitForExit();
                    // Prepending puts sysDir ahead of every other folder, so this regsvr32, which
                    // sleeps one second and exits with 0, is the one found.
                    Environment.SetEnvironmentVariable("PATH", sysDir + Path.PathSeparator + path);
                    // The first pass switched the timer off, so the button is clicked again to
                    // rearm it before a second run of six ticks whose gauge values are not
                    // checked.
                    Hct.Call(form, "button4_Click", form, EventArgs.Empty);
                    Check(form, timer, gauge);
                    // The same node now reports the registration as repaired once regsvr32
                    // succeeds.
                    Assert.Equal("SignCtrl.ocx() 控件：未注册已修复", parts[1].Nodes[0].Text);
                }
            }
            finally
            {
                // Undone even when an assert fails, since later tests of the collection would
                // otherwise see this system folder, PATH and zone values.
                Environment.SetEnvironmentVariable("HNCA_SYSTEM_DIR", null);
                Environment.SetEnvironmentVariable("PATH", path);
                // DeleteSubKeyTree removes the whole zone 2 key, with every value this test or the
                // form's repair wrote to it.
                Registry.CurrentUser.DeleteSubKeyTree(Zone2);
                Directory.Delete(sysDir, true);
            }
        }

        [Fact]
        public void ZoneActionRepairWritesItsTarget()
        {
            // 1001 is set to 3 so that the first check fails and the repair has to write 0, the
            // value this action counts as passing.
            Registry.CurrentUser.CreateSubKey(Zone2).SetValue("1001", 3);
            try
            {
                // Without the second argument the method only compares, and 3 is not what action
                // 1001 needs, so it gives false.
                Assert.False(Computer.IsRegeditIEaxtive("1001"));
                // With true it writes the expected value and reports success instead of the
                // mismatch.
                Assert.True(Computer.IsRegeditIEaxtive("1001", true));
                Assert.Equal(0, Registry.CurrentUser.OpenSubKey(Zone2).GetValue("1001"));
                // A plain check now passes, so the repair wrote the very value the check compares
                // against.
                Assert.True(Computer.IsRegeditIEaxtive("1001"));
                // a value that is not there is written too
                Assert.True(Computer.IsRegeditIEaxtive("120B", true));
                // The target differs per action: 120B, absent before, is created with 3, while
                // 1001 needed 0.
                Assert.Equal(3, Registry.CurrentUser.OpenSubKey(Zone2).GetValue("120B"));
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(Zone2);
            }
        }

        [Fact]
        public void NoticeOfTheProjectsTypeIsShownAndOthersAreNot()
        {
            // conf.config: HNCAprojectname = frmHCT; the row of another type comes last so that it would win if not skipped
            string notices = "[" +
                "{\"type\":\"frmHCT\",\"title\":\"新通知\",\"description\":\"请更新证书\",\"link\":\"http://127.0.0.1/mine\",\"pubtime\":\"2026-12-01\",\"id\":\"1\"}," +
                "{\"type\":\"other\",\"title\":\"别的通知\",\"description\":\"无关\",\"link\":\"http://127.0.0.1/other\",\"pubtime\":\"2026-12-02\",\"id\":\"2\"}]";
            using (FormMain form = new FormMain())
            {
                Hct.Call(form, "StartNotify");
                // Stopped right after StartNotify, as in the settings test, so that only the
                // direct call below hands notices to the form.
                Hct.Get<System.Windows.Forms.Timer>(form, "timer_forUpdateNotice").Stop();
                bool badgeShown = false;
                // Any switch of the badge label's visibility during the call sets the flag,
                // whatever its state when the call returns.
                Hct.Get<Label>(form, "label16").VisibleChanged += (s, e) => badgeShown = true;

                Hct.Call(form, "BritetorNotifyAfShow", notices);

                Assert.True(badgeShown);
                Assert.Equal("http://127.0.0.1/mine", Hct.Get<string>(form, "notifyNewurl"));
                using (Form popup = Hct.Get<Form>(form, "af"))
                {
                    Assert.True(popup.Visible);
                }
            }
        }

        [Fact]
        public void NoticePollGoesOnPastAnAnswerThatIsNoNoticeList()
        {
            // a row without the fields of a notice
            using (LocalServer server = new LocalServer("/notify", "[{\"type\":\"frmHCT\"}]"))
            using (FormMain form = new FormMain())
            {
                // The row has the project's type, so it is not skipped by type. What is tested is
                // a row whose fields are missing.
                Hct.Set(form, "notifyurl", server.Url + "notify");
                // Null means no exception escaped the worker thread, so the bad row was passed
                // over rather than ending the poll with an error.
                Assert.Null(Hct.OnTimerThread(form, "BritetorNotifyAfThread"));
                // af stays null, so no popup form was created for that row.
                Assert.Null(Hct.Get<Form>(form, "af"));
            }
        }

        [Fact]
        public void SavedNoticeSettingSwitchesTheNoticeTimerOnAndOff()
        {
            string dir = Hct.TempDir();
            string config = Path.Combine(dir, "conf.config");
            // Settings are written to a copy, so the conf.config of the output folder, which other
            // tests read, keeps its content.
            File.Copy(Path.Combine(Hct.Dir, "conf.config"), config);
            try
            {
                using (FormMain form = new FormMain())
                using (frmUpdateSetup setup = new frmUpdateSetup())
                {
                    // The form and the dialog share the file only because both fields are set to
                    // the same copy.
                    Hct.Set(form, "strConfigAddr", config);
                    Hct.Set(setup, "strConfigAddr", config);
                    System.Windows.Forms.Timer timer = Hct.Get<System.Windows.Forms.Timer>(form, "timer_forNotiry");
                    // true comes before false, so the second pass proves that saving can also turn
                    // a running timer off.
                    foreach (bool on in new[] { true, false })
                    {
                        // the settings dialog saves, then FormMain applies the settings
                        Hct.Get<CheckBox>(setup, "chkNotify").Checked = on;
                        Hct.Call(setup, "btnSave_Click", setup, EventArgs.Empty);
                        Hct.Call(form, "StartNotify");
                        Assert.Equal(on, timer.Enabled);
                    }
                    // without a settings file there are no notices
                    timer.Enabled = true;
                    // No file exists at this path, so StartNotify must switch off the timer that
                    // was just set on.
                    Hct.Set(form, "strConfigAddr", Path.Combine(dir, "none.config"));
                    Hct.Call(form, "StartNotify");
                    Assert.False(timer.Enabled);
                    Hct.Get<System.Windows.Forms.Timer>(form, "timer_forUpdateNotice").Stop();
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void AnnouncementListIsWrittenIntoRightHtml()
        {
            string title15 = "数字证书年度更新工作的有关通知"; // 15 characters: kept whole
            string title16 = "办税服务厅办公时间调整的有关通知"; // 16 characters: cut to 12 + "..."
            // Three rows: a valid one with a link, one with isValid 0 that must not appear, and a
            // valid one with an empty link.
            string rows = "[" +
                "{\"isValid\":\"1\",\"link\":\"http://127.0.0.1/a\",\"title\":\"" + title15 + "\"}," +
                "{\"isValid\":\"0\",\"link\":\"http://127.0.0.1/b\",\"title\":\"已作废\"}," +
                "{\"isValid\":\"1\",\"link\":\"\",\"title\":\"" + title16 + "\"}]";
            string dir = Hct.TempDir();
            string page = Path.Combine(dir, "right.html");
            // The page is rewritten in place, so the test works on a copy of the right.html
            // template.
            File.Copy(Path.Combine(Hct.Dir, "CTICA", "web", "right.html"), page);
            try
            {
                using (LocalServer server = new LocalServer("/announcements", rows))
                using (LocalServer busy = new LocalServer("/announcements", "{\"error\":\"busy\"}"))
                using (FormMain form = new FormMain())
                {
                    Hct.Set(form, "m_strRighthtml", page);
                    Hct.Set(form, "m_updateurl", server.Url + "announcements");
                    // Null means nothing escaped the thread. The page is written from the first
                    // server's list.
                    Assert.Null(Hct.OnTimerThread(form, "UpdateRightHtml"));

                    // an answer that is not a list leaves the page as it is
                    string written = File.ReadAllText(page);
                    // The second server answers the same path with a JSON object, not a list.
                    Hct.Set(form, "m_updateurl", busy.Url + "announcements");
                    Assert.Null(Hct.OnTimerThread(form, "UpdateRightHtml"));
                    // Identical text shows the failed update left the file untouched instead of
                    // rewriting it with an empty list.
                    Assert.Equal(written, File.ReadAllText(page));
                }

                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.Load(page, Encoding.UTF8);
                // Each written announcement is an a element inside an li of the ul named gglist.
                HtmlAgilityPack.HtmlNodeCollection links = doc.DocumentNode.SelectNodes("//ul[@name='gglist']/li/a");
                // Two links from three rows, because the row with isValid 0 is dropped.
                Assert.Equal(2, links.Count);
                Assert.Equal("http://127.0.0.1/a", links[0].GetAttributeValue("href", ""));
                Assert.Equal("new" + title15, links[0].InnerText);
                // The row with an empty link gets a fixed default address in its place.
                Assert.Equal("http://portal.example/app/site/index/-1_8231", links[1].GetAttributeValue("href", ""));
                // Every title gets a "new" prefix. At 16 characters the first 12 are kept and
                // three dots added, while the 15-character title passed whole, so 15 is the
                // longest title kept as it is.
                Assert.Equal("new" + title16.Substring(0, 12) + "...", links[1].InnerText);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void UpdateCheckReadsTheVersionOfTheManifest()
        {
            string manifest = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                "<AutoUpdater Version=\"1.0\"><Updater><Url>x</Url><UpdateVersion Version=\"2.1.0.5\" /></Updater></AutoUpdater>";
            using (LocalServer server = new LocalServer("/AutoUpdater/AutoUpdater.xml", manifest))
            {
                // The base URL is passed with its trailing slash. The server answers only at
                // AutoUpdater/AutoUpdater.xml under it, so getting the version proves that path
                // was requested.
                Assert.Equal("2.1.0.5", Hct.CallStatic(typeof(FormMain), "GetTheLastUpdateVersion", server.Url));
                // no manifest there: no version
                Assert.Equal("", Hct.CallStatic(typeof(FormMain), "GetTheLastUpdateVersion", server.Url + "none/"));
            }
        }

        [Fact]
        public void ReadDNGivesOneAttribute()
        {
            using (FormMain form = new FormMain())
            {
                // cm is a private field of the form, and ReadDN is found on its runtime type
                // through reflection.
                object cm = Hct.Get<object>(form, "cm");
                string dn = "CN=914100000000000001, OU=税务部, O=\"" + SampleOrg + ", 郑州\", C=CN";
                // ReadDN cuts one value out of a comma-separated distinguished name by its
                // attribute prefix, here ending at the comma after the CN value.
                Assert.Equal("914100000000000001", Hct.Call(cm, "ReadDN", dn, "CN="));
                // O= is not the OU= before it, and a quoted comma stays in the value
                Assert.Equal(SampleOrg + ", 郑州", Hct.Call(cm, "ReadDN", dn, "O="));
                // An attribute that is absent gives an empty string, not null.
                Assert.Equal("", Hct.Call(cm, "ReadDN", dn, "E="));
            }
        }

        [Fact]
        public void CertificateFieldsOfASampleCertificate()
        {
            // Only the base64 body of the sample key's Con1.cer is passed on.
            string cert = Hct.CertBase64(Path.Combine(Hct.Dir, "ukeys", "HT_USBKEY_0001", "Con1.cer"));
            CertOperate co = new CertOperate();

            DateTime start, end;
            Assert.True(DateTime.TryParse(co.getStartTime(cert), out start));
            Assert.True(DateTime.TryParse(co.getEndTime(cert), out end));
            // The certificate holds UTC times, and the getters give text that parses to local
            // time, so the expected values are converted the same way and the test holds in any
            // time zone.
            Assert.Equal(new DateTime(2026, 12, 18, 10, 54, 41, DateTimeKind.Utc).ToLocalTime(), start);
            Assert.Equal(new DateTime(2028, 12, 17, 10, 54, 41, DateTimeKind.Utc).ToLocalTime(), end);
            Assert.Equal("CN=HNCA Sample CA, O=HNCA, C=CN", co.getIssuer(cert));
            // The serial is expected as upper-case hex without separators.
            Assert.Equal("399236EA00CFCE10BBABB426F4327A81", co.getSN(cert));

            StringBuilder subject = new StringBuilder(255);
            // GetCertInfo writes the subject name into the builder passed in, which has room for
            // 255 characters to start with.
            CertOperate.GetCertInfo(0, "", cert, subject);
            Assert.Equal("CN=914100000000000001, O=" + SampleOrg + ", C=CN", subject.ToString());
        }

        [Fact]
        public void RegisteredCertificateIsInTheStoreUntilUnloaded()
        {
            string cert = Hct.CertBase64(Path.Combine(Hct.Dir, "ukeys", "HT_USBKEY_0001", "Con2.cer"));
            CertOperate co = new CertOperate();
            // Checked first, so a certificate already in the store fails here instead of letting
            // the later check pass for the wrong reason.
            Assert.False(co.isInIE(cert));
            try
            {
                // RegCert takes a cryptographic provider name, the container name Con2 from the
                // sample key, the certificate and 1, and reports success with true.
                Assert.True(co.RegCert("BRITETOR-HaiTai Cryptographic Service Provider", "Con2", cert, 1));
                Assert.True(co.isInIE(cert));
            }
            finally
            {
                // UnloadCert runs even after a failed assert, so the store is left as it was
                // found.
                co.UnloadCert(cert);
            }
            Assert.False(co.isInIE(cert));
        }

        /// <summary>
        /// Registry path of Internet Explorer's zone 2, the trusted-sites zone, under the current
        /// user. The tests write values there and remove the whole key afterwards.
        /// </summary>
        const string Zone2 = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Internet Settings\\Zones\\2";

        // Ticks the check timer as it runs: six steps, the gauge's value after each.
        static float[] Check(FormMain form, System.Windows.Forms.Timer timer, LinearGauge gauge)
        {
            List<float> steps = new List<float>();
            for (int i = 0; i < 6; i++)
            {
                // Each call runs one tick by hand. A Windows Forms timer fires only through a
                // message loop, which these tests never run, so these are the only ticks.
                Hct.Call(form, "timer_forcheck_Tick", timer, EventArgs.Empty);
                steps.Add(gauge.Value);
            }
            return steps.ToArray();
        }

        static string[] Texts(TreeNodeCollection nodes)
        {
            // Collects the texts of one tree level in order, so the whole level is compared with
            // one Assert.Equal.
            List<string> texts = new List<string>();
            foreach (TreeNode node in nodes)
            {
                texts.Add(node.Text);
            }
            return texts.ToArray();
        }
    }

    // Reflection into frmHCT, its output folder and sample files.
    static class Hct
    {
        /// <summary>
        /// The test's output folder, from which the tests read conf.config, the right.html template
        /// and the sample keys. The constructor makes it the current directory.
        /// </summary>
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Finds public and private members, instance and static alike, so FormMain's private
        /// fields and handlers are reachable by name.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// GetField returns null for a wrong name, and the call then fails with a
        /// NullReferenceException. Fields declared private in a base class are not found from the
        /// derived type.
        /// </summary>
        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Any).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, Any).SetValue(target, value);
        }

        /// <summary>
        /// Arguments must match the method's parameters in count and type, and GetMethod throws
        /// AmbiguousMatchException for an overloaded name.
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            return Invoke(target.GetType().GetMethod(method, Any), target, args);
        }

        public static object CallStatic(Type type, string method, params object[] args)
        {
            return Invoke(type.GetMethod(method, Any), null, args);
        }

        /// <summary>
        /// Reflection wraps whatever the method throws in a TargetInvocationException. The inner
        /// exception is thrown again with its own stack trace, so asserts and OnTimerThread see the
        /// real exception type.
        /// </summary>
        static object Invoke(MethodInfo method, object target, object[] args)
        {
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                // Never reached, since Throw does not return. The compiler needs it to end the
                // catch block.
                throw;
            }
        }

        // Runs a method on a thread of its own, as FormMain's timers do, while this thread pumps the
        // shown form's messages; gives back what escaped the thread.
        public static Exception OnTimerThread(Form form, string method)
        {
            // Reading Handle creates the form's window on this thread, so a Control.Invoke or
            // BeginInvoke from the worker has a thread to run on.
            IntPtr shown = form.Handle;
            Exception escaped = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    Call(form, method);
                }
                catch (Exception e)
                {
                    escaped = e;
                }
            });
            thread.Start();
            // Waiting 10 ms at a time with DoEvents between waits lets this thread run such
            // invokes. A plain Join would block them, and a worker calling Invoke would wait
            // forever.
            while (!thread.Join(10))
            {
                Application.DoEvents();
            }
            // Read after Join, so the worker's write is visible here. Null means the method
            // returned normally.
            return escaped;
        }

        public static string TempDir()
        {
            // A GUID in N format keeps each folder unique, and the callers delete it in their
            // finally blocks.
            string dir = Path.Combine(Path.GetTempPath(), "frmhct-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // The base64 body of a PEM certificate, as the key library hands it over.
        public static string CertBase64(string pemFile)
        {
            StringBuilder body = new StringBuilder();
            foreach (string line in File.ReadAllLines(pemFile))
            {
                // Lines starting with a dash are the BEGIN and END markers. The other lines are
                // trimmed and joined into one base64 string without line breaks.
                if (!line.StartsWith("-"))
                {
                    body.Append(line.Trim());
                }
            }
            return body.ToString();
        }
    }

    // Serves one text at one path on 127.0.0.1; any other path gets 404.
    sealed class LocalServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly Thread thread;
        public readonly string Url;

        public LocalServer(string path, string body)
        {
            // Binding port 0 lets the system pick a free port. The probe is stopped at once so
            // that HttpListener can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            // The prefix ends with a slash, as HttpListener requires, and covers every path on
            // that port.
            listener.Prefixes.Add(Url);
            listener.Start();
            // The body is encoded once as UTF-8, and the same bytes go out for every matching
            // request.
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            thread = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        // GetContext blocks until a request arrives. After listener.Close it
                        // throws, which ends the loop through the catch below.
                        HttpListenerContext context = listener.GetContext();
                        // AbsolutePath leaves out any query string, so a request with a query
                        // still matches the path.
                        if (context.Request.Url.AbsolutePath == path)
                        {
                            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        }
                        else
                        {
                            // Other paths get 404 with an empty body, which the manifest and
                            // notice tests use as a missing file.
                            context.Response.StatusCode = 404;
                        }
                        // Closing the response sends it and ends the body, so the client stops
                        // waiting.
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // the listener was closed
                }
            });
            // A background thread does not keep the test process alive if Dispose is never called.
            thread.IsBackground = true;
            thread.Start();
        }

        public void Dispose()
        {
            // Closing the listener makes the blocked GetContext throw and the thread end, which
            // Join then waits for.
            listener.Close();
            thread.Join();
        }
    }
}
