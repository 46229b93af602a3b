/*
 * Runs the frmHCT key code against sample key folders. The constructor copies the two sample keys
 * into a temporary folder and points HNCA_UKEY_DIR at it, and Dispose clears the variable and
 * deletes the folder, so each test starts from unchanged keys. A test gets a CertOperate either
 * through FormMain's InitDev or through Keys, which calls InitHTDev and InitYYDev. It then checks
 * the device tree, the PIN results, and plug-in and unplug detection. The Collection attribute
 * puts these tests with the other frmHCT tests, which xUnit runs one at a time, because the
 * current directory and the environment variable belong to the whole process.
 */
using System;
using System.IO;
using System.Windows.Forms;
using frmHCT;
using Xunit;

namespace Security.Tests
{
    // 003 frmHCT with USB keys: each test works on its own copy of the sample keys (HNCA_UKEY_DIR),
    // one HaiTai key and one Longmai key, each with a signing (Con1) and an encryption (Con2) certificate.
    [Collection("frmHCT")]
    public class UKeyTests : IDisposable
    {
        const string HT = "HT_USBKEY_0001";
        const string LM = "LM_GM3000_0001";
        const string HTCsp = "BRITETOR-HaiTai Cryptographic Service Provider";
        const string LMCsp = "Longmai mToken GM3000(CYVIRIX) CSP V1.1";
        const string Pin = "12345678";
        const string UnlockCode = "88888888";

        /// <summary>
        /// Initialised once per test instance, and xUnit makes a new instance for each test.
        /// </summary>
        readonly string keys = Hct.TempDir();

        public UKeyTests()
        {
            // Both the sample keys and the code under test are reached from Hct.Dir.
            Directory.SetCurrentDirectory(Hct.Dir);
            foreach (string key in new[] { HT, LM })
            {
                CopyKey(Path.Combine(Hct.Dir, "ukeys", key), Path.Combine(keys, key));
            }
            // Set only after both copies are complete, so the key code never sees a partly copied
            // key.
            Environment.SetEnvironmentVariable("HNCA_UKEY_DIR", keys);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("HNCA_UKEY_DIR", null);
            // Recursive, so the copied key files and any key folder a test added are removed with
            // it.
            Directory.Delete(keys, true);
        }

        [Fact]
        public void TreeListsBothKeysWithTheirCertificates()
        {
            using (FormMain form = new FormMain())
            {
                CertOperate co = new CertOperate();
                // Puts co into the form's field named co, so the test holds the same instance that
                // InitDev uses.
                Hct.Set(form, "co", co);
                // a certificate of the CA left in the store from before is cleared on refresh
                string stale = Hct.CertBase64(Path.Combine(keys, HT, "Con1.cer"));
                co.RegCert(HTCsp, "Con1", stale, 2);
                try
                {
                    // InitDev rebuilds the tree from the key folder. The next assertion needs it
                    // to clear the stale certificate from the store.
                    Hct.Call(form, "InitDev");
                    Assert.False(co.isInIE(stale));
                }
                finally
                {
                    // Runs even when the assertion fails, so the certificate is not left in the
                    // store for later tests.
                    co.UnloadCert(stale);
                }

                TreeNodeCollection tree = Hct.Get<TreeView>(form, "trCertList").Nodes;
                // One top-level node per key folder, with the HT key first and the LM key second.
                Assert.Equal(2, tree.Count);
                AssertKey(tree[0], HT, HTCsp, "914100000000000001", "示例科技有限公司");
                AssertKey(tree[1], LM, LMCsp, "914100000000000002", "示例商贸有限公司");
            }
        }

        /// <summary>
        /// Checks one key node. Its Text and Tag are the device name and its Name is the CSP. It
        /// must have two certificate children, Con1 and Con2. Each child's Tag is "ConN|" followed
        /// by the Base64 of ConN.cer, its Name is the subject DN and its Text is the CN.
        /// </summary>
        void AssertKey(TreeNode key, string devName, string csp, string cn, string org)
        {
            Assert.Equal(devName, key.Text);
            Assert.Equal(csp, key.Name);
            Assert.Equal(devName, key.Tag.ToString());
            Assert.Equal(2, key.Nodes.Count);
            for (int i = 0; i < 2; i++)
            {
                TreeNode cert = key.Nodes[i];
                string container = "Con" + (i + 1);
                Assert.Equal(container + "|" + Hct.CertBase64(Path.Combine(keys, devName, container + ".cer")), cert.Tag);
                Assert.Equal("CN=" + cn + ", O=" + org + ", C=CN", cert.Name);
                Assert.Equal(cn, cert.Text);
            }
            // Only the encryption certificate (Con2) carries "加密" in its tooltip.
            Assert.DoesNotContain("加密", key.Nodes[0].ToolTipText);
            Assert.Contains("加密", key.Nodes[1].ToolTipText);
        }

        [Fact]
        public void PinRightWrongLockedThenUnlocked()
        {
            CertOperate co = Keys();
            Assert.Equal(HTCsp, co.GetCSPName(HT));
            // 0 means the PIN is right. Each wrong try returns the tries left, from 9 down to 1.
            // After that the key returns -1, even for the right PIN.
            Assert.Equal(0, co.VerifyPinHT(HT, Pin));
            for (int left = 9; left > 0; left--)
            {
                Assert.Equal(left, co.VerifyPinHT(HT, "00000000"));
            }
            Assert.Equal(-1, co.VerifyPinHT(HT, "00000000"));
            Assert.Equal(-1, co.VerifyPinHT(HT, Pin));

            // The unlock code clears the lock and sets 13572468 as the new PIN, and that PIN then
            // verifies with 0.
            Assert.Equal(0, co.UnblockPin(HT, UnlockCode, "13572468"));
            Assert.Equal(0, co.VerifyPinHT(HT, "13572468"));
        }

        [Fact]
        public void ChangedPinIsTheOneThatVerifies()
        {
            CertOperate co = Keys();
            Assert.Equal(LMCsp, co.GetCSPName(LM));
            Assert.Equal(0, co.ChangePinYY(LM, Pin, "87654321"));
            Assert.Equal(0, co.VerifyPinYY(LM, "87654321"));
            // The old PIN now counts as a wrong try and leaves 9 tries.
            Assert.Equal(9, co.VerifyPinYY(LM, Pin));
        }

        [Fact]
        public void KeyPluggedInOrOutWhileListening()
        {
            CertOperate co = Keys();
            // the library keeps what it last saw for the whole process: catch up with this folder first
            while (co.ListeningHTDev() != 0)
            {
            }
            while (co.ListeningYYDev() != 0)
            {
            }

            CopyKey(Path.Combine(keys, HT), Path.Combine(keys, "HT_USBKEY_0002"));
            // Returns 1 when a new key folder appears and 2 when one disappears.
            Assert.Equal(1, co.ListeningHTDev());
            Directory.Delete(Path.Combine(keys, "HT_USBKEY_0002"), true);
            Assert.Equal(2, co.ListeningHTDev());

            CopyKey(Path.Combine(keys, LM), Path.Combine(keys, "LM_GM3000_0002"));
            Assert.Equal(1, co.ListeningYYDev());
            Directory.Delete(Path.Combine(keys, "LM_GM3000_0002"), true);
            Assert.Equal(2, co.ListeningYYDev());
        }

        // A CertOperate that has read both keys, as InitDev leaves it.
        static CertOperate Keys()
        {
            // InitHTDev and InitYYDev read the HT and LM keys found under HNCA_UKEY_DIR.
            CertOperate co = new CertOperate();
            co.InitHTDev();
            co.InitYYDev();
            return co;
        }

        static void CopyKey(string from, string to)
        {
            // Copies only the top-level files of the folder; subfolders are not copied.
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            }
        }
    }
}
