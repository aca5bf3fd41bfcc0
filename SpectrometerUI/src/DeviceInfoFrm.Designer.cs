namespace SpectrometerUI
{
    partial class DeviceInfoFrm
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
            this.lvDevices = new System.Windows.Forms.ListView();
            this.chIndex = new System.Windows.Forms.ColumnHeader();
            this.chSerialNumber = new System.Windows.Forms.ColumnHeader();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chVersion = new System.Windows.Forms.ColumnHeader();
            this.chWaveRange = new System.Windows.Forms.ColumnHeader();
            this.chPixelCount = new System.Windows.Forms.ColumnHeader();
            this.chIntensityRange = new System.Windows.Forms.ColumnHeader();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvDevices
            // 
            this.lvDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chIndex,
            this.chSerialNumber,
            this.chName,
            this.chVersion,
            this.chWaveRange,
            this.chPixelCount,
            this.chIntensityRange});
            this.lvDevices.FullRowSelect = true;
            this.lvDevices.Location = new System.Drawing.Point(12, 12);
            this.lvDevices.Name = "lvDevices";
            this.lvDevices.Size = new System.Drawing.Size(620, 150);
            this.lvDevices.TabIndex = 0;
            this.lvDevices.UseCompatibleStateImageBehavior = false;
            this.lvDevices.View = System.Windows.Forms.View.Details;
            // 
            // chIndex
            // 
            this.chIndex.Text = "序号";
            this.chIndex.Width = 40;
            // 
            // chSerialNumber
            // 
            this.chSerialNumber.Text = "序列号";
            this.chSerialNumber.Width = 100;
            // 
            // chName
            // 
            this.chName.Text = "名称";
            this.chName.Width = 80;
            // 
            // chVersion
            // 
            this.chVersion.Text = "版本信息";
            this.chVersion.Width = 80;
            // 
            // chWaveRange
            // 
            this.chWaveRange.Text = "波长范围(nm)";
            this.chWaveRange.Width = 110;
            // 
            // chPixelCount
            // 
            this.chPixelCount.Text = "像素数";
            this.chPixelCount.Width = 70;
            // 
            // chIntensityRange
            // 
            this.chIntensityRange.Text = "强度范围";
            this.chIntensityRange.Width = 110;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(557, 170);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // DeviceInfoFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(644, 205);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lvDevices);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceInfoFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设备信息";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvDevices;
        private System.Windows.Forms.ColumnHeader chIndex;
        private System.Windows.Forms.ColumnHeader chSerialNumber;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chVersion;
        private System.Windows.Forms.ColumnHeader chWaveRange;
        private System.Windows.Forms.ColumnHeader chPixelCount;
        private System.Windows.Forms.ColumnHeader chIntensityRange;
        private System.Windows.Forms.Button btnClose;
    }
}
