namespace SpectrometerUI
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmiSpectrometer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReinit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDeviceSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeviceInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.数据处理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiImport = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.edtEndWaveLen = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.edtStartWaveLen = new System.Windows.Forms.TextBox();
            this.lblMinIntensity = new System.Windows.Forms.Label();
            this.lblMaxIntensity = new System.Windows.Forms.Label();
            this.lblWaveMin = new System.Windows.Forms.Label();
            this.pbView = new System.Windows.Forms.PictureBox();
            this.edtGain2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.edtGain1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.edtGain0 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rbChannel2 = new System.Windows.Forms.RadioButton();
            this.rbChannel1 = new System.Windows.Forms.RadioButton();
            this.rbChannel0 = new System.Windows.Forms.RadioButton();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnGetData = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbView)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSpectrometer,
            this.数据处理ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(860, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tsmiSpectrometer
            // 
            this.tsmiSpectrometer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiReinit,
            this.toolStripMenuItem1,
            this.tsmiDeviceSetting,
            this.tsmiDeviceInfo});
            this.tsmiSpectrometer.Name = "tsmiSpectrometer";
            this.tsmiSpectrometer.Size = new System.Drawing.Size(56, 21);
            this.tsmiSpectrometer.Text = "光谱仪";
            // 
            // tsmiReinit
            // 
            this.tsmiReinit.Name = "tsmiReinit";
            this.tsmiReinit.Size = new System.Drawing.Size(124, 22);
            this.tsmiReinit.Text = "重新连接";
            this.tsmiReinit.Click += new System.EventHandler(this.tsmiReinit_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(121, 6);
            // 
            // tsmiDeviceSetting
            // 
            this.tsmiDeviceSetting.Name = "tsmiDeviceSetting";
            this.tsmiDeviceSetting.Size = new System.Drawing.Size(124, 22);
            this.tsmiDeviceSetting.Text = "运行设置";
            this.tsmiDeviceSetting.Click += new System.EventHandler(this.tsmiDeviceSetting_Click);
            // 
            // tsmiDeviceInfo
            // 
            this.tsmiDeviceInfo.Name = "tsmiDeviceInfo";
            this.tsmiDeviceInfo.Size = new System.Drawing.Size(124, 22);
            this.tsmiDeviceInfo.Text = "设备信息";
            this.tsmiDeviceInfo.Click += new System.EventHandler(this.tsmiDeviceInfo_Click);
            // 
            // 数据处理ToolStripMenuItem
            // 
            this.数据处理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiExportData,
            this.tsmiImport});
            this.数据处理ToolStripMenuItem.Name = "数据处理ToolStripMenuItem";
            this.数据处理ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.数据处理ToolStripMenuItem.Text = "数据处理";
            // 
            // tsmiExportData
            // 
            this.tsmiExportData.Name = "tsmiExportData";
            this.tsmiExportData.Size = new System.Drawing.Size(100, 22);
            this.tsmiExportData.Text = "导出";
            this.tsmiExportData.Click += new System.EventHandler(this.tsmiExportData_Click);
            // 
            // tsmiImport
            // 
            this.tsmiImport.Name = "tsmiImport";
            this.tsmiImport.Size = new System.Drawing.Size(100, 22);
            this.tsmiImport.Text = "导入";
            this.tsmiImport.Click += new System.EventHandler(this.tsmiImport_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.edtEndWaveLen);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.edtStartWaveLen);
            this.splitContainer1.Panel1.Controls.Add(this.lblMinIntensity);
            this.splitContainer1.Panel1.Controls.Add(this.lblMaxIntensity);
            this.splitContainer1.Panel1.Controls.Add(this.lblWaveMin);
            this.splitContainer1.Panel1.Controls.Add(this.pbView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.splitContainer1.Panel2.Controls.Add(this.edtGain2);
            this.splitContainer1.Panel2.Controls.Add(this.label4);
            this.splitContainer1.Panel2.Controls.Add(this.edtGain1);
            this.splitContainer1.Panel2.Controls.Add(this.label3);
            this.splitContainer1.Panel2.Controls.Add(this.edtGain0);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.rbChannel2);
            this.splitContainer1.Panel2.Controls.Add(this.rbChannel1);
            this.splitContainer1.Panel2.Controls.Add(this.rbChannel0);
            this.splitContainer1.Panel2.Controls.Add(this.btnRefresh);
            this.splitContainer1.Panel2.Controls.Add(this.btnGetData);
            this.splitContainer1.Size = new System.Drawing.Size(860, 574);
            this.splitContainer1.SplitterDistance = 500;
            this.splitContainer1.TabIndex = 1;
            // 
            // edtEndWaveLen
            // 
            this.edtEndWaveLen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.edtEndWaveLen.Location = new System.Drawing.Point(827, 477);
            this.edtEndWaveLen.Name = "edtEndWaveLen";
            this.edtEndWaveLen.Size = new System.Drawing.Size(31, 21);
            this.edtEndWaveLen.TabIndex = 2;
            this.edtEndWaveLen.Text = "1100";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(773, 482);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "结束波长";
            // 
            // edtStartWaveLen
            // 
            this.edtStartWaveLen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.edtStartWaveLen.Location = new System.Drawing.Point(92, 476);
            this.edtStartWaveLen.Name = "edtStartWaveLen";
            this.edtStartWaveLen.Size = new System.Drawing.Size(31, 21);
            this.edtStartWaveLen.TabIndex = 2;
            this.edtStartWaveLen.Text = "350";
            // 
            // lblMinIntensity
            // 
            this.lblMinIntensity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMinIntensity.Location = new System.Drawing.Point(3, 459);
            this.lblMinIntensity.Name = "lblMinIntensity";
            this.lblMinIntensity.Size = new System.Drawing.Size(36, 14);
            this.lblMinIntensity.TabIndex = 1;
            // 
            // lblMaxIntensity
            // 
            this.lblMaxIntensity.Location = new System.Drawing.Point(3, 2);
            this.lblMaxIntensity.Name = "lblMaxIntensity";
            this.lblMaxIntensity.Size = new System.Drawing.Size(36, 14);
            this.lblMaxIntensity.TabIndex = 1;
            // 
            // lblWaveMin
            // 
            this.lblWaveMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblWaveMin.AutoSize = true;
            this.lblWaveMin.Location = new System.Drawing.Point(38, 481);
            this.lblWaveMin.Name = "lblWaveMin";
            this.lblWaveMin.Size = new System.Drawing.Size(53, 12);
            this.lblWaveMin.TabIndex = 1;
            this.lblWaveMin.Text = "起始波长";
            // 
            // pbView
            // 
            this.pbView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbView.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pbView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbView.Location = new System.Drawing.Point(40, 2);
            this.pbView.Name = "pbView";
            this.pbView.Size = new System.Drawing.Size(818, 474);
            this.pbView.TabIndex = 0;
            this.pbView.TabStop = false;
            this.pbView.Paint += new System.Windows.Forms.PaintEventHandler(this.pbView_Paint);
            this.pbView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbView_MouseMove);
            // 
            // edtGain2
            // 
            this.edtGain2.Location = new System.Drawing.Point(95, 46);
            this.edtGain2.Name = "edtGain2";
            this.edtGain2.Size = new System.Drawing.Size(31, 21);
            this.edtGain2.TabIndex = 3;
            this.edtGain2.Text = "1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(64, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "增益";
            // 
            // edtGain1
            // 
            this.edtGain1.Location = new System.Drawing.Point(95, 25);
            this.edtGain1.Name = "edtGain1";
            this.edtGain1.Size = new System.Drawing.Size(31, 21);
            this.edtGain1.TabIndex = 3;
            this.edtGain1.Text = "1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(64, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "增益";
            // 
            // edtGain0
            // 
            this.edtGain0.Location = new System.Drawing.Point(95, 4);
            this.edtGain0.Name = "edtGain0";
            this.edtGain0.Size = new System.Drawing.Size(31, 21);
            this.edtGain0.TabIndex = 3;
            this.edtGain0.Text = "1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(64, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "增益";
            // 
            // rbChannel2
            // 
            this.rbChannel2.AutoSize = true;
            this.rbChannel2.ForeColor = System.Drawing.Color.White;
            this.rbChannel2.Location = new System.Drawing.Point(5, 46);
            this.rbChannel2.Name = "rbChannel2";
            this.rbChannel2.Size = new System.Drawing.Size(53, 16);
            this.rbChannel2.TabIndex = 1;
            this.rbChannel2.Text = "通道2";
            this.rbChannel2.UseVisualStyleBackColor = true;
            // 
            // rbChannel1
            // 
            this.rbChannel1.AutoSize = true;
            this.rbChannel1.ForeColor = System.Drawing.Color.White;
            this.rbChannel1.Location = new System.Drawing.Point(5, 26);
            this.rbChannel1.Name = "rbChannel1";
            this.rbChannel1.Size = new System.Drawing.Size(53, 16);
            this.rbChannel1.TabIndex = 1;
            this.rbChannel1.Text = "通道1";
            this.rbChannel1.UseVisualStyleBackColor = true;
            // 
            // rbChannel0
            // 
            this.rbChannel0.AutoSize = true;
            this.rbChannel0.Checked = true;
            this.rbChannel0.ForeColor = System.Drawing.Color.White;
            this.rbChannel0.Location = new System.Drawing.Point(5, 6);
            this.rbChannel0.Name = "rbChannel0";
            this.rbChannel0.Size = new System.Drawing.Size(53, 16);
            this.rbChannel0.TabIndex = 1;
            this.rbChannel0.TabStop = true;
            this.rbChannel0.Text = "通道0";
            this.rbChannel0.UseVisualStyleBackColor = true;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.Brown;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.ForeColor = System.Drawing.Color.White;
            this.btnRefresh.Location = new System.Drawing.Point(231, 4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(93, 62);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnGetData
            // 
            this.btnGetData.BackColor = System.Drawing.Color.Brown;
            this.btnGetData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetData.ForeColor = System.Drawing.Color.White;
            this.btnGetData.Location = new System.Drawing.Point(132, 4);
            this.btnGetData.Name = "btnGetData";
            this.btnGetData.Size = new System.Drawing.Size(93, 62);
            this.btnGetData.TabIndex = 0;
            this.btnGetData.Text = "获取数据";
            this.btnGetData.UseVisualStyleBackColor = false;
            this.btnGetData.Click += new System.EventHandler(this.btnGetData_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "CSV文件|*.csv";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "CSV文件|*.csv";
            //
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 599);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "光谱分析";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiSpectrometer;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeviceSetting;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeviceInfo;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.PictureBox pbView;
        private System.Windows.Forms.Button btnGetData;
        private System.Windows.Forms.TextBox edtStartWaveLen;
        private System.Windows.Forms.Label lblWaveMin;
        private System.Windows.Forms.TextBox edtEndWaveLen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblMaxIntensity;
        private System.Windows.Forms.Label lblMinIntensity;
        private System.Windows.Forms.RadioButton rbChannel2;
        private System.Windows.Forms.RadioButton rbChannel1;
        private System.Windows.Forms.RadioButton rbChannel0;
        private System.Windows.Forms.ToolStripMenuItem tsmiReinit;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 数据处理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportData;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ToolStripMenuItem tsmiImport;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.TextBox edtGain2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox edtGain1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox edtGain0;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnRefresh;
    }
}
