namespace SpectrometerUI
{
    partial class DeviceSetting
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
            this.label1 = new System.Windows.Forms.Label();
            this.nudIndex = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nudExposure = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.nudExposureTimes = new System.Windows.Forms.NumericUpDown();
            this.chkMidVal = new System.Windows.Forms.CheckBox();
            this.chkSoftTrigger = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.nudBlackLevel = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudExposure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudExposureTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBlackLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "设备序号";
            // 
            // nudIndex
            // 
            this.nudIndex.Location = new System.Drawing.Point(110, 13);
            this.nudIndex.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.nudIndex.Name = "nudIndex";
            this.nudIndex.Size = new System.Drawing.Size(100, 21);
            this.nudIndex.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "积分时间(ms)";
            // 
            // nudExposure
            // 
            this.nudExposure.Location = new System.Drawing.Point(110, 40);
            this.nudExposure.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.nudExposure.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudExposure.Name = "nudExposure";
            this.nudExposure.Size = new System.Drawing.Size(100, 21);
            this.nudExposure.TabIndex = 3;
            this.nudExposure.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "积分次数";
            // 
            // nudExposureTimes
            // 
            this.nudExposureTimes.Location = new System.Drawing.Point(110, 67);
            this.nudExposureTimes.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudExposureTimes.Name = "nudExposureTimes";
            this.nudExposureTimes.Size = new System.Drawing.Size(100, 21);
            this.nudExposureTimes.TabIndex = 5;
            this.nudExposureTimes.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkMidVal
            // 
            this.chkMidVal.AutoSize = true;
            this.chkMidVal.Location = new System.Drawing.Point(22, 96);
            this.chkMidVal.Name = "chkMidVal";
            this.chkMidVal.Size = new System.Drawing.Size(48, 16);
            this.chkMidVal.TabIndex = 6;
            this.chkMidVal.Text = "中值";
            this.chkMidVal.UseVisualStyleBackColor = true;
            // 
            // chkSoftTrigger
            // 
            this.chkSoftTrigger.AutoSize = true;
            this.chkSoftTrigger.Location = new System.Drawing.Point(110, 96);
            this.chkSoftTrigger.Name = "chkSoftTrigger";
            this.chkSoftTrigger.Size = new System.Drawing.Size(60, 16);
            this.chkSoftTrigger.TabIndex = 7;
            this.chkSoftTrigger.Text = "软触发";
            this.chkSoftTrigger.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 125);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "黑电平";
            // 
            // nudBlackLevel
            // 
            this.nudBlackLevel.Location = new System.Drawing.Point(110, 121);
            this.nudBlackLevel.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudBlackLevel.Name = "nudBlackLevel";
            this.nudBlackLevel.Size = new System.Drawing.Size(100, 21);
            this.nudBlackLevel.TabIndex = 9;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(40, 158);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(125, 158);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // DeviceSetting
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(240, 196);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.nudBlackLevel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chkSoftTrigger);
            this.Controls.Add(this.chkMidVal);
            this.Controls.Add(this.nudExposureTimes);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nudExposure);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudIndex);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "运行设置";
            ((System.ComponentModel.ISupportInitialize)(this.nudIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudExposure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudExposureTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBlackLevel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudIndex;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudExposure;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudExposureTimes;
        private System.Windows.Forms.CheckBox chkMidVal;
        private System.Windows.Forms.CheckBox chkSoftTrigger;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nudBlackLevel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
