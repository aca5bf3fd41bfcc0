/*
 * Fills a read-only list with one row per spectrometer index, from 0 below the SDK's device count.
 * Each row holds the index and then six SDK queries in column order. A query that returns false
 * puts LastError in its cell, so every row keeps seven cells.
 */
using Spectrometer;
using System.Windows.Forms;

namespace SpectrometerUI
{
    /// <summary>
    /// Read-only list of every connected spectrometer. Where a read fails, SDK.LastError stands in
    /// its place.
    /// </summary>
    public partial class DeviceInfoFrm : Form
    {
        public DeviceInfoFrm()
        {
            InitializeComponent();
            // The count is read again on each pass, and with no devices the list stays empty.
            for (int i = 0; i < SDK.Instance.getDeviceCount(); i++)
            {
                string strSN, strName, strVerInfo;
                double minWave, maxWave, minIntensity, maxIntensity;
                int pixNum;
                var item = lvDevices.Items.Add(i.ToString());
                item.SubItems.Add(SDK.Instance.getSerialNumber(i, out strSN) ? strSN : SDK.Instance.LastError);
                item.SubItems.Add(SDK.Instance.getDeviceName(i, out strName) ? strName : SDK.Instance.LastError);
                item.SubItems.Add(SDK.Instance.getVersionInfo(i, out strVerInfo) ? strVerInfo : SDK.Instance.LastError);
                // Range pairs are joined as text, so 200 and 1000 show as "200 - 1000".
                item.SubItems.Add(SDK.Instance.getDevWavelengthRange(i, out minWave, out maxWave) ? minWave + " - " + maxWave : SDK.Instance.LastError);
                item.SubItems.Add(SDK.Instance.getDevPixelCount(i, out pixNum) ? pixNum.ToString() : SDK.Instance.LastError);
                item.SubItems.Add(SDK.Instance.getIntensityRange(i, out minIntensity, out maxIntensity) ? minIntensity + " - " + maxIntensity : SDK.Instance.LastError);
            }
        }
    }
}
