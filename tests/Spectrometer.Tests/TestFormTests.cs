using System;
using Xunit;

namespace Spectrometer.Tests
{
  /// <summary>
  /// The jobs of the Spectrometer test window, clicked as a user would, against the device stand-in.
  /// </summary>
  public class TestFormTests : IDisposable
  {
    private readonly TestForm m_Form = new TestForm();

    public TestFormTests()
    {
      m_Form.Show();
    }

    public void Dispose()
    {
      m_Form.Close();
      SDK.Instance.destroy();
      Environment.SetEnvironmentVariable("LT_DEVICES", null);
    }

    [Fact]
    public void ConnectShowsDeviceZeroAndRefusesASecondConnect()
    {
      Assert.Null(Modal.Click(m_Form, "btnInit"));
      Assert.Equal("2", m_Form.Controls["edtNum"].Text);
      Assert.Equal("LTG2048000", m_Form.Controls["edtSN"].Text);
      Assert.Equal("LT-G0", m_Form.Controls["edtName"].Text);

      Assert.Equal("Have inited", Modal.Click(m_Form, "btnInit"));
    }

    [Fact]
    public void ConnectWithoutDevicesShowsNoDeviceFound()
    {
      Environment.SetEnvironmentVariable("LT_DEVICES", "0");
      Assert.Equal("No device found", Modal.Click(m_Form, "btnInit"));
      Assert.Equal("", m_Form.Controls["edtNum"].Text);
    }

    [Fact]
    public void DisconnectLetsConnectRunAgainAndDoesNothingBeforeIt()
    {
      Assert.Null(Modal.Click(m_Form, "btnDestroy"));
      Modal.Click(m_Form, "btnInit");
      Assert.Null(Modal.Click(m_Form, "btnDestroy"));
      Assert.Null(Modal.Click(m_Form, "btnInit"));
    }

    [Fact]
    public void GetDataReadsOnlyWhileConnected()
    {
      // The SDK lives as long as the process, so a failed connect stands in for "before any
      // connect": it leaves no wavelength table either.
      Environment.SetEnvironmentVariable("LT_DEVICES", "0");
      Modal.Click(m_Form, "btnInit");
      Environment.SetEnvironmentVariable("LT_DEVICES", null);
      Assert.Equal("Read wave length failed, please reinit", Modal.Click(m_Form, "btnGetData"));

      Modal.Click(m_Form, "btnInit");
      Assert.Null(Modal.Click(m_Form, "btnGetData"));

      Modal.Click(m_Form, "btnDestroy");
      Assert.Equal("Spectrometer not open", Modal.Click(m_Form, "btnGetData"));
    }
  }
}
