/*
 * Acquires spectra through the SDK singleton, keeps up to three channels in memory and plots them
 * as coloured polylines on a picture box. Settings are parsed from a comma-separated string into
 * the static fields of SettingInfo. The constructor and the settings dialog then push those fields
 * to the device, and every device call is skipped while Index is negative. Acquisition, CSV import
 * and CSV export each read or replace the m_Data slots, and acquisition and import end by
 * repainting. Paint rescales every loaded channel to one shared intensity range and draws a
 * readout at the cursor row stored by mouse moves.
 */
using SysaLix.Definer;
using Spectrometer;
using static Spectrometer.SDK;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;


namespace SpectrometerUI
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// One slot per channel 0 to 2, matching the radio buttons and the red, green and blue
        /// pens; a slot stays null until acquired or imported.
        /// </summary>
        private WaveData[][] m_Data = new WaveData[3][];
        /// <summary>
        /// Cursor row in pbView; it is -1 until the first mouse move, and while it is negative
        /// Paint draws no readout line.
        /// </summary>
        private int m_MouseY = -1;
        /// <summary>
        /// Static fields shared by every handler, so a reload affects all later device calls and
        /// paints.
        /// </summary>
        internal class SettingInfo
        {
            public static int Index, Exposure, ExposureTimes;
            public static bool MidVal, SoftTrigger;
            public static int BlackLevel;
            /// <summary>
            /// Fields are assigned in string order: index, exposure, exposure times, mid value,
            /// soft trigger, black level. A missing or unparsable field throws and is swallowed, so
            /// earlier fields keep their new values and later ones keep their old ones; if nothing
            /// ever parses, Index stays at its default of 0.
            /// </summary>
            public static void load()
            {
                try
                {
                    var strs = StaticDefine.Settings.Split(',');
                    Index = Int32.Parse(strs[0]);
                    Exposure = Int32.Parse(strs[1]);
                    ExposureTimes = Int32.Parse(strs[2]);
                    MidVal = Boolean.Parse(strs[3]);
                    SoftTrigger = Boolean.Parse(strs[4]);
                    BlackLevel = Int32.Parse(strs[5]);
                }
                catch (Exception)
                {

                }
            }
        }
        public MainForm()
        {
            InitializeComponent();
            // Settings must be loaded before the Index check, and init runs before any
            // configuration call.
            SettingInfo.load();
            if (SettingInfo.Index >= 0)
            { 
                SDK.Instance.init();
                SDK.Instance.setIntegralTimeMS(SettingInfo.Index, SettingInfo.Exposure);
                SDK.Instance.IntegralTimes = SettingInfo.ExposureTimes;
                SDK.Instance.MidValue = SettingInfo.MidVal;
                if (SettingInfo.SoftTrigger)
                    SDK.Instance.setSoftTrigger(SettingInfo.Index);
                else
                    SDK.Instance.setHardTrigger(SettingInfo.Index);

            }
        }

        private void tsmiDeviceInfo_Click(object sender, EventArgs e)
        {
            DeviceInfoFrm frm = new DeviceInfoFrm();
            frm.ShowDialog();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, whether or not init was ever called.
            SDK.Instance.destroy();
        }

        private void tsmiDeviceSetting_Click(object sender, EventArgs e)
        {
            DeviceSetting frm = new DeviceSetting();
            // Only an OK result reloads, and unlike the constructor this path applies the settings
            // without calling init again.
            if(frm.ShowDialog() == DialogResult.OK)
            {
                SettingInfo.load();
                if (SettingInfo.Index >= 0)
                {
                    SDK.Instance.setIntegralTimeMS(SettingInfo.Index, SettingInfo.Exposure);
                    SDK.Instance.IntegralTimes = SettingInfo.ExposureTimes;
                    SDK.Instance.MidValue = SettingInfo.MidVal;
                    if (SettingInfo.SoftTrigger)
                        SDK.Instance.setSoftTrigger(SettingInfo.Index);
                    else
                        SDK.Instance.setHardTrigger(SettingInfo.Index);

                }
            }
        }

        private void btnGetData_Click(object sender, EventArgs e)
        {
            // Channel 0 is the fallback when neither other radio button is checked.
            var channel = 0;
            if (rbChannel1.Checked)
                channel = 1;
            else if(rbChannel2.Checked)
                channel = 2;
            try
            {
                if (SettingInfo.Index < 0)
                {
                    MessageBox.Show("未设置设备");
                    return;
                }
                // Only the selected channel's slot is replaced, so the other curves stay on
                // screen; because the argument is out, the slot is assigned even when the call
                // returns false.
                if (SDK.Instance.getData(SettingInfo.Index, out m_Data[channel]))
                {
                    pbView.Invalidate();
                }
                else
                {
                    MessageBox.Show(SDK.Instance.LastError);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void pbView_Paint(object sender, PaintEventArgs e)
        {
            // A gain box that fails to parse ends the parsing there: gains before it keep their
            // parsed values, while it and later ones stay 1.
            float[] gain = new float[] { 1, 1, 1 };
            try
            {
                gain[0] = Single.Parse(edtGain0.Text);
                gain[1] = Single.Parse(edtGain1.Text);
                gain[2] = Single.Parse(edtGain2.Text);
            }
            catch (Exception) { }
            try
            {
                // Unparsable wavelength bounds throw into the outer catch, so nothing is drawn and
                // the intensity labels are not updated.
                var min = int.Parse(edtStartWaveLen.Text);
                var max = int.Parse(edtEndWaveLen.Text);
                float maxIntensity = 0;
                float minIntensity = float.MaxValue;
                // Min and max are taken over all loaded channels after black-level subtraction and
                // gain, so all curves share one vertical scale; channels with fewer than 3 points
                // are ignored here and when drawing.
                for (int c = 0; c < 3; c++)
                {
                    var data = m_Data[c];
                    if (data != null && data.Length >= 3)
                    {
                        for (int i = 0; i < data.Length; i++)
                        {
                            if((data[i].Intensity-SettingInfo.BlackLevel)*gain[c] > maxIntensity)
                                maxIntensity = (data[i].Intensity - SettingInfo.BlackLevel) * gain[c];
                            if((data[i].Intensity - SettingInfo.BlackLevel) * gain[c] < minIntensity)
                                minIntensity = (data[i].Intensity - SettingInfo.BlackLevel) * gain[c];
                        }
                    }
                }
                lblMaxIntensity.Text = maxIntensity.ToString();
                lblMinIntensity.Text = minIntensity.ToString();
                // With no usable channel, max stays 0 and min stays float.MaxValue, so the delta
                // is negative and no curve or readout is drawn.
                float deltaIntensity = maxIntensity - minIntensity;
                for (int c = 0; c < 3; c++)
                {
                    Pen pen = Pens.Red;
                    if (c == 1)
                        pen = Pens.Green;
                    if (c == 2)
                        pen = Pens.Blue;
                    var data = m_Data[c];
                    if (data != null && data.Length >= 3)
                    {
                        float deltaWAVE = max - min;
                        if(deltaIntensity > 0 && deltaWAVE > 0)
                        {
                            // The largest value goes to the top row: with height 474, min 100,
                            // delta 1000 and value 600, y is 474 - 1 - 237 = 236.
                            int startY = pbView.Height - 1 - (int)(((data[0].Intensity - SettingInfo.BlackLevel) * gain[c] - minIntensity) / deltaIntensity * pbView.Height);
                            // Wavelength maps linearly across the width: with a range of 350 to
                            // 1100 and width 818, 725 nm lands at 375 / 750 * 818 = 409, and
                            // points outside the range fall off the surface.
                            int startX = (int)((data[0].WaveLen-min) / deltaWAVE * pbView.Width);

                            // Starting at index 0 makes the first segment zero length; each later
                            // segment joins consecutive points in array order.
                            for (int i = 0; i < data.Length; i++)
                            {
                                int y = pbView.Height - 1 - (int)(((data[i].Intensity - SettingInfo.BlackLevel) * gain[c] - minIntensity) / deltaIntensity * pbView.Height);
                                int x = (int)((data[i].WaveLen - min) / deltaWAVE * pbView.Width);
                                e.Graphics.DrawLine(pen, startX, startY, x, y);
                                startX = x;
                                startY = y;
                            }
                        }
                    }
                }
                if(deltaIntensity > 0 && m_MouseY >= 0)
                {
                    // This inverts the y mapping. For example, with mouse at 236, height 474,
                    // delta 1000 and min 100, the readout is (237 / 474) * 1000 + 100 = 600.
                    int intensity = (int)((float)(pbView.Height - 1 - m_MouseY) / pbView.Height * deltaIntensity + minIntensity);
                    e.Graphics.DrawLine(Pens.Yellow,0, m_MouseY, pbView.Width, m_MouseY);
                    e.Graphics.DrawString(string.Format("{0}", intensity), SystemFonts.DefaultFont, Brushes.Yellow, 0, m_MouseY-20);
                }
            }
            catch(Exception)
            {

            }
        }

        /// <summary>
        /// Only init and exposure are reapplied; exposure times, mid value and trigger mode are not
        /// sent again.
        /// </summary>
        private void tsmiReinit_Click(object sender, EventArgs e)
        {
            if (SettingInfo.Index >= 0)
            {
                SDK.Instance.init();
                SDK.Instance.setIntegralTimeMS(SettingInfo.Index, SettingInfo.Exposure);
            }
        }

        private void tsmiExportData_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string strContent = "波长(nm),通道0强度,通道1强度,通道2强度\r\n";
                // The row count comes from the last non-null channel, the highest-numbered one,
                // and every other loaded channel is indexed up to that same count.
                int nCount = 0;
                for (int c = 0; c < 3; c++)
                {
                    if (m_Data[c] != null)
                    {
                        nCount = m_Data[c].Length;
                    }
                }
                for(int i = 0; i < nCount; i++)
                {
                    string strLine = "";
                    // The wavelength column comes from the first loaded channel only.
                    for (int c = 0; c < 3; c++)
                    {
                        if (m_Data[c] != null)
                        {
                            strLine += m_Data[c][i].WaveLen.ToString("F1") + ",";
                            break;
                        }
                    }
                    // A channel that is not loaded leaves its cell empty but keeps its comma, so
                    // every row has the four fields that import checks for.
                    for (int c = 0; c < 3; c++)
                    {
                        if (m_Data[c] != null)
                        {
                            strLine += m_Data[c][i].Intensity.ToString();
                        }
                        if (c < 2)
                            strLine += ",";
                    }
                    strContent += strLine+"\r\n";
                }
                try
                {
                    // GB2312 matches the encoding used by import, so the Chinese header
                    // round-trips.
                    using(var sw = new System.IO.StreamWriter(saveFileDialog.FileName, false, Encoding.GetEncoding("GB2312")))
                    {
                        sw.Write(strContent);
                    }
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void tsmiImport_Click(object sender, EventArgs e)
        {
            if(openFileDialog.ShowDialog() == DialogResult.OK)
            {
                List<string> strFileLines = new List<string>();
                using(var sr = new System.IO.StreamReader(openFileDialog.FileName, Encoding.GetEncoding("GB2312")))
                {
                    string strLine = "";
                    while((strLine = sr.ReadLine()) != null)
                    {
                        strFileLines.Add(strLine);
                    }
                }
                // The first line is the header; the first data row decides which channels the file
                // holds by which intensity cells are non-empty.
                if(strFileLines.Count > 1)
                {
                    var strSegments = strFileLines[1].Split(',');
                    if(strSegments.Length != 4)
                    {
                        MessageBox.Show("无效的文件格式");
                        return;
                    }
                    bool[] chState = new bool[3];
                    if (strSegments[1].Length > 0)
                    {
                        chState[0] = true;
                        // Arrays are sized for every data line, and channels absent from the file
                        // keep whatever data they held before.
                        m_Data[0] = new WaveData[strFileLines.Count-1];
                    }
                    if (strSegments[2].Length > 0)
                    {
                        chState[1] = true;
                        m_Data[1] = new WaveData[strFileLines.Count - 1];
                    }
                    if (strSegments[3].Length > 0)
                    {
                        chState[2] = true;
                        m_Data[2] = new WaveData[strFileLines.Count - 1];
                    }
                    // Rows without exactly four fields, or that fail to parse, leave their entries
                    // unfilled.
                    for(int i = 1; i < strFileLines.Count; i++)
                    {
                        strSegments = strFileLines[i].Split(',');
                        if (strSegments.Length == 4)
                        {
                            try
                            {
                                var wave = float.Parse(strSegments[0]);
                                for (int c = 0; c < 3; c++)
                                {
                                    if (chState[c])
                                    {
                                        m_Data[c][i - 1].WaveLen = wave;
                                        // The same wavelength goes to every present channel, and
                                        // intensities must parse as integers.
                                        m_Data[c][i - 1].Intensity = int.Parse(strSegments[c + 1]);
                                    }
                                }
                            }
                            catch (Exception) { }
                        }
                    }
                }
                // Repaints even when the file has no data rows.
                pbView.Invalidate();
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Editing the gain or wavelength boxes does not repaint on its own, so this button
            // applies those edits.
            pbView.Invalidate();
        }

        private void pbView_MouseMove(object sender, MouseEventArgs e)
        {
            // Each move forces a full repaint so the readout line follows the cursor.
            m_MouseY = e.Y;
            pbView.Invalidate();
        }
    }
}
