/*
 * Shows the saved run settings in a dialog and, on 确定, writes them back as one comma-separated
 * line in the order MainForm.SettingInfo.load reads them.
 */
using SysaLix.Definer;
using System;
using System.Windows.Forms;

namespace SpectrometerUI
{
    /// <summary>
    /// Edits the run settings. 确定 saves them to StaticDefine.Settings; 取消 saves nothing.
    /// </summary>
    public partial class DeviceSetting : Form
    {
        public DeviceSetting()
        {
            InitializeComponent();
            MainForm.SettingInfo.load();
            // Each saved value must fit its control's range, such as -1 to 100 for the index or 1
            // to 60000 for exposure, or the NumericUpDown Value setter throws.
            nudIndex.Value = MainForm.SettingInfo.Index;
            nudExposure.Value = MainForm.SettingInfo.Exposure;
            nudExposureTimes.Value = MainForm.SettingInfo.ExposureTimes;
            chkMidVal.Checked = MainForm.SettingInfo.MidVal;
            chkSoftTrigger.Checked = MainForm.SettingInfo.SoftTrigger;
            nudBlackLevel.Value = MainForm.SettingInfo.BlackLevel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Same order as MainForm.SettingInfo.load parses.
            StaticDefine.Settings = string.Join(",", nudIndex.Value, nudExposure.Value, nudExposureTimes.Value,
                chkMidVal.Checked, chkSoftTrigger.Checked, nudBlackLevel.Value);
            // The decimals and bools join as text, so exposure 200 and times 3 give
            // "0,200,3,True,True,0". Setting DialogResult closes the dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
