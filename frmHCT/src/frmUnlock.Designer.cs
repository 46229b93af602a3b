namespace frmHCT {
    partial class frmUnlock {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.txtDevName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCertDN = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCertSN = new System.Windows.Forms.TextBox();
            this.labelHint = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtUnlockCode = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtNewPin = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtConfirmPin = new System.Windows.Forms.TextBox();
            this.btnUnlock = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "设备名称：";
            // 
            // txtDevName
            // 
            this.txtDevName.Location = new System.Drawing.Point(110, 20);
            this.txtDevName.Name = "txtDevName";
            this.txtDevName.ReadOnly = true;
            this.txtDevName.Size = new System.Drawing.Size(290, 23);
            this.txtDevName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "证书主题：";
            // 
            // txtCertDN
            // 
            this.txtCertDN.Location = new System.Drawing.Point(110, 55);
            this.txtCertDN.Name = "txtCertDN";
            this.txtCertDN.ReadOnly = true;
            this.txtCertDN.Size = new System.Drawing.Size(290, 23);
            this.txtCertDN.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 17);
            this.label3.TabIndex = 4;
            this.label3.Text = "证书序列号：";
            // 
            // txtCertSN
            // 
            this.txtCertSN.Location = new System.Drawing.Point(110, 90);
            this.txtCertSN.Name = "txtCertSN";
            this.txtCertSN.ReadOnly = true;
            this.txtCertSN.Size = new System.Drawing.Size(290, 23);
            this.txtCertSN.TabIndex = 5;
            // 
            // labelHint
            // 
            this.labelHint.ForeColor = System.Drawing.Color.Red;
            this.labelHint.Location = new System.Drawing.Point(20, 128);
            this.labelHint.Name = "labelHint";
            this.labelHint.Size = new System.Drawing.Size(380, 20);
            this.labelHint.TabIndex = 6;
            this.labelHint.Text = "请拨打客服电话 400-000-0000 获取解锁码。";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 163);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 17);
            this.label4.TabIndex = 7;
            this.label4.Text = "解锁码：";
            // 
            // txtUnlockCode
            // 
            this.txtUnlockCode.Location = new System.Drawing.Point(110, 160);
            this.txtUnlockCode.Name = "txtUnlockCode";
            this.txtUnlockCode.Size = new System.Drawing.Size(290, 23);
            this.txtUnlockCode.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 198);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 17);
            this.label5.TabIndex = 9;
            this.label5.Text = "新密码：";
            // 
            // txtNewPin
            // 
            this.txtNewPin.Location = new System.Drawing.Point(110, 195);
            this.txtNewPin.Name = "txtNewPin";
            this.txtNewPin.PasswordChar = '*';
            this.txtNewPin.Size = new System.Drawing.Size(290, 23);
            this.txtNewPin.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 233);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 17);
            this.label6.TabIndex = 11;
            this.label6.Text = "确认新密码：";
            // 
            // txtConfirmPin
            // 
            this.txtConfirmPin.Location = new System.Drawing.Point(110, 230);
            this.txtConfirmPin.Name = "txtConfirmPin";
            this.txtConfirmPin.PasswordChar = '*';
            this.txtConfirmPin.Size = new System.Drawing.Size(290, 23);
            this.txtConfirmPin.TabIndex = 12;
            // 
            // btnUnlock
            // 
            this.btnUnlock.Location = new System.Drawing.Point(225, 270);
            this.btnUnlock.Name = "btnUnlock";
            this.btnUnlock.Size = new System.Drawing.Size(80, 28);
            this.btnUnlock.TabIndex = 13;
            this.btnUnlock.Text = "解锁";
            this.btnUnlock.UseVisualStyleBackColor = true;
            this.btnUnlock.Click += new System.EventHandler(this.btnUnlock_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(320, 270);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmUnlock
            // 
            this.AcceptButton = this.btnUnlock;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 315);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtDevName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtCertDN);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtCertSN);
            this.Controls.Add(this.labelHint);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtUnlockCode);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtNewPin);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtConfirmPin);
            this.Controls.Add(this.btnUnlock);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUnlock";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "证书解锁";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDevName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCertDN;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCertSN;
        private System.Windows.Forms.Label labelHint;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtUnlockCode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtNewPin;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtConfirmPin;
        private System.Windows.Forms.Button btnUnlock;
        private System.Windows.Forms.Button btnCancel;
    }
}
