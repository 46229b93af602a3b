/*
 * Static helpers that check and, on request, repair Windows registry settings the browser relies
 * on: per-user zone entries for domains and IP ranges, zone 2 action values, installed crypto
 * provider names, pre-approved and per-user control entries, and COM class registration. Each
 * Is... check opens a key and returns true when it exists or holds the expected value. When
 * isRepair is true and the check fails, it creates the key or writes the values and then returns
 * true. Other helpers run regsvr32, sample CPU load, turn the OS version into a label and read
 * browser and machine details. All members are static except GetComputerName, which is reached
 * through the shared object from Instance().
 */
using System;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Security;
using System.Diagnostics;
using System.Threading;

namespace frmHCT
{
    public class Computer
    {
        /// <summary>
        /// Single shared object; it is created by Instance() on its first call and reused on every
        /// later call.
        /// </summary>
        private static Computer _instance = null;
        /// <summary>
        /// Native shell call that writes the folder path into the StringBuilder the caller passes,
        /// so that buffer's capacity must cover the longest path.
        /// </summary>
        [DllImport("shell32.dll")]

        private static extern bool SHGetSpecialFolderPath(IntPtr hwndOwner,

            [Out] System.Text.StringBuilder lpszPath, int nFolder, bool fCreate);

        public static Computer Instance()
        {
            if (_instance == null)
            {
                _instance = new Computer();
            }
            return _instance;
        }
        static public bool CheckRegistredOcx(string clsid)
        {
            if (string.IsNullOrEmpty(clsid)) return false;
            bool result = false;
            // The clsid is given without braces; e.g. "1234-ABCD" becomes the key
            // "CLSID\{1234-ABCD}" under HKEY_CLASSES_ROOT, and the control counts as registered
            // when that key opens.
            string keyname = string.Format("CLSID\\{{{0}}}", clsid);
            RegistryKey root = Registry.ClassesRoot;
            RegistryKey key = root.OpenSubKey(keyname);
            if (key != null) result = true;
            key?.Close();
            return result;
        }

        public static string GetSysFilePath()
        {
            // Capacity 260 matches the classic maximum path length. The API's return value is not
            // checked, so a failed call gives an empty string.
            System.Text.StringBuilder path = new System.Text.StringBuilder(260);

            SHGetSpecialFolderPath(IntPtr.Zero, path, 0x0029, false);

            return path.ToString();
        }

        public static Boolean IsSys64bit()
        {
            // Tests the pointer size of the running process, not of the OS: a 32-bit process on
            // 64-bit Windows gets false.
            if (System.IntPtr.Size == 8) return true;
            return false;
        }
        /// <summary>
        /// 将指定URL添加到IE的受信任站点
        /// </summary>
        /// <param name="strkey">受信任站点域名或者IP地址</param>
        ///<param name="isRepair">是否修复此项</param>
        public static bool IsRegeditTrustedsites(string strkey, bool isRepair = false)
        {
            try
            {
                bool bResult = false;
                RegistryKey root = Registry.CurrentUser;
                string vpath1 = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Internet Settings\\ZoneMap\\Domains\\";
                // strkey is appended as is, e.g. "host" checks ...\Domains\host. An existing key
                // counts as trusted without its values being read.
                vpath1 += strkey;
                RegistryKey key = root.OpenSubKey(vpath1);
                if (key == null)
                {
                    if (isRepair == false)
                        bResult = false;
                    else
                    {
                        key = root.CreateSubKey(vpath1);
                        if (key == null)
                            bResult = false;
                        else
                        {
                            // Setting http and https to 2 maps both schemes of this domain to zone
                            // 2. This is the value the method's summary refers to as trusted
                            // sites.
                            key.SetValue("http", 2);
                            key.SetValue("https", 2);
                            bResult = true;
                        }

                    }
                }
                else
                {
                    bResult = true;
                }
                // Only SecurityException is caught, so other registry errors reach the caller.
                key?.Close();
                root.Close();
                return bResult;
            }
            catch (System.Security.SecurityException e)
            {
                return false;
            }
        }
        /// <summary>
        /// 将某个站点下的某个IP添加到IE的受信任站点
        /// </summary>
        /// <param name="strkey">站点名称</param>
        /// <param name="strIp">IP地址</param>
        /// <param name="isRepair">是否修复</param>
        public static bool IsRegeditTrustedsites(string strkey, string strIp, bool isRepair = false)
        {
            try
            {
                bool bResult = false;
                RegistryKey root = Registry.CurrentUser;
                string vpath1 = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Internet Settings\\ZoneMap\\Ranges\\";
                // Here strkey names the range entry and the address is stored separately in the
                // ":Range" value, so one key covers one address.
                vpath1 += strkey;
                RegistryKey key = root.OpenSubKey(vpath1);
                if (key == null)
                {
                    if (isRepair == false)
                        bResult = false;
                    else
                    {
                        key = root.CreateSubKey(vpath1);
                        if (key == null)
                            bResult = false;
                        else
                        {
                            key.SetValue(":Range", strIp);
                            key.SetValue("http", 2);
                            key.SetValue("https", 2);
                            bResult = true;
                        }

                    }
                }
                else
                {
                    // An existing range key is accepted even if its :Range value differs from
                    // strIp.
                    bResult = true;
                }
                key?.Close();
                root.Close();
                return bResult;
            }
            catch (System.Security.SecurityException e)
            {
                return false;
            }
        }
        /// <summary>
        /// 开启支持ActiveX 128=低,64=中,0=高
        /// </summary>
        public static bool IsRegeditIEaxtive(string strkey, bool isRepair = false)
        {
            bool bresult = false;
            try
            {
                RegistryKey root = Registry.CurrentUser;
                // strkey is the name of an action value under zone 2. The method compares that
                // value with a target and writes the target when isRepair is set, so the key is
                // opened writable then. A missing value counts as -1, which matches no target.
                string vpath1 = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Internet Settings\\Zones\\2";
                RegistryKey key = root.OpenSubKey(vpath1, isRepair);
                if (key == null)
                    return false;
                int RegValue = (int)key.GetValue(strkey, -1);
                // The target is 0 for every action except 120B, whose target is 3; e.g. "1201"
                // passes only when it holds 0, while "120B" passes only when it holds 3.
                int ActValue = 0;
                if (strkey == "120B") ActValue = 3; //下载文件 弹出式对话框 设置成启动
                if (RegValue == ActValue)
                    bresult = true;
                else if (isRepair)
                {
                    key.SetValue(strkey, ActValue); //启动 0 不启动1 弹出窗口3
                    bresult = true;

                }
                root.Close();
            }
            catch (System.Security.SecurityException e)
            {
                bresult = false;
            }
            return bresult;
        }
        /// <summary>
        /// 检查是否存在特定的CSPname
        /// </summary>
        public static bool IsRegeditCSPname(string strCSPname)
        {
            try
            {
                RegistryKey localMachine = Registry.LocalMachine;
                // A 64-bit process reads the WOW6432Node copy. A 32-bit process reads the native
                // path, which Windows redirects to that same 32-bit view, so both processes see
                // the same provider list.
                string vpath = "SOFTWARE\\WOW6432Node\\Microsoft\\Cryptography\\Defaults\\Provider";
                if (IsSys64bit() == false) vpath = "SOFTWARE\\Microsoft\\Cryptography\\Defaults\\Provider";
                RegistryKey key2 = localMachine.OpenSubKey(vpath);
                if (key2 == null)
                    return false;

                // Each provider subkey name is compared with an exact, case-sensitive test, and
                // the first match returns true.
                String[] keynames = key2.GetSubKeyNames();
                foreach (String str in keynames)
                {
                    if (str == strCSPname)
                    {
                        key2.Close();
                        localMachine.Close();
                        return true;
                    }
                }
                key2.Close();
                localMachine.Close();
                return false;
            }
            catch (System.Security.SecurityException e)
            {
                return false;
            }
        }
        /// <summary>
        /// 排除IE插件变灰
        /// </summary>
        public static bool IsRegeditCom(string strComname, bool isRepair = false)
        {
            // Starts as true, so an existing key returns true with no further check. There is no
            // try/catch here, so registry exceptions, such as lacking rights to write
            // HKEY_LOCAL_MACHINE, reach the caller.
            bool bresult = true;
            RegistryKey localMachine = Registry.LocalMachine;

            string vpath = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Ext\\PreApproved\\";
            // strComname is the bare GUID and the braces are added here. Repair creates an empty
            // key, because only the key's presence is checked.
            vpath = vpath + "{" + strComname + "}";
            RegistryKey key2 = localMachine.OpenSubKey(vpath);
            if (key2 == null)
            {
                if (isRepair == false)
                    bresult = false;
                else
                {
                    key2 = localMachine.CreateSubKey(vpath);

                    if (key2 == null)
                        bresult = false;
                    else
                    {
                        bresult = true;
                    }

                }

            }

            key2?.Close();
            localMachine.Close();
            return bresult;
        }
        /// <summary>
        /// 通过com进行启动
        /// </summary>
        public static bool IsRegeditCOMTrustedsites(string strComname, bool isRepair = false)
        {
            try
            {
                bool bResult = false;
                RegistryKey root = Registry.CurrentUser;
                string vpath1 = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Ext\\Stats\\";
                // Stats entries are kept per control and per browser process, so the path ends in
                // {GUID}\iexplore under the current user.
                vpath1 = vpath1 + "{" + strComname + "}\\iexplore";
                RegistryKey key = root.OpenSubKey(vpath1);
                if (key == null)
                {
                    if (isRepair == false)
                        bResult = false;
                    else
                    {
                        key = root.CreateSubKey(vpath1);
                        if (key == null)
                            bResult = false;
                        else
                        {
                            key.SetValue("Blocked", 1);
                            key.SetValue("Count", 1);
                            key.SetValue("Flags", 4);
                            key.SetValue("Type", 1);
                            // These values are written as is. Later checks only test whether the
                            // key exists.
                            key.SetValue("Time", "E0070C04001600020033003A009A01");
                            // vpath1 is extended only after the values are set, so AllowedDomains
                            // and AllowedDomains\* are created below the iexplore key.
                            vpath1 = vpath1 + "\\AllowedDomains";
                            root.CreateSubKey(vpath1).Close();
                            root.CreateSubKey(vpath1 + "\\*").Close();
                            bResult = true;
                        }

                    }
                }
                else
                {
                    bResult = true;
                }
                key?.Close();
                root.Close();
                return bResult;
            }
            catch (System.Security.SecurityException e)
            {
                return false;
            }
        }

        /// <summary>
        /// 向系统注册OCX控件
        /// </summary>
        static public bool Register(String file)
        {
            if (string.IsNullOrEmpty(file))
            {
                return false;
            }

            Boolean blnResult = false;
            // The quotes keep a path with spaces as one argument, and /s suppresses regsvr32's
            // message boxes.
            string cStrFile = "\"" + file + "\"";
            try
            {
                // 注册OCX控件 
                Process p = Process.Start("regsvr32", cStrFile + " /s");
                // Success is reported when regsvr32 exits with code 0.
                p?.WaitForExit();
                if ((p != null) && (p.HasExited) && (p.ExitCode == 0))
                {
                    blnResult = true;
                }
            }
            catch (System.SystemException)
            {
            }
            return blnResult;
        }

        /// <summary>
        /// 向系统注销OCX控件
        /// </summary>
        static public bool UnRegister(String file)
        {
            bool blnResult = false;

            // There is no empty check here: a null or empty file still starts regsvr32, with an
            // empty quoted argument. The /u switch unregisters the control.
            string cStrFile = "\"" + file + "\"";
            try
            {
                //注销OCX控件
                Process p = System.Diagnostics.Process.Start("regsvr32", cStrFile + " /s " + "/u");
                p?.WaitForExit();
                if ((p != null) && (p.HasExited) && (p.ExitCode == 0))
                {
                    blnResult = true;
                }
            }
            catch
            {
            }
            return blnResult;
        }
        /// <summary>
        /// 获得CPU当前占用率
        /// </summary>
        public static Object getCPUCounter()
        {
            PerformanceCounter cpuCounter = new PerformanceCounter();
            cpuCounter.CategoryName = "Processor";
            cpuCounter.CounterName = "% Processor Time";
            cpuCounter.InstanceName = "_Total";
            // The first NextValue of a new counter returns 0, so this call only primes it. The
            // value read after the one-second sleep is the average load over that second, and the
            // caller is blocked for that second.
            cpuCounter.NextValue();
            System.Threading.Thread.Sleep(1000);
            float load = cpuCounter.NextValue();
            cpuCounter.Dispose();
            return load;
        }
        /// <summary>
        /// 获得当前操作系统
        /// </summary>
        public static string OSversion()
        {
            System.Version vs = System.Environment.OSVersion.Version;
            // Maps the Environment.OSVersion major.minor pair to a label, e.g. 6.1 gives "Win 7".
            // Any pair not listed gives "未知".
            if (vs.Major == 5 && vs.Minor == 1)
            {
                return "Win XP";
            }
            else if (vs.Major == 5 && vs.Minor == 0)
            {
                return "Win 2000";
            }
            else if (vs.Major == 5 && vs.Minor == 2)
            {
                return "Win XP  64-Bit Edition";
            }
            else if (vs.Major == 6 && vs.Minor == 0)
            {
                return "Win Vista";
            }
            else if (vs.Major == 6 && vs.Minor == 1)
            {
                return "Win 7";
            }
            else if (vs.Major == 6 && vs.Minor == 2)
            {
                return "Win 8";
            }
            else if (vs.Major == 6 && vs.Minor == 3)
            {
                return "Win 8.1";
            }
            else if (vs.Major == 10 && vs.Minor == 0)
            {
                return "Win 10";
            }            
            else
            {
                return "未知";
            }
        }
        /// <summary>
        /// 获得IE浏览器当前版本
        /// </summary>
        public static string IEversion()
        {
            string ieversion = "";
            try
            {
                RegistryKey key = Registry.LocalMachine;
                key = key.OpenSubKey("SOFTWARE\\Microsoft\\Internet Explorer");

                // svcVersion is preferred, and Version is read when svcVersion is absent or an
                // empty string. Any exception leaves the result as the empty string.
                ieversion = (string)key.GetValue("svcVersion");
                if (string.IsNullOrEmpty(ieversion))
                    ieversion = (string)key.GetValue("Version");

            }
            catch (System.Exception)
            {

            }
            return ieversion;
        }

        /// <summary>
        /// 获取本地计算机名称
        /// </summary>
        public string GetComputerName()
        {
            try
            {
                // Reads the ComputerName environment variable, which is null when unset. "unknow"
                // is returned only if reading throws.
                return System.Environment.GetEnvironmentVariable("ComputerName");
            }
            catch
            {
                return "unknow";
            }
        }
    }
}
