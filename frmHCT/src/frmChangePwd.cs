// PIN change: old PIN, new PIN and its confirmation; FormMain reads StrOldPin and StrNewPin after 确定.
using System;
using System.Windows.Forms;

namespace frmHCT {
    public partial class frmChangePwd : Form {
        public frmChangePwd() {
            InitializeComponent();
        }

        public string StrOldPin {
            get {
                return this.txtOldPin.Text;
            }
        }

        public string StrNewPin {
            get {
                return this.txtNewPin.Text;
            }
        }

        // Mono keeps each closed MessageBox owned by this dialog; letting them go here keeps their
        // finalizers from laying out this dialog after its fonts are gone (a crash at exit).
        protected override void OnFormClosed(FormClosedEventArgs e) {
            foreach (Form f in this.OwnedForms) {
                f.Owner = null;
            }
            base.OnFormClosed(e);
        }

        private void btnOK_Click(object sender, EventArgs e) {
            if (txtOldPin.Text == "" || txtNewPin.Text == "" || txtConfirmPin.Text == "") {
                MessageBox.Show("请输入旧密码、新密码和确认密码！");
                return;
            }
            if (txtNewPin.Text != txtConfirmPin.Text) {
                MessageBox.Show("两次输入的新密码不一致！");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
