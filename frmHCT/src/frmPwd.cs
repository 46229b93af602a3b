// PIN entry for verifying a key's PIN; FormMain reads UKeyPwd after 确定.
using System;
using System.Windows.Forms;

namespace frmHCT {
    public partial class frmPwd : Form {
        public frmPwd() {
            InitializeComponent();
        }

        public string UKeyPwd {
            get {
                return this.txtPwd.Text;
            }
        }

        private void btnOK_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
        }
    }
}
