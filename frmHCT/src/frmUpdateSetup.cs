// System settings: the update-check and notice switches in conf.config (value "Checked" or "Unchecked").
using System;
using System.Windows.Forms;
using System.Xml;

namespace frmHCT {
    public partial class frmUpdateSetup : Form {
        /// <summary>
        /// A relative path, so Load and Save both resolve it against the process's current working
        /// directory and read and write the same file.
        /// </summary>
        private string strConfigAddr = "conf.config";

        public frmUpdateSetup() {
            InitializeComponent();
        }

        private void frmUpdateSetup_Load(object sender, EventArgs e) {
            XmlDocument doc = new XmlDocument();
            doc.Load(strConfigAddr);
            // Any value other than exactly "Checked" leaves the box unchecked, including a missing
            // key, since GetValue then returns "".
            chkUpdate.Checked = GetValue(doc, "IsStartUpdata") == "Checked";
            chkNotify.Checked = GetValue(doc, "IsStartGetHNCAnotify") == "Checked";
        }

        private void btnSave_Click(object sender, EventArgs e) {
            XmlDocument doc = new XmlDocument();
            // Keeps the file's existing indentation and line breaks through Save, so only the two
            // value attributes change.
            doc.PreserveWhitespace = true;
            doc.Load(strConfigAddr);
            // ThreeState is not set on these boxes, so CheckState.ToString() gives "Checked" or
            // "Unchecked", the same strings the Load handler compares against.
            SetValue(doc, "IsStartUpdata", chkUpdate.CheckState.ToString());
            SetValue(doc, "IsStartGetHNCAnotify", chkNotify.CheckState.ToString());
            doc.Save(strConfigAddr);
            this.DialogResult = DialogResult.OK;
        }

        private static string GetValue(XmlDocument doc, string key) {
            // The key is pasted into the XPath between single quotes, so it must not contain an
            // apostrophe.
            XmlNode node = doc.SelectSingleNode("//appSettings/add[@key='" + key + "']/@value");
            return node == null ? "" : node.Value;
        }

        private static void SetValue(XmlDocument doc, string key, string value) {
            XmlElement add = (XmlElement)doc.SelectSingleNode("//appSettings/add[@key='" + key + "']");
            // With no matching add element, a new one is appended under the first appSettings
            // element, which must already exist.
            if (add == null) {
                add = doc.CreateElement("add");
                add.SetAttribute("key", key);
                doc.SelectSingleNode("//appSettings").AppendChild(add);
            }
            add.SetAttribute("value", value);
        }
    }
}
