/*
 * A test window drives the shared SDK singleton from three buttons. btnInit initializes the SDK
 * and, on success, shows the device count and the serial number and name of device 0, while
 * btnDestroy releases it. btnGetData reads device 0, which needs a successful init first to build
 * the wavelength table, and shows LastError on failure.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Spectrometer
{
  class TestForm : Form
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox edtNum;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox edtSN;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox edtName;
    private System.Windows.Forms.Button btnInit;
    private System.Windows.Forms.Button btnDestroy;
    private System.Windows.Forms.Button btnGetData;

    public TestForm()
    {
      InitializeComponent();
    }

    private void btnInit_Click(object sender, EventArgs e)
    {
      // A second init without destroy in between fails and reports that the SDK is already
      // initialized.
      if (!SDK.Instance.init())
      {
        MessageBox.Show(SDK.Instance.LastError);
        return;
      }

      edtNum.Text = SDK.Instance.getDeviceCount().ToString();
      string Value;
      if(SDK.Instance.getSerialNumber(0, out Value))
      {
        edtSN.Text = Value;
      }
      if (SDK.Instance.getDeviceName(0, out Value))
      {
        edtName.Text = Value;
      }
    }

    private void btnDestroy_Click(object sender, EventArgs e)
    {
      SDK.Instance.destroy();
    }

    private void btnGetData_Click(object sender, EventArgs e)
    {
      // This is a test, so set integral times to 5
      SDK.Instance.IntegralTimes = 5;

      SDK.WaveData[] arData;
      if (!SDK.Instance.getData(0, out arData))
      {
        MessageBox.Show(SDK.Instance.LastError);
        return;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.label1 = new System.Windows.Forms.Label();
      this.edtNum = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.edtSN = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.edtName = new System.Windows.Forms.TextBox();
      this.btnInit = new System.Windows.Forms.Button();
      this.btnDestroy = new System.Windows.Forms.Button();
      this.btnGetData = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(32, 15);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(29, 12);
      this.label1.TabIndex = 0;
      this.label1.Text = "数量";
      // 
      // edtNum
      // 
      this.edtNum.Location = new System.Drawing.Point(79, 12);
      this.edtNum.Name = "edtNum";
      this.edtNum.ReadOnly = true;
      this.edtNum.Size = new System.Drawing.Size(100, 21);
      this.edtNum.TabIndex = 1;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(32, 42);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(41, 12);
      this.label2.TabIndex = 0;
      this.label2.Text = "序列号";
      // 
      // edtSN
      // 
      this.edtSN.Location = new System.Drawing.Point(79, 39);
      this.edtSN.Name = "edtSN";
      this.edtSN.ReadOnly = true;
      this.edtSN.Size = new System.Drawing.Size(100, 21);
      this.edtSN.TabIndex = 1;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(32, 69);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(29, 12);
      this.label3.TabIndex = 0;
      this.label3.Text = "名称";
      // 
      // edtName
      // 
      this.edtName.Location = new System.Drawing.Point(79, 66);
      this.edtName.Name = "edtName";
      this.edtName.ReadOnly = true;
      this.edtName.Size = new System.Drawing.Size(100, 21);
      this.edtName.TabIndex = 1;
      // 
      // btnInit
      // 
      this.btnInit.Location = new System.Drawing.Point(34, 191);
      this.btnInit.Name = "btnInit";
      this.btnInit.Size = new System.Drawing.Size(75, 23);
      this.btnInit.TabIndex = 2;
      this.btnInit.Text = "连接";
      this.btnInit.UseVisualStyleBackColor = true;
      this.btnInit.Click += new System.EventHandler(this.btnInit_Click);
      // 
      // btnDestroy
      // 
      this.btnDestroy.Location = new System.Drawing.Point(115, 191);
      this.btnDestroy.Name = "btnDestroy";
      this.btnDestroy.Size = new System.Drawing.Size(75, 23);
      this.btnDestroy.TabIndex = 2;
      this.btnDestroy.Text = "断开";
      this.btnDestroy.UseVisualStyleBackColor = true;
      this.btnDestroy.Click += new System.EventHandler(this.btnDestroy_Click);
      // 
      // btnGetData
      // 
      this.btnGetData.Location = new System.Drawing.Point(79, 131);
      this.btnGetData.Name = "btnGetData";
      this.btnGetData.Size = new System.Drawing.Size(75, 23);
      this.btnGetData.TabIndex = 2;
      this.btnGetData.Text = "获取数据";
      this.btnGetData.UseVisualStyleBackColor = true;
      this.btnGetData.Click += new System.EventHandler(this.btnGetData_Click);
      // 
      // TestForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(308, 243);
      this.Controls.Add(this.btnDestroy);
      this.Controls.Add(this.btnGetData);
      this.Controls.Add(this.btnInit);
      this.Controls.Add(this.edtName);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.edtSN);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.edtNum);
      this.Controls.Add(this.label1);
      this.Name = "TestForm";
      this.Text = "TestForm";
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
