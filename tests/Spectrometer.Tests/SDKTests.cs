/*
 * Checks the SDK rules that the windows rely on: stored wavelength tables, the clamped integral
 * times and the driver error text left in LastError. The SDK is one instance per process, so
 * Dispose puts back IntegralTimes and disconnects after each test.
 */
using System;
using Xunit;

namespace Spectrometer.Tests
{
  /// <summary>
  /// The rules in SDK that the jobs rest on.
  /// </summary>
  public class SDKTests : IDisposable
  {
    private readonly SDK m_SDK = SDK.Instance;

    public void Dispose()
    {
      m_SDK.IntegralTimes = 1;
      m_SDK.destroy();
    }

    [Fact]
    public void InitStoresEachDevicesWavelengthTable()
    {
      Assert.True(m_SDK.init());
      SDK.WaveData[] arData;

      Assert.True(m_SDK.getData(0, out arData));
      Assert.Equal(2048, arData.Length);
      Assert.Equal(350, arData[0].WaveLen, 6);
      Assert.Equal(1100, arData[2047].WaveLen, 6);

      Assert.True(m_SDK.getData(1, out arData));
      Assert.Equal(200, arData[0].WaveLen, 6);
      Assert.Equal(1000, arData[2047].WaveLen, 6);

      // Only two devices exist, so index 2 fails with an empty array.
      Assert.False(m_SDK.getData(2, out arData));
      Assert.Empty(arData);
      Assert.Equal("Read wave length failed, please reinit", m_SDK.LastError);
    }

    [Fact]
    public void IntegralTimesStayWithinOneToHundred()
    {
      // Values are clamped, so 0 becomes 1 and 250 becomes 100.
      m_SDK.IntegralTimes = 0;
      Assert.Equal(1, m_SDK.IntegralTimes);
      m_SDK.IntegralTimes = 250;
      Assert.Equal(100, m_SDK.IntegralTimes);
    }

    [Fact]
    public void FailedDeviceCallsSetTheDriversErrorText()
    {
      string text;
      // Before init, every device call reports that the spectrometer is not open.
      Assert.False(m_SDK.getSerialNumber(0, out text));
      Assert.Equal("Spectrometer not open", m_SDK.LastError);

      m_SDK.init();
      Assert.False(m_SDK.getDeviceName(5, out text));
      Assert.Equal("Bad spectrometer index", m_SDK.LastError);

      Assert.False(m_SDK.setIntegralTimeMS(0, 0));
      Assert.Equal("Integral time out of range", m_SDK.LastError);

      SDK.WaveData[] arData;
      // With hard trigger set and no trigger given, the read fails with a transport error.
      Assert.True(m_SDK.setHardTrigger(0));
      Assert.False(m_SDK.getData(0, out arData));
      Assert.Equal("Data transport exception", m_SDK.LastError);
    }
  }
}
