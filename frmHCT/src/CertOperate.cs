// Key and certificate layer: the USB keys, their certificates and seals come from the key client
// library HNCA_LIB_client.dll; a key's CSP name comes from conf.config's <Driverlist>; certificate
// fields and the CurrentUser\My store use System.Security.Cryptography.X509Certificates.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Newtonsoft.Json.Linq;

namespace frmHCT {
    /// <summary>
    /// Holds the keys found by the last library read. InitHTDev or InitYYDev must run before the
    /// count, node, PIN and seal methods, because those only look devices up in that read.
    /// </summary>
    public class CertOperate {
        private const string HTCspName = "BRITETOR-HaiTai Cryptographic Service Provider";
        private const string YYCspName = "Longmai mToken GM3000(CYVIRIX) CSP V1.1";
        /// <summary>
        /// Display names indexed by the same devNumber that ListeningDev takes; an index outside 0
        /// to 2 throws.
        /// </summary>
        private static readonly string[] devCHnames = { "海泰Key", "中孚Key", "龙脉Key" };

        [DllImport("HNCA_LIB_client.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int GetCertAndSeallist([Out] StringBuilder result);

        [DllImport("HNCA_LIB_client.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int WaitForHTDevEvent();

        [DllImport("HNCA_LIB_client.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int WaitForLMDevEvent();

        [DllImport("HNCA_LIB_client.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int GX_VerifyPin(string strDevDLLname, string devname, string AppName,
            string ConName, string csrPin);

        [DllImport("HNCA_LIB_client.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int GX_ChangePin(string strDevDLLname, string devname, string AppName,
            string ConName, string oldPin, string newPin);

        [DllImport("HNCA_LIB_client.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int GX_UnblockPin(string strDevDLLname, string devname, string AppName,
            string ConName, string unlockCode, string newPin);

        // One USB key as the library lists it; Certs holds {container, certBase64, subject DN}.
        private class UKey {
            public string DevName;
            public string DllName;
            public string AppName;
            public string CspName;
            /// <summary>
            /// Base64 of the seal image bytes; an empty string means the key has no seal, which
            /// WriteSeal checks before writing.
            /// </summary>
            public string Seal;
            /// <summary>
            /// One entry per library row for this device; the PIN calls use the container of entry
            /// 0.
            /// </summary>
            public List<string[]> Certs = new List<string[]>();
        }

        /// <summary>
        /// Maps a DLL file name to a CSP name, ignoring case, so the library's DLL name need not
        /// match the case used in conf.config.
        /// </summary>
        private Dictionary<string, string> cspNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Every key from the latest ReadKeys call, whatever its CSP; FindKey searches only this
        /// list, so a key plugged in after that read is not found until an Init method runs again.
        /// </summary>
        private List<UKey> keys = new List<UKey>();
        /// <summary>
        /// Per-CSP subsets of keys, each kept until its own Init method runs again.
        /// </summary>
        private List<UKey> htKeys = new List<UKey>();
        private List<UKey> yyKeys = new List<UKey>();

        // Reads conf.config's <Driverlist>: each <Dll name> maps to its driver's cspname.
        public CertOperate() {
            XmlDocument doc = new XmlDocument();
            // A relative path, so it resolves against the current working directory, not the
            // executable's folder.
            doc.Load("conf.config");
            foreach (XmlElement driver in doc.SelectNodes("/configuration/Driverlist/driver")) {
                foreach (XmlElement dll in driver.SelectNodes("Dll")) {
                    // A driver with several Dll children maps each of them to the same CSP; a DLL
                    // name repeated across drivers keeps the last one read, and a missing cspname
                    // attribute gives "".
                    cspNames[dll.GetAttribute("name")] = driver.GetAttribute("cspname");
                }
            }
        }

        // Reads every key from the library and returns those of one CSP.
        private List<UKey> ReadKeys(string cspName) {
            keys = new List<UKey>();
            // Called first with no buffer to get the needed length; zero or less means there is
            // nothing to list, and the result is empty.
            int len = GetCertAndSeallist(null);
            if (len > 0) {
                StringBuilder sb = new StringBuilder(len);
                GetCertAndSeallist(sb);
                JObject obj = JObject.Parse(sb.ToString());
                foreach (JToken item in obj["CertAndSeallist"]) {
                    string devName = item["strDevname"].ToString();
                    // The library returns one row per certificate, and rows sharing strDevname
                    // merge into one UKey that takes its DLL, app and seal from the first row; for
                    // example, two rows for device K1 give one key with two Certs entries.
                    UKey key = keys.Find(k => k.DevName == devName);
                    if (key == null) {
                        key = new UKey();
                        key.DevName = devName;
                        key.DllName = item["strDevDLLname"].ToString();
                        key.AppName = item["strDevAppname"].ToString();
                        key.Seal = item["strSealimage"].ToString();
                        string csp;
                        // A DLL missing from conf.config gets "", which matches neither CSP
                        // constant, so such a key never appears in htKeys or yyKeys, yet FindKey
                        // still finds it.
                        key.CspName = cspNames.TryGetValue(key.DllName, out csp) ? csp : "";
                        keys.Add(key);
                    }
                    key.Certs.Add(new string[] { item["strDevConname"].ToString(), item["strCertBase64"].ToString(), item["strCertDN"].ToString() });
                }
            }
            // An exact, case-sensitive match against the constant passed in.
            return keys.FindAll(k => k.CspName == cspName);
        }

        private UKey FindKey(string devName) {
            return keys.Find(k => k.DevName == devName);
        }

        // Key node: Text = device, Name = CSP, Tag = device; one child per certificate.
        private TreeNode BuildNode(UKey key) {
            // Image index 0 marks a key, 1 a signing certificate and 2 an encryption certificate.
            TreeNode keyNode = new TreeNode(key.DevName, 0, 0);
            keyNode.Name = key.CspName;
            keyNode.Tag = key.DevName;
            foreach (string[] cert in key.Certs) {
                X509Certificate2 x509 = ToCert(cert[1]);
                bool encrypt = IsEncryptCert(x509);
                int image = encrypt ? 2 : 1;
                TreeNode certNode = new TreeNode(x509.GetNameInfo(X509NameType.SimpleName, false), image, image);
                certNode.Name = cert[2];
                // Container and base64 are joined by '|'; base64 never contains '|', so splitting
                // at the last '|' recovers both.
                certNode.Tag = cert[0] + "|" + cert[1];
                certNode.ToolTipText = encrypt ? "加密证书" : "签名证书";
                keyNode.Nodes.Add(certNode);
            }
            return keyNode;
        }

        private static bool IsEncryptCert(X509Certificate2 cert) {
            X509KeyUsageExtension usage = cert.Extensions["2.5.29.15"] as X509KeyUsageExtension;
            return usage != null
                && (usage.KeyUsages & (X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.DataEncipherment)) != 0;
        }

        private static X509Certificate2 ToCert(string certBase64) {
            return new X509Certificate2(Convert.FromBase64String(certBase64));
        }

        public void InitHTDev() {
            // Replaces htKeys with a fresh read; the same read also refreshes keys for devices of
            // every CSP.
            htKeys = ReadKeys(HTCspName);
        }

        public int getHTDevNumber() {
            return htKeys.Count;
        }

        public TreeNode getHTInfo(int i) {
            // i must run from 0 to getHTDevNumber() - 1; each call builds a new node.
            return BuildNode(htKeys[i]);
        }

        public void InitYYDev() {
            yyKeys = ReadKeys(YYCspName);
        }

        public int getYYDevNumber() {
            return yyKeys.Count;
        }

        public TreeNode getYYInfo(int i) {
            return BuildNode(yyKeys[i]);
        }

        // 1 = a key was plugged in, 2 = pulled out, 0 = no change.
        public int ListeningHTDev() {
            return WaitForHTDevEvent();
        }

        // The library has no plug event for Zhongfu keys.
        public int ListeningZFDev() {
            return 0;
        }

        public int ListeningYYDev() {
            return WaitForLMDevEvent();
        }

        // devNumber: 0 = HaiTai, 1 = Zhongfu, 2 = Longmai.
        public int ListeningDev(int devNumber) {
            // Any devNumber other than 0, 1 or 2 returns 0, the no-change code.
            switch (devNumber) {
                case 0:
                    return ListeningHTDev();
                case 1:
                    return ListeningZFDev();
                case 2:
                    return ListeningYYDev();
            }
            return 0;
        }

        public string GetDevCHname(int devNumber) {
            return devCHnames[devNumber];
        }

        public string GetCSPName(string devName) {
            UKey key = FindKey(devName);
            // An unknown device gives "".
            return key != null ? key.CspName : "";
        }

        // 0 = done, -1 = locked, n > 0 = tries left.
        private int VerifyPin(string devName, string pin) {
            UKey key = FindKey(devName);
            // Uses the container of the key's first certificate; the device must have been found
            // by the latest InitHTDev or InitYYDev.
            return GX_VerifyPin(key.DllName, key.DevName, key.AppName, key.Certs[0][0], pin);
        }

        private int ChangePin(string devName, string oldPin, string newPin) {
            UKey key = FindKey(devName);
            return GX_ChangePin(key.DllName, key.DevName, key.AppName, key.Certs[0][0], oldPin, newPin);
        }

        /// <summary>
        /// The three variants make the same call; the library driver is chosen by the key's
        /// DllName, not by which variant is called.
        /// </summary>
        public int VerifyPinHT(string devName, string pin) {
            return VerifyPin(devName, pin);
        }

        public int VerifyPinZF(string devName, string pin) {
            return VerifyPin(devName, pin);
        }

        public int VerifyPinYY(string devName, string pin) {
            return VerifyPin(devName, pin);
        }

        public int ChangePinHT(string devName, string oldPin, string newPin) {
            return ChangePin(devName, oldPin, newPin);
        }

        public int ChangePinZF(string devName, string oldPin, string newPin) {
            return ChangePin(devName, oldPin, newPin);
        }

        public int ChangePinYY(string devName, string oldPin, string newPin) {
            return ChangePin(devName, oldPin, newPin);
        }

        // 0 = unlocked with the new PIN.
        public int UnblockPin(string devName, string unlockCode, string newPin) {
            // Like VerifyPin, this goes through the first certificate's container and needs the
            // device to be in keys.
            UKey key = FindKey(devName);
            return GX_UnblockPin(key.DllName, key.DevName, key.AppName, key.Certs[0][0], unlockCode, newPin);
        }

        // Writes the key's seal to <dirPath>/<fileName>.bmp and returns its path, "" when the key has none.
        private string WriteSeal(string devName, string dirPath, string fileName) {
            UKey key = FindKey(devName);
            if (key == null || key.Seal.Length == 0) {
                return "";
            }
            // the caller joins dirPath with '\\'; the returned path goes to GDI+, which needs the system's separator
            dirPath = dirPath.Replace('\\', Path.DirectorySeparatorChar);
            // CreateDirectory also creates missing parent folders and does nothing when the folder
            // already exists.
            Directory.CreateDirectory(dirPath);
            string path = Path.Combine(dirPath, fileName + ".bmp");
            // The decoded seal bytes are written as they are, overwriting any earlier file of that
            // name.
            File.WriteAllBytes(path, Convert.FromBase64String(key.Seal));
            return path;
        }

        // 0 when BRITETOR_BMP_TEMP/<bmpName>.bmp was written.
        public int getSealBmpFromDevAndBMPFileName(string devName, string pin, string bmpName) {
            // The folder sits under the current working directory; the result is -1 when the key
            // is unknown or has no seal.
            string dirPath = Path.Combine(Directory.GetCurrentDirectory(), "BRITETOR_BMP_TEMP");
            return WriteSeal(devName, dirPath, bmpName).Length > 0 ? 0 : -1;
        }

        public string readSealPicFromKey(string devName, string dirPath, string fileName) {
            return WriteSeal(devName, dirPath, fileName);
        }

        public string getStartTime(string certBase64) {
            // NotBefore is in local time and is formatted with a 24-hour clock; getEndTime does
            // the same with NotAfter.
            return ToCert(certBase64).NotBefore.ToString("yyyy-MM-dd HH:mm:ss");
        }

        public string getEndTime(string certBase64) {
            return ToCert(certBase64).NotAfter.ToString("yyyy-MM-dd HH:mm:ss");
        }

        public string getIssuer(string certBase64) {
            return ToCert(certBase64).Issuer;
        }

        public string getSN(string certBase64) {
            // SerialNumber gives the serial as a hexadecimal string.
            return ToCert(certBase64).SerialNumber;
        }

        // type 0: the subject DN.
        public static int GetCertInfo(int type, string oid, string certBase64, StringBuilder szOut) {
            if (type != 0) {
                return -1;
            }
            // Appends rather than replaces, so any text already in szOut stays in front of the DN.
            szOut.Append(ToCert(certBase64).Subject);
            return 0;
        }

        public bool isInIE(string certBase64) {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            // A thumbprint match finds the same certificate however it got into the store; passing
            // false for validOnly also counts expired certificates.
            bool found = store.Certificates.Find(X509FindType.FindByThumbprint, ToCert(certBase64).Thumbprint, false).Count > 0;
            store.Close();
            return found;
        }

        public bool RegCert(string cspName, string containerName, string certBase64, int certType) {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(ToCert(certBase64));
            store.Close();
            // Always returns true; a store that cannot be opened or written raises an exception
            // instead.
            return true;
        }

        public void UnloadCert(string certBase64) {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Remove(ToCert(certBase64));
            store.Close();
        }

        public static void clearHNCAcertInIE() {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            X509Certificate2Collection hnca = new X509Certificate2Collection();
            foreach (X509Certificate2 cert in store.Certificates) {
                // An ordinal, case-sensitive substring test on the issuer DN, so any issuer
                // containing that text matches.
                if (cert.Issuer.Contains("HNCA")) {
                    hnca.Add(cert);
                }
            }
            // Matches are collected during the loop and removed in one call afterwards, so the
            // store is not changed while its certificates are being read.
            store.RemoveRange(hnca);
            store.Close();
        }

        public void OpenViewCert(string certBase64) {
            // ToString(true) gives the certificate's verbose multi-line text.
            MessageBox.Show(ToCert(certBase64).ToString(true));
        }

        public void freeDLL() {
            // After clearing, FindKey returns null and the device counts are 0 until an Init
            // method reads again.
            keys.Clear();
            htKeys.Clear();
            yyKeys.Clear();
        }
    }
}
