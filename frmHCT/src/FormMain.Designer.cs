namespace frmHCT {
    partial class FormMain {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            Syncfusion.Windows.Forms.Gauge.LinearRange linearRange1 = new Syncfusion.Windows.Forms.Gauge.LinearRange();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.webBrowser2 = new System.Windows.Forms.WebBrowser();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.自助服务证书下载工具ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.证书管理工具ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.更新设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.检查更新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.下载证书ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.本机环境检测ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.签名验签工具ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数字信封工具ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelCheck = new System.Windows.Forms.Panel();
            this.button5 = new System.Windows.Forms.Button();
            this.checktype = new System.Windows.Forms.Label();
            this.linearGauge_forcheck = new Syncfusion.Windows.Forms.Gauge.LinearGauge();
            this.btnCheck = new System.Windows.Forms.Button();
            this.treeViewCheck = new System.Windows.Forms.TreeView();
            this.imageList_check = new System.Windows.Forms.ImageList(this.components);
            this.panelIndex = new System.Windows.Forms.Panel();
            this.timer_forcheck = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnUnlock = new System.Windows.Forms.Button();
            this.btnChangPwd = new System.Windows.Forms.Button();
            this.btnPwd = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.timer_forNotiry = new System.Windows.Forms.Timer(this.components);
            this.timer_forUpdateNotice = new System.Windows.Forms.Timer(this.components);
            this.timer_close = new System.Windows.Forms.Timer(this.components);
            this.panelTrueIndex = new System.Windows.Forms.Panel();
            this.webBrowser_lunbo = new System.Windows.Forms.WebBrowser();
            this.webBrowserRight2 = new System.Windows.Forms.WebBrowser();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonIndex = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.panelCertControl = new System.Windows.Forms.Panel();
            this.pictureBoxSeal = new System.Windows.Forms.PictureBox();
            this.btnUnload = new System.Windows.Forms.Button();
            this.btnReg = new System.Windows.Forms.Button();
            this.trCertList = new System.Windows.Forms.TreeView();
            this.txtCertTime = new System.Windows.Forms.TextBox();
            this.txtSN = new System.Windows.Forms.TextBox();
            this.txtIssuer = new System.Windows.Forms.TextBox();
            this.txtDN = new System.Windows.Forms.TextBox();
            this.txtO = new System.Windows.Forms.TextBox();
            this.txtCN = new System.Windows.Forms.TextBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnMinimize = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.panelCheck.SuspendLayout();
            this.panelIndex.SuspendLayout();
            this.panelTrueIndex.SuspendLayout();
            this.panelCertControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSeal)).BeginInit();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowNavigation = false;
            this.webBrowser1.AllowWebBrowserDrop = false;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(660, 445);
            this.webBrowser1.TabIndex = 1;
            this.webBrowser1.WebBrowserShortcutsEnabled = false;
            this.webBrowser1.NewWindow += new System.ComponentModel.CancelEventHandler(this.webBrowser1_NewWindow);
            // 
            // webBrowser2
            // 
            this.webBrowser2.AllowWebBrowserDrop = false;
            this.webBrowser2.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser2.Location = new System.Drawing.Point(660, -1);
            this.webBrowser2.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser2.Name = "webBrowser2";
            this.webBrowser2.ScrollBarsEnabled = false;
            this.webBrowser2.Size = new System.Drawing.Size(255, 445);
            this.webBrowser2.TabIndex = 5;
            this.webBrowser2.WebBrowserShortcutsEnabled = false;
            this.webBrowser2.NewWindow += new System.ComponentModel.CancelEventHandler(this.webBrowser2_NewWindow);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "互诚通";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.自助服务证书下载工具ToolStripMenuItem,
            this.证书管理工具ToolStripMenuItem,
            this.退出ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(195, 70);
            // 
            // 自助服务证书下载工具ToolStripMenuItem
            // 
            this.自助服务证书下载工具ToolStripMenuItem.Name = "自助服务证书下载工具ToolStripMenuItem";
            this.自助服务证书下载工具ToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.自助服务证书下载工具ToolStripMenuItem.Text = "自助服务证书下载工具";
            this.自助服务证书下载工具ToolStripMenuItem.Visible = false;
            // 
            // 证书管理工具ToolStripMenuItem
            // 
            this.证书管理工具ToolStripMenuItem.Name = "证书管理工具ToolStripMenuItem";
            this.证书管理工具ToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.证书管理工具ToolStripMenuItem.Text = "证书管理工具";
            this.证书管理工具ToolStripMenuItem.Click += new System.EventHandler(this.证书管理工具ToolStripMenuItem_Click);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.更新设置ToolStripMenuItem,
            this.检查更新ToolStripMenuItem,
            this.下载证书ToolStripMenuItem,
            this.本机环境检测ToolStripMenuItem,
            this.签名验签工具ToolStripMenuItem,
            this.数字信封工具ToolStripMenuItem,
            this.关于ToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(147, 158);
            // 
            // 更新设置ToolStripMenuItem
            // 
            this.更新设置ToolStripMenuItem.Name = "更新设置ToolStripMenuItem";
            this.更新设置ToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.更新设置ToolStripMenuItem.Text = "系统设置";
            this.更新设置ToolStripMenuItem.Click += new System.EventHandler(this.更新设置ToolStripMenuItem_Click);
            // 
            // 检查更新ToolStripMenuItem
            // 
            this.检查更新ToolStripMenuItem.Name = "检查更新ToolStripMenuItem";
            this.检查更新ToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.检查更新ToolStripMenuItem.Text = "检查更新";
            this.检查更新ToolStripMenuItem.Visible = false;
            // 
            // 下载证书ToolStripMenuItem
            // 
            this.下载证书ToolStripMenuItem.Name = "下载证书ToolStripMenuItem";
            this.下载证书ToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.下载证书ToolStripMenuItem.Text = "下载证书";
            this.下载证书ToolStripMenuItem.Visible = false;
            // 
            // 本机环境检测ToolStripMenuItem
            // 
            this.本机环境检测ToolStripMenuItem.Name = "本机环境检测ToolStripMenuItem";
            this.本机环境检测ToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.本机环境检测ToolStripMenuItem.Text = "本机环境检测";
            this.本机环境检测ToolStripMenuItem.Visible = false;
            // 
            // 签名验签工具ToolStripMenuItem
            // 
            this.签名验签工具ToolStripMenuItem.Name = "签名验签工具ToolStripMenuItem";
            this.签名验签工具ToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.签名验签工具ToolStripMenuItem.Text = "签名验签工具";
            this.签名验签工具ToolStripMenuItem.Visible = false;
            // 
            // 数字信封工具ToolStripMenuItem
            // 
            this.数字信封工具ToolStripMenuItem.Name = "数字信封工具ToolStripMenuItem";
            this.数字信封工具ToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.数字信封工具ToolStripMenuItem.Text = "数字信封工具";
            this.数字信封工具ToolStripMenuItem.Visible = false;
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.关于ToolStripMenuItem.Text = "关于";
            this.关于ToolStripMenuItem.Click += new System.EventHandler(this.关于ToolStripMenuItem_Click);
            // 
            // panelCheck
            // 
            this.panelCheck.BackColor = System.Drawing.Color.Transparent;
            this.panelCheck.Controls.Add(this.button5);
            this.panelCheck.Controls.Add(this.checktype);
            this.panelCheck.Controls.Add(this.linearGauge_forcheck);
            this.panelCheck.Controls.Add(this.btnCheck);
            this.panelCheck.Controls.Add(this.treeViewCheck);
            this.panelCheck.Location = new System.Drawing.Point(0, 124);
            this.panelCheck.Name = "panelCheck";
            this.panelCheck.Size = new System.Drawing.Size(920, 445);
            this.panelCheck.TabIndex = 44;
            // 
            // button5
            // 
            this.button5.BackgroundImage = global::frmHCT.Properties.Resources.xf;
            this.button5.FlatAppearance.BorderSize = 0;
            this.button5.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.button5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button5.Location = new System.Drawing.Point(796, 23);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(80, 20);
            this.button5.TabIndex = 46;
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Visible = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            this.button5.MouseLeave += new System.EventHandler(this.button5_MouseLeave);
            this.button5.MouseHover += new System.EventHandler(this.button5_MouseHover);
            // 
            // checktype
            // 
            this.checktype.BackColor = System.Drawing.Color.Transparent;
            this.checktype.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checktype.Image = global::frmHCT.Properties.Resources.loading;
            this.checktype.Location = new System.Drawing.Point(330, 21);
            this.checktype.Name = "checktype";
            this.checktype.Size = new System.Drawing.Size(248, 22);
            this.checktype.TabIndex = 50;
            // 
            // linearGauge_forcheck
            // 
            this.linearGauge_forcheck.BackgroundGradientEndColor = System.Drawing.Color.Transparent;
            this.linearGauge_forcheck.BackgroundGradientStartColor = System.Drawing.Color.Transparent;
            this.linearGauge_forcheck.ForeColor = System.Drawing.Color.Gray;
            this.linearGauge_forcheck.GaugelabelFont = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linearGauge_forcheck.IncrementValue = 0;
            this.linearGauge_forcheck.InnerFrameGradientEndColor = System.Drawing.Color.Transparent;
            this.linearGauge_forcheck.InnerFrameGradientStartColor = System.Drawing.Color.Transparent;
            this.linearGauge_forcheck.LinearFrameType = Syncfusion.Windows.Forms.Gauge.LinearFrameType.Rectangular;
            this.linearGauge_forcheck.Location = new System.Drawing.Point(-23, 21);
            this.linearGauge_forcheck.MajorDifference = 100;
            this.linearGauge_forcheck.MajorTicksHeight = 0;
            this.linearGauge_forcheck.MaximumValue = 100F;
            this.linearGauge_forcheck.MinimumSize = new System.Drawing.Size(100, 50);
            this.linearGauge_forcheck.MinorTickCount = 50;
            this.linearGauge_forcheck.MinorTickHeight = 0;
            this.linearGauge_forcheck.MinorTickMarkColor = System.Drawing.Color.Transparent;
            this.linearGauge_forcheck.Name = "linearGauge_forcheck";
            this.linearGauge_forcheck.NeedleColor = System.Drawing.Color.Transparent;
            this.linearGauge_forcheck.OuterFrameGradientEndColor = System.Drawing.Color.Transparent;
            this.linearGauge_forcheck.OuterFrameGradientStartColor = System.Drawing.Color.Transparent;
            this.linearGauge_forcheck.PointerPlacement = Syncfusion.Windows.Forms.Gauge.Placement.Far;
            linearRange1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            linearRange1.EndValue = 650F;
            linearRange1.Height = 5;
            linearRange1.InRange = true;
            linearRange1.Name = "GaugeRange1";
            linearRange1.RangePlacement = Syncfusion.Windows.Forms.Gauge.TickPlacement.Inside;
            linearRange1.StartValue = 0F;
            this.linearGauge_forcheck.Ranges.Add(linearRange1);
            this.linearGauge_forcheck.ScaleColor = System.Drawing.Color.Transparent;
            this.linearGauge_forcheck.ShowScaleLabel = false;
            this.linearGauge_forcheck.Size = new System.Drawing.Size(983, 50);
            this.linearGauge_forcheck.TabIndex = 49;
            this.linearGauge_forcheck.Text = "linearGauge_forcheck";
            this.linearGauge_forcheck.ValueIndicatorColor = System.Drawing.Color.LawnGreen;
            // 
            // btnCheck
            // 
            this.btnCheck.Location = new System.Drawing.Point(394, 22);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(75, 23);
            this.btnCheck.TabIndex = 46;
            this.btnCheck.Text = "开始检测";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // treeViewCheck
            // 
            this.treeViewCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewCheck.BackColor = System.Drawing.Color.White;
            this.treeViewCheck.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewCheck.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeViewCheck.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)), true);
            this.treeViewCheck.FullRowSelect = true;
            this.treeViewCheck.ImageIndex = 0;
            this.treeViewCheck.ImageList = this.imageList_check;
            this.treeViewCheck.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.treeViewCheck.ItemHeight = 40;
            this.treeViewCheck.Location = new System.Drawing.Point(20, 75);
            this.treeViewCheck.Name = "treeViewCheck";
            this.treeViewCheck.RightToLeftLayout = true;
            this.treeViewCheck.SelectedImageIndex = 0;
            this.treeViewCheck.ShowLines = false;
            this.treeViewCheck.ShowPlusMinus = false;
            this.treeViewCheck.Size = new System.Drawing.Size(885, 318);
            this.treeViewCheck.TabIndex = 44;
            this.treeViewCheck.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeViewCheck_DrawNode);
            // 
            // imageList_check
            // 
            this.imageList_check.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_check.ImageStream")));
            this.imageList_check.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_check.Images.SetKeyName(0, "icon1.png");
            this.imageList_check.Images.SetKeyName(1, "icon2.png");
            this.imageList_check.Images.SetKeyName(2, "icon3.png");
            this.imageList_check.Images.SetKeyName(3, "icon4.png");
            this.imageList_check.Images.SetKeyName(4, "right.png");
            this.imageList_check.Images.SetKeyName(5, "careful.png");
            this.imageList_check.Images.SetKeyName(6, "wrong.png");
            // 
            // panelIndex
            // 
            this.panelIndex.BackColor = System.Drawing.Color.Transparent;
            this.panelIndex.Controls.Add(this.webBrowser1);
            this.panelIndex.Controls.Add(this.webBrowser2);
            this.panelIndex.Location = new System.Drawing.Point(0, 124);
            this.panelIndex.Name = "panelIndex";
            this.panelIndex.Size = new System.Drawing.Size(920, 445);
            this.panelIndex.TabIndex = 45;
            // 
            // timer_forcheck
            // 
            this.timer_forcheck.Tick += new System.EventHandler(this.timer_forcheck_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(5, 577);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 17);
            this.label1.TabIndex = 46;
            this.label1.Text = "本版号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(762, 577);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(148, 17);
            this.label2.TabIndex = 47;
            this.label2.Text = "客服电话：400-000-0000";
            // 
            // imageList2
            // 
            this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnUnlock
            // 
            this.btnUnlock.BackgroundImage = global::frmHCT.Properties.Resources.zsjs;
            this.btnUnlock.FlatAppearance.BorderSize = 0;
            this.btnUnlock.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnUnlock.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnUnlock.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnUnlock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUnlock.Location = new System.Drawing.Point(5, 178);
            this.btnUnlock.Name = "btnUnlock";
            this.btnUnlock.Size = new System.Drawing.Size(85, 85);
            this.btnUnlock.TabIndex = 41;
            this.toolTip1.SetToolTip(this.btnUnlock, "选择设备或者证书进行操作");
            this.btnUnlock.UseVisualStyleBackColor = true;
            this.btnUnlock.Click += new System.EventHandler(this.btnUnlock_Click);
            this.btnUnlock.MouseLeave += new System.EventHandler(this.btnUnlock_MouseLeave);
            this.btnUnlock.MouseHover += new System.EventHandler(this.btnUnlock_MouseHover);
            // 
            // btnChangPwd
            // 
            this.btnChangPwd.BackgroundImage = global::frmHCT.Properties.Resources.xgmm;
            this.btnChangPwd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnChangPwd.FlatAppearance.BorderSize = 0;
            this.btnChangPwd.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnChangPwd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnChangPwd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnChangPwd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangPwd.ForeColor = System.Drawing.Color.Transparent;
            this.btnChangPwd.Location = new System.Drawing.Point(5, 91);
            this.btnChangPwd.Name = "btnChangPwd";
            this.btnChangPwd.Size = new System.Drawing.Size(85, 85);
            this.btnChangPwd.TabIndex = 40;
            this.toolTip1.SetToolTip(this.btnChangPwd, "选择设备或者证书进行操作");
            this.btnChangPwd.UseVisualStyleBackColor = true;
            this.btnChangPwd.Click += new System.EventHandler(this.btnChangPwd_Click);
            this.btnChangPwd.MouseLeave += new System.EventHandler(this.btnChangPwd_MouseLeave);
            this.btnChangPwd.MouseHover += new System.EventHandler(this.btnChangPwd_MouseHover);
            // 
            // btnPwd
            // 
            this.btnPwd.BackgroundImage = global::frmHCT.Properties.Resources.jymm;
            this.btnPwd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPwd.FlatAppearance.BorderSize = 0;
            this.btnPwd.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnPwd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPwd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPwd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPwd.ForeColor = System.Drawing.Color.Transparent;
            this.btnPwd.Location = new System.Drawing.Point(5, 2);
            this.btnPwd.Name = "btnPwd";
            this.btnPwd.Size = new System.Drawing.Size(85, 85);
            this.btnPwd.TabIndex = 39;
            this.toolTip1.SetToolTip(this.btnPwd, "选择设备或者证书进行操作");
            this.btnPwd.UseVisualStyleBackColor = true;
            this.btnPwd.Click += new System.EventHandler(this.btnPwd_Click);
            this.btnPwd.MouseLeave += new System.EventHandler(this.btnPwd_MouseLeave);
            this.btnPwd.MouseHover += new System.EventHandler(this.btnPwd_MouseHover);
            // 
            // button2
            // 
            this.button2.BackgroundImage = global::frmHCT.Properties.Resources.key;
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.button2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(127, 55);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(125, 121);
            this.button2.TabIndex = 38;
            this.toolTip1.SetToolTip(this.button2, "刷新证书");
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button2.MouseLeave += new System.EventHandler(this.button2_MouseLeave);
            this.button2.MouseHover += new System.EventHandler(this.button2_MouseHover);
            // 
            // button6
            // 
            this.button6.BackgroundImage = global::frmHCT.Properties.Resources.copy;
            this.button6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button6.Enabled = false;
            this.button6.FlatAppearance.BorderSize = 0;
            this.button6.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.button6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button6.Location = new System.Drawing.Point(708, 15);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(200, 30);
            this.button6.TabIndex = 46;
            this.toolTip1.SetToolTip(this.button6, "复制税号到剪切板");
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            this.button6.MouseLeave += new System.EventHandler(this.button6_MouseLeave);
            this.button6.MouseHover += new System.EventHandler(this.button6_MouseHover);
            // 
            // button7
            // 
            this.button7.BackgroundImage = global::frmHCT.Properties.Resources.copysh;
            this.button7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button7.FlatAppearance.BorderSize = 0;
            this.button7.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.button7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button7.Location = new System.Drawing.Point(735, 55);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(125, 121);
            this.button7.TabIndex = 47;
            this.toolTip1.SetToolTip(this.button7, "复制税号");
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            this.button7.MouseLeave += new System.EventHandler(this.button7_MouseLeave);
            this.button7.MouseHover += new System.EventHandler(this.button7_MouseHover);
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label16.Location = new System.Drawing.Point(726, 2);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(90, 19);
            this.label16.TabIndex = 50;
            this.label16.Visible = false;
            this.label16.Click += new System.EventHandler(this.label16_Click);
            this.label16.MouseLeave += new System.EventHandler(this.label16_MouseLeave);
            this.label16.MouseHover += new System.EventHandler(this.label16_MouseHover);
            // 
            // timer_forNotiry
            // 
            this.timer_forNotiry.Tick += new System.EventHandler(this.timer_forNotiry_Tick);
            // 
            // timer_forUpdateNotice
            // 
            this.timer_forUpdateNotice.Tick += new System.EventHandler(this.timer_forUpdateNotice_Tick);
            // 
            // timer_close
            // 
            this.timer_close.Tick += new System.EventHandler(this.timer_close_Tick);
            // 
            // panelTrueIndex
            // 
            this.panelTrueIndex.BackColor = System.Drawing.Color.Transparent;
            this.panelTrueIndex.Controls.Add(this.webBrowser_lunbo);
            this.panelTrueIndex.Controls.Add(this.webBrowserRight2);
            this.panelTrueIndex.Location = new System.Drawing.Point(0, 124);
            this.panelTrueIndex.Name = "panelTrueIndex";
            this.panelTrueIndex.Size = new System.Drawing.Size(920, 445);
            this.panelTrueIndex.TabIndex = 46;
            // 
            // webBrowser_lunbo
            // 
            this.webBrowser_lunbo.AllowNavigation = false;
            this.webBrowser_lunbo.AllowWebBrowserDrop = false;
            this.webBrowser_lunbo.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser_lunbo.Location = new System.Drawing.Point(0, 0);
            this.webBrowser_lunbo.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser_lunbo.Name = "webBrowser_lunbo";
            this.webBrowser_lunbo.ScrollBarsEnabled = false;
            this.webBrowser_lunbo.Size = new System.Drawing.Size(660, 445);
            this.webBrowser_lunbo.TabIndex = 1;
            this.webBrowser_lunbo.WebBrowserShortcutsEnabled = false;
            this.webBrowser_lunbo.NewWindow += new System.ComponentModel.CancelEventHandler(this.webBrowser_lunbo_NewWindow);
            // 
            // webBrowserRight2
            // 
            this.webBrowserRight2.AllowWebBrowserDrop = false;
            this.webBrowserRight2.IsWebBrowserContextMenuEnabled = false;
            this.webBrowserRight2.Location = new System.Drawing.Point(660, -1);
            this.webBrowserRight2.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserRight2.Name = "webBrowserRight2";
            this.webBrowserRight2.ScrollBarsEnabled = false;
            this.webBrowserRight2.Size = new System.Drawing.Size(255, 445);
            this.webBrowserRight2.TabIndex = 5;
            this.webBrowserRight2.WebBrowserShortcutsEnabled = false;
            this.webBrowserRight2.NewWindow += new System.ComponentModel.CancelEventHandler(this.webBrowserRight2_NewWindow);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label4.Image = global::frmHCT.Properties.Resources.kfdh2;
            this.label4.Location = new System.Drawing.Point(616, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(208, 73);
            this.label4.TabIndex = 53;
            // 
            // buttonIndex
            // 
            this.buttonIndex.BackColor = System.Drawing.Color.Transparent;
            this.buttonIndex.BackgroundImage = global::frmHCT.Properties.Resources.button4;
            this.buttonIndex.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonIndex.FlatAppearance.BorderSize = 0;
            this.buttonIndex.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonIndex.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonIndex.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonIndex.Location = new System.Drawing.Point(18, 28);
            this.buttonIndex.Name = "buttonIndex";
            this.buttonIndex.Size = new System.Drawing.Size(90, 90);
            this.buttonIndex.TabIndex = 51;
            this.buttonIndex.UseVisualStyleBackColor = false;
            this.buttonIndex.Click += new System.EventHandler(this.buttonIndex_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Image = global::frmHCT.Properties.Resources.logo;
            this.label3.Location = new System.Drawing.Point(4, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 20);
            this.label3.TabIndex = 49;
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label18.Image = global::frmHCT.Properties.Resources.wx;
            this.label18.Location = new System.Drawing.Point(825, 25);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(76, 95);
            this.label18.TabIndex = 48;
            // 
            // panelCertControl
            // 
            this.panelCertControl.BackColor = System.Drawing.Color.Transparent;
            this.panelCertControl.BackgroundImage = global::frmHCT.Properties.Resources.背景2;
            this.panelCertControl.Controls.Add(this.button7);
            this.panelCertControl.Controls.Add(this.button6);
            this.panelCertControl.Controls.Add(this.pictureBoxSeal);
            this.panelCertControl.Controls.Add(this.btnUnload);
            this.panelCertControl.Controls.Add(this.btnReg);
            this.panelCertControl.Controls.Add(this.btnUnlock);
            this.panelCertControl.Controls.Add(this.btnChangPwd);
            this.panelCertControl.Controls.Add(this.btnPwd);
            this.panelCertControl.Controls.Add(this.button2);
            this.panelCertControl.Controls.Add(this.trCertList);
            this.panelCertControl.Controls.Add(this.txtCertTime);
            this.panelCertControl.Controls.Add(this.txtSN);
            this.panelCertControl.Controls.Add(this.txtIssuer);
            this.panelCertControl.Controls.Add(this.txtDN);
            this.panelCertControl.Controls.Add(this.txtO);
            this.panelCertControl.Controls.Add(this.txtCN);
            this.panelCertControl.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelCertControl.Location = new System.Drawing.Point(0, 124);
            this.panelCertControl.Name = "panelCertControl";
            this.panelCertControl.Size = new System.Drawing.Size(920, 445);
            this.panelCertControl.TabIndex = 2;
            // 
            // pictureBoxSeal
            // 
            this.pictureBoxSeal.Location = new System.Drawing.Point(740, 267);
            this.pictureBoxSeal.Name = "pictureBoxSeal";
            this.pictureBoxSeal.Size = new System.Drawing.Size(128, 128);
            this.pictureBoxSeal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSeal.TabIndex = 45;
            this.pictureBoxSeal.TabStop = false;
            // 
            // btnUnload
            // 
            this.btnUnload.BackgroundImage = global::frmHCT.Properties.Resources.xzzs;
            this.btnUnload.FlatAppearance.BorderSize = 0;
            this.btnUnload.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnUnload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnUnload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnUnload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUnload.Location = new System.Drawing.Point(5, 359);
            this.btnUnload.Name = "btnUnload";
            this.btnUnload.Size = new System.Drawing.Size(85, 85);
            this.btnUnload.TabIndex = 43;
            this.btnUnload.UseVisualStyleBackColor = true;
            this.btnUnload.Click += new System.EventHandler(this.btnUnload_Click);
            this.btnUnload.MouseLeave += new System.EventHandler(this.btnUnload_MouseLeave);
            this.btnUnload.MouseHover += new System.EventHandler(this.btnUnload_MouseHover);
            // 
            // btnReg
            // 
            this.btnReg.BackgroundImage = global::frmHCT.Properties.Resources.zczs;
            this.btnReg.FlatAppearance.BorderSize = 0;
            this.btnReg.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnReg.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnReg.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnReg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReg.Location = new System.Drawing.Point(5, 267);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new System.Drawing.Size(85, 85);
            this.btnReg.TabIndex = 42;
            this.btnReg.UseVisualStyleBackColor = true;
            this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
            this.btnReg.MouseLeave += new System.EventHandler(this.btnReg_MouseLeave);
            this.btnReg.MouseHover += new System.EventHandler(this.btnReg_MouseHover);
            // 
            // trCertList
            // 
            this.trCertList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.trCertList.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.trCertList.Location = new System.Drawing.Point(276, 53);
            this.trCertList.Name = "trCertList";
            this.trCertList.ShowLines = false;
            this.trCertList.ShowNodeToolTips = true;
            this.trCertList.ShowPlusMinus = false;
            this.trCertList.ShowRootLines = false;
            this.trCertList.Size = new System.Drawing.Size(350, 123);
            this.trCertList.TabIndex = 37;
            this.trCertList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trCertList_AfterSelect);
            this.trCertList.DoubleClick += new System.EventHandler(this.trCertList_DoubleClick);
            // 
            // txtCertTime
            // 
            this.txtCertTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCertTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCertTime.Location = new System.Drawing.Point(283, 400);
            this.txtCertTime.Name = "txtCertTime";
            this.txtCertTime.Size = new System.Drawing.Size(395, 18);
            this.txtCertTime.TabIndex = 36;
            this.txtCertTime.Text = "证书有效期数据";
            // 
            // txtSN
            // 
            this.txtSN.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSN.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSN.Location = new System.Drawing.Point(283, 368);
            this.txtSN.Name = "txtSN";
            this.txtSN.Size = new System.Drawing.Size(395, 18);
            this.txtSN.TabIndex = 35;
            this.txtSN.Text = "证书序列号数据";
            // 
            // txtIssuer
            // 
            this.txtIssuer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtIssuer.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIssuer.Location = new System.Drawing.Point(283, 336);
            this.txtIssuer.Name = "txtIssuer";
            this.txtIssuer.Size = new System.Drawing.Size(395, 18);
            this.txtIssuer.TabIndex = 34;
            this.txtIssuer.Text = "证书颁发者数据";
            // 
            // txtDN
            // 
            this.txtDN.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDN.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDN.Location = new System.Drawing.Point(283, 307);
            this.txtDN.Name = "txtDN";
            this.txtDN.Size = new System.Drawing.Size(395, 18);
            this.txtDN.TabIndex = 33;
            this.txtDN.Text = "证书DN项数据";
            // 
            // txtO
            // 
            this.txtO.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtO.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtO.Location = new System.Drawing.Point(283, 276);
            this.txtO.Name = "txtO";
            this.txtO.Size = new System.Drawing.Size(395, 18);
            this.txtO.TabIndex = 32;
            this.txtO.Text = "证书O项数据";
            // 
            // txtCN
            // 
            this.txtCN.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCN.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCN.Location = new System.Drawing.Point(283, 243);
            this.txtCN.Name = "txtCN";
            this.txtCN.Size = new System.Drawing.Size(395, 18);
            this.txtCN.TabIndex = 31;
            this.txtCN.Text = "证书CN项数据";
            // 
            // btnSet
            // 
            this.btnSet.BackColor = System.Drawing.Color.Transparent;
            this.btnSet.BackgroundImage = global::frmHCT.Properties.Resources.normal;
            this.btnSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSet.FlatAppearance.BorderSize = 0;
            this.btnSet.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSet.Location = new System.Drawing.Point(815, 2);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(30, 19);
            this.btnSet.TabIndex = 25;
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSet_MouseDown);
            this.btnSet.MouseLeave += new System.EventHandler(this.btnSet_MouseLeave);
            this.btnSet.MouseHover += new System.EventHandler(this.btnSet_MouseHover);
            // 
            // btnMinimize
            // 
            this.btnMinimize.BackColor = System.Drawing.Color.Transparent;
            this.btnMinimize.BackgroundImage = global::frmHCT.Properties.Resources.min;
            this.btnMinimize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMinimize.FlatAppearance.BorderSize = 0;
            this.btnMinimize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMinimize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMinimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMinimize.Location = new System.Drawing.Point(846, 2);
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.Size = new System.Drawing.Size(30, 19);
            this.btnMinimize.TabIndex = 24;
            this.btnMinimize.UseVisualStyleBackColor = false;
            this.btnMinimize.Click += new System.EventHandler(this.btnMinimize_Click);
            this.btnMinimize.MouseLeave += new System.EventHandler(this.btnMinimize_MouseLeave);
            this.btnMinimize.MouseHover += new System.EventHandler(this.btnMinimize_MouseHover);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::frmHCT.Properties.Resources.close;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(877, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(40, 19);
            this.btnClose.TabIndex = 23;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.MouseLeave += new System.EventHandler(this.btnClose_MouseLeave);
            this.btnClose.MouseHover += new System.EventHandler(this.btnClose_MouseHover);
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.Transparent;
            this.button4.BackgroundImage = global::frmHCT.Properties.Resources.button31;
            this.button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button4.FlatAppearance.BorderSize = 0;
            this.button4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Location = new System.Drawing.Point(303, 28);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(90, 90);
            this.button4.TabIndex = 4;
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Transparent;
            this.button3.BackgroundImage = global::frmHCT.Properties.Resources.button1;
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Location = new System.Drawing.Point(207, 28);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(90, 90);
            this.button3.TabIndex = 3;
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = global::frmHCT.Properties.Resources.button21;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(109, 28);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 90);
            this.button1.TabIndex = 52;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = global::frmHCT.Properties.Resources.from_bg;
            this.ClientSize = new System.Drawing.Size(920, 600);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panelCertControl);
            this.Controls.Add(this.buttonIndex);
            this.Controls.Add(this.panelTrueIndex);
            this.Controls.Add(this.panelCheck);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelIndex);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.btnMinimize);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "互诚通";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.SizeChanged += new System.EventHandler(this.FormMain_SizeChanged);
            this.DoubleClick += new System.EventHandler(this.FormMain_DoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseUp);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.panelCheck.ResumeLayout(false);
            this.panelIndex.ResumeLayout(false);
            this.panelTrueIndex.ResumeLayout(false);
            this.panelCertControl.ResumeLayout(false);
            this.panelCertControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSeal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Panel panelCertControl;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.WebBrowser webBrowser2;
        private System.Windows.Forms.TextBox txtCN;
        private System.Windows.Forms.TextBox txtO;
        private System.Windows.Forms.TextBox txtDN;
        private System.Windows.Forms.TextBox txtIssuer;
        private System.Windows.Forms.TextBox txtSN;
        private System.Windows.Forms.TextBox txtCertTime;
        private System.Windows.Forms.TreeView trCertList;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 自助服务证书下载工具ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 证书管理工具ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.Button btnReg;
        private System.Windows.Forms.Button btnUnlock;
        private System.Windows.Forms.Button btnChangPwd;
        private System.Windows.Forms.Button btnPwd;
        private System.Windows.Forms.Button btnUnload;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnMinimize;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem 更新设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 检查更新ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 下载证书ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 本机环境检测ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 签名验签工具ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 数字信封工具ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.Panel panelCheck;
        private System.Windows.Forms.TreeView treeViewCheck;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Panel panelIndex;
        private Syncfusion.Windows.Forms.Gauge.LinearGauge linearGauge_forcheck;
        private System.Windows.Forms.Timer timer_forcheck;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ImageList imageList_check;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox pictureBoxSeal;
        private System.Windows.Forms.Label checktype;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Timer timer_forNotiry;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Timer timer_forUpdateNotice;
        private System.Windows.Forms.Timer timer_close;
        private System.Windows.Forms.Panel panelTrueIndex;
        private System.Windows.Forms.WebBrowser webBrowser_lunbo;
        private System.Windows.Forms.WebBrowser webBrowserRight2;
        private System.Windows.Forms.Button buttonIndex;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
    }
}
