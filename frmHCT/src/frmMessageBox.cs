// Yes/No message box: shows strtext with strcaption as its title.
using System;
using System.Windows.Forms;

namespace frmHCT {
    public partial class frmMessageBox : Form {
        public string strtext;
        public string strcaption;

        public frmMessageBox() {
            InitializeComponent();
        }

        private void frmMessageBox_Load(object sender, EventArgs e) {
            this.lblText.Text = strtext;
            this.Text = strcaption;
        }
    }
}
