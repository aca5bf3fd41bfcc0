/*
 * Drives the analysis window through its buttons, menus and dialogs. Each test writes the settings
 * line, opens a fresh MainForm and reads back controls, the painted plot, the SDK state or the
 * exported file. Channel 0 draws red, channel 1 green, channel 2 blue and the mouse mark yellow.
 * Dispose resets the shared SDK and files, because the SDK is one instance for the whole process.
 */
using SpectrometerUI;
using SysaLix.Definer;
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Spectrometer.Tests
{
  /// <summary>
  /// The jobs of the analysis window, clicked as a user would, against the device stand-in.
  /// </summary>
  public class MainFormTests : IDisposable
  {
    private MainForm m_Form;
    private readonly string m_Csv = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");

    /// <summary>
    /// The settings must be written before the form is built, because the form reads them when it
    /// starts.
    /// </summary>
    private void Start(string settings)
    {
      StaticDefine.Settings = settings;
      m_Form = new MainForm();
      m_Form.Show();
    }

    /// <summary>
    /// Deleting the settings file sends the next test back to the default line
    /// "0,100,1,True,True,0".
    /// </summary>
    public void Dispose()
    {
      m_Form.Close();
      SDK.Instance.destroy();
      File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings.txt"));
      File.Delete(m_Csv);
    }

    private Control Find(string name)
    {
      // Searches nested controls too, and throws if the name is absent.
      return m_Form.Controls.Find(name, true)[0];
    }

    /// <summary>
    /// The chosen radio button picks the channel that btnGetData reads. The result is the message
    /// box text, or null when no message showed.
    /// </summary>
    private string GetData(string channel)
    {
      ((RadioButton)Find(channel)).Checked = true;
      return Modal.Click(m_Form, "btnGetData");
    }

    /// <summary>
    /// Paints the plot as the window does and returns it.
    /// </summary>
    private Bitmap Plot()
    {
      var pbView = Find("pbView");
      var bitmap = new Bitmap(pbView.Width, pbView.Height);
      pbView.DrawToBitmap(bitmap, new Rectangle(0, 0, pbView.Width, pbView.Height));
      return bitmap;
    }

    /// <summary>
    /// The column of the highest pixel of a colour, or -1 when the colour is not drawn.
    /// </summary>
    private static int TopColumn(Bitmap bitmap, Color color)
    {
      // Rows are scanned top down, so the first exact ARGB match is the highest point of that
      // colour.
      for (int y = 0; y < bitmap.Height; y++)
        for (int x = 0; x < bitmap.Width; x++)
          if (bitmap.GetPixel(x, y).ToArgb() == color.ToArgb())
            return x;
      return -1;
    }

    private float MaxIntensity()
    {
      // Paints first, so the label is read after a paint pass.
      Plot();
      return float.Parse(Find("lblMaxIntensity").Text);
    }

    [Fact]
    public void StartConnectsAndAppliesTheSavedSettings()
    {
      // The fields are index 0, exposure 100, times 3, mid value False, soft trigger True and
      // black level 0.
      Start("0,100,3,False,True,0");
      Assert.Equal(2, SDK.Instance.getDeviceCount());
      Assert.Equal(3, SDK.Instance.IntegralTimes);
      Assert.False(SDK.Instance.MidValue);
    }

    [Fact]
    public void GetDataDrawsEachChannelInItsColourOnOneScale()
    {
      Start("0,100,1,True,True,0");
      Assert.Null(GetData("rbChannel1"));
      var plot = Plot();
      Assert.NotEqual(-1, TopColumn(plot, Color.Green));
      // Only channel 1 was read, so channel 0's red is absent.
      Assert.Equal(-1, TopColumn(plot, Color.Red));
      Assert.InRange(MaxIntensity(), 15000, 17000);
      Assert.InRange(float.Parse(Find("lblMinIntensity").Text), 900, 1100);

      Assert.Null(GetData("rbChannel2"));
      Assert.NotEqual(-1, TopColumn(Plot(), Color.Blue));
    }

    [Fact]
    public void GetDataNeedsADeviceAndSoftTrigger()
    {
      // Index -1 means no device, so the read is refused before the SDK is asked.
      Start("-1,100,1,True,True,0");
      Assert.Equal("未设置设备", GetData("rbChannel0"));
      // Dispose closes only the last form, so this one is closed here.
      m_Form.Close();

      Start("0,100,1,True,False,0");
      Assert.Equal("Data transport exception", GetData("rbChannel0"));
    }

    [Fact]
    public void GainRangeAndMouseRedrawThePlot()
    {
      Start("0,100,1,True,True,0");
      GetData("rbChannel0");
      float maxIntensity = MaxIntensity();
      int width = Find("pbView").Width;
      // The tallest peak stands at 45% of the pixels: 687.5 nm on device 0.
      Assert.InRange(TopColumn(Plot(), Color.Red), width * 0.43, width * 0.47);

      // The gain of 2 should double the peak. The range 500 to 800 nm moves the 687.5 nm peak to
      // (687.5 - 500) / 300 = 62.5% of the width.
      Find("edtGain0").Text = "2";
      Find("edtStartWaveLen").Text = "500";
      Find("edtEndWaveLen").Text = "800";
      Modal.Click(m_Form, "btnRefresh");
      Assert.Equal(2 * maxIntensity, MaxIntensity(), 0);
      Assert.InRange(TopColumn(Plot(), Color.Red), width * 0.60, width * 0.65);

      Assert.Equal(-1, TopColumn(Plot(), Color.Yellow));
      // OnMouseMove is protected, so it is invoked through reflection at x 10, y 200. Afterwards
      // the pixel in the middle column of row 200 is yellow.
      typeof(Control).GetMethod("OnMouseMove", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
        .Invoke(Find("pbView"), new object[] { new MouseEventArgs(MouseButtons.None, 0, 10, 200, 0) });
      Assert.Equal(Color.Yellow.ToArgb(), Plot().GetPixel(width / 2, 200).ToArgb());
    }

    [Fact]
    public void DeviceSettingSavesAndAppliesOnlyOnOK()
    {
      Start("0,100,1,True,True,0");
      GetData("rbChannel0");
      float maxIntensity = MaxIntensity();

      Modal.ClickMenu(m_Form, "tsmiDeviceSetting", form =>
      {
        Assert.Equal(100, ((NumericUpDown)form.Controls["nudExposure"]).Value);
        ((NumericUpDown)form.Controls["nudExposure"]).Value = 200;
        ((NumericUpDown)form.Controls["nudExposureTimes"]).Value = 3;
        ((Button)form.Controls["btnOK"]).PerformClick();
      });
      Assert.Equal("0,200,3,True,True,0", StaticDefine.Settings);
      Assert.Equal(3, SDK.Instance.IntegralTimes);
      GetData("rbChannel0");
      // About 1000 is taken off as the floor seen in lblMinIntensity. Doubling exposure from 100
      // to 200 must double the rest within 10%.
      Assert.InRange(MaxIntensity() - 1000, 1.9 * (maxIntensity - 1000), 2.1 * (maxIntensity - 1000));

      Modal.ClickMenu(m_Form, "tsmiDeviceSetting", form =>
      {
        Assert.Equal(200, ((NumericUpDown)form.Controls["nudExposure"]).Value);
        ((CheckBox)form.Controls["chkSoftTrigger"]).Checked = false;
        ((Button)form.Controls["btnCancel"]).PerformClick();
      });
      // 取消 leaves the file unchanged, and soft trigger stays on, so the read still succeeds.
      Assert.Equal("0,200,3,True,True,0", StaticDefine.Settings);
      Assert.Null(GetData("rbChannel0"));
    }

    [Fact]
    public void DeviceInfoListsEverySpectrometer()
    {
      Start("0,100,1,True,True,0");
      ListView lvDevices = null;
      Modal.ClickMenu(m_Form, "tsmiDeviceInfo", form =>
      {
        lvDevices = (ListView)form.Controls["lvDevices"];
        form.Close();
      });
      Assert.Equal(2, lvDevices.Items.Count);
      var item = lvDevices.Items[1];
      Assert.Equal("1", item.SubItems[0].Text);
      Assert.Equal("LTG2048001", item.SubItems[1].Text);
      Assert.Equal("LT-G1", item.SubItems[2].Text);
      Assert.Equal("FW 1.1", item.SubItems[3].Text);
      Assert.Equal("200 - 1000", item.SubItems[4].Text);
      Assert.Equal("2048", item.SubItems[5].Text);
      Assert.Equal("0 - 65535", item.SubItems[6].Text);
    }

    [Fact]
    public void ReconnectConnectsTheDeviceChosenAfterStart()
    {
      Start("-1,100,1,True,True,0");
      Modal.ClickMenu(m_Form, "tsmiDeviceSetting", form =>
      {
        ((NumericUpDown)form.Controls["nudIndex"]).Value = 0;
        ((Button)form.Controls["btnOK"]).PerformClick();
      });
      // Choosing a device after start does not connect it, so the read still fails.
      Assert.NotNull(GetData("rbChannel0"));

      // The menu item is private, so it is reached through its field.
      Modal.Field<ToolStripItem>(m_Form, "tsmiReinit").PerformClick();
      Assert.Null(GetData("rbChannel0"));
      Assert.NotEqual(-1, TopColumn(Plot(), Color.Red));
    }

    [Fact]
    public void ExportThenImportRestoresTheSameChannels()
    {
      Start("0,100,1,True,True,0");
      GetData("rbChannel0");
      GetData("rbChannel2");
      var exported = Modal.Field<SDK.WaveData[][]>(m_Form, "m_Data");
      Modal.ClickMenu(m_Form, "tsmiExportData", Modal.ChooseFile(Modal.Field<FileDialog>(m_Form, "saveFileDialog"), m_Csv));

      var lines = File.ReadAllLines(m_Csv, Encoding.GetEncoding("GB2312"));
      // The file holds one header line and 2048 pixel lines, and wavelengths are written with one
      // decimal.
      Assert.Equal(2049, lines.Length);
      Assert.Equal("波长(nm),通道0强度,通道1强度,通道2强度", lines[0]);
      Assert.Equal("1100.0", lines[2048].Split(',')[0]);
      // Channel 1 was never read, so its column is empty.
      Assert.Equal("", lines[2048].Split(',')[2]);
      m_Form.Close();

      // Import needs no device, so index -1 is used.
      Start("-1,100,1,True,True,0");
      Modal.ClickMenu(m_Form, "tsmiImport", Modal.ChooseFile(Modal.Field<FileDialog>(m_Form, "openFileDialog"), m_Csv));
      var imported = Modal.Field<SDK.WaveData[][]>(m_Form, "m_Data");
      Assert.Null(imported[1]);
      foreach (int c in new[] { 0, 2 })
      {
        Assert.Equal(2048, imported[c].Length);
        for (int i = 0; i < 2048; i++)
        {
          Assert.Equal(exported[c][i].Intensity, imported[c][i].Intensity);
          // Wavelengths are compared to one decimal because export rounded them to one.
          Assert.Equal(exported[c][i].WaveLen, imported[c][i].WaveLen, 1);
        }
      }
      Assert.NotEqual(-1, TopColumn(Plot(), Color.Blue));

      // The header and row have different column counts, so the import shows a format message and
      // the file dialog and message box are answered in turn.
      File.WriteAllText(m_Csv, "a,b\r\n1,2,3\r\n");
      Modal.Message = null;
      Modal.ClickMenu(m_Form, "tsmiImport", Modal.ChooseFile(Modal.Field<FileDialog>(m_Form, "openFileDialog"), m_Csv), Modal.CloseMessage);
      Assert.Equal("无效的文件格式", Modal.Message);
    }

    [Fact]
    public void ClosingTheWindowDisconnects()
    {
      Start("0,100,1,True,True,0");
      m_Form.Close();
      // Close has to disconnect, leaving a device count of 0.
      Assert.Equal(0, SDK.Instance.getDeviceCount());
    }
  }
}
