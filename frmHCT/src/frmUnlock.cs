// Unlocks a locked key: the user gets an unlock code from the CA's service line and sets a new PIN.
using System;
using System.Windows.Forms;

namespace frmHCT {
    partial class frmUnlock : Form {
        private string devName;
        private CertOperate co;

        public frmUnlock(string devName, string keyId, string certDN, string certSN, CertOperate co) {
            InitializeComponent();
            this.devName = devName;
            this.co = co;
            this.txtDevName.Text = devName;
            this.txtCertDN.Text = certDN;
            this.txtCertSN.Text = certSN;
        }

        // Mono keeps each closed MessageBox owned by this dialog; letting them go here keeps their
        // finalizers from laying out this dialog after its fonts are gone (a crash at exit).
        protected override void OnFormClosed(FormClosedEventArgs e) {
            foreach (Form f in this.OwnedForms) {
                f.Owner = null;
            }
            base.OnFormClosed(e);
        }

        private void btnUnlock_Click(object sender, EventArgs e) {
            if (txtUnlockCode.Text.Trim() == "") {
                MessageBox.Show("请输入解锁码！");
                return;
            }
            if (txtNewPin.Text == "") {
                MessageBox.Show("请输入新密码！");
                return;
            }
            if (txtNewPin.Text != txtConfirmPin.Text) {
                MessageBox.Show("两次输入的新密码不一致！");
                return;
            }
            int iRet = co.UnblockPin(devName, txtUnlockCode.Text.Trim(), txtNewPin.Text);
            if (0 == iRet) {
                MessageBox.Show("解锁成功");
                this.DialogResult = DialogResult.OK;
                return;
            }
            MessageBox.Show("解锁失败！错误码：" + iRet);
        }
    }
}
