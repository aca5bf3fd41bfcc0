using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;

namespace Spectrometer
{
  /// <summary>
  /// Process-wide wrapper over the native spectrometer DLL. Methods report failure by returning
  /// false and setting LastError rather than throwing.
  /// </summary>
  public class SDK
  {
    #region Api
    [DllImport("Spectrometers Control LT G.dll", CallingConvention = CallingConvention.StdCall)]
    private static extern void  LTs_InitAllSpectrometers();
    [DllImport("Spectrometers Control LT G.dll", CallingConvention = CallingConvention.StdCall)]
    private static extern void LTs_ReleaseAllSpectrometers();
    [DllImport("Spectrometers Control LT G.dll", CallingConvention = CallingConvention.StdCall)]
    private static extern int LTs_GetSpectrometerCount();
    [DllImport("Spectrometers Control LT G.dll", CallingConvention = CallingConvention.StdCall)]
    private static extern int LTs_GetSerialNumber(int specIndex, byte[] serialNumber);
    [DllImport("Spectrometers Control LT G.dll", CallingConvention = CallingConvention.StdCall)]
    private static extern int LTs_GetDeviceName(int specIndex, byte[] deviceName);
    [DllImport("Spectrometers Control LT G.dll", CallingConvention = CallingConvention.StdCall)]
    private static extern int LTs_GetVersionInfo(int specIndex, byte[] verInfo);
    [DllImport("Spectrometers Control LT G.dll", CallingConvention = CallingConvention.StdCall)]
    private static extern int LTs_SetIntegralTimeMS2(int specIndex, double msTime);
    [DllImport("Spectrometers Control LT G.dll", CallingConvention = CallingConvention.StdCall)]
    private static extern int LTs_GetDevWavelengthRangeNm(int specIndex, ref double minWavelength, ref double maxWavelength);
    [DllImport("Spectrometers Control LT G.dll", CallingConvention = CallingConvention.StdCall)]
    private static extern int LTs_GetDevPixelCount(int specIndex);
    [DllImport("Spectrometers Control LT G.dll", CallingConvention = CallingConvention.StdCall)]
    private static extern int LTs_GetIntensityRange(int specIndex, ref double minIntensity, ref double maxIntensity);
    [DllImport("Spectrometers Control LT G.dll", CallingConvention = CallingConvention.StdCall)]
    private static extern int LTs_SetFreeRun(int specIndex);
    [DllImport("Spectrometers Control LT G.dll", CallingConvention = CallingConvention.StdCall)]
    private static extern int LTs_SetExtTrigger(int specIndex);
    [DllImport("Spectrometers Control LT G.dll", CallingConvention = CallingConvention.StdCall)]
    private static extern int LTs_GetWavelengthNmData(int specIndex, double[] pWavelengthData);
    [DllImport("Spectrometers Control LT G.dll", CallingConvention = CallingConvention.StdCall)]
    private static extern int LTs_GetIntensityData(int specIndex, int[] pIntensityData);
    #endregion
    
    /// <summary>
    /// Created on first use of SDK, so the constructor's copy runs before any native entry point is
    /// bound: DllImport targets load on their first call.
    /// </summary>
    private static SDK s_Ins = new SDK();

    public string LastError { get; set; } = "";
    private bool m_Inited = false;
    private int m_IntegralTimeMS = 100;
    private int m_IntegralTimes = 1;
    public bool MidValue { get; set; } = true;

    // Mapping from microspectrometer index to array of wave length values
    private Dictionary<int, double[]> m_mapWaveLen = new Dictionary<int, double[]>();

    private SDK()
    {
      // A failed copy is swallowed, and the DLL already in the base directory, if any, is what
      // gets loaded.
      try
      {
        // An 8-byte IntPtr means a 64-bit process, which can only load the x64 build of the native
        // DLL. The copy overwrites any existing file.
        if (System.IntPtr.Size == 8)
        {
          File.Copy(Application.StartupPath + "\\x64\\Spectrometers Control LT G.dll", AppDomain.CurrentDomain.BaseDirectory + "\\Spectrometers Control LT G.dll", true);
        }
        else
        {
          File.Copy(Application.StartupPath + "\\x86\\Spectrometers Control LT G.dll", AppDomain.CurrentDomain.BaseDirectory + "\\Spectrometers Control LT G.dll", true);
        }
      }
      catch(Exception )
      { }
      
    }

    public static SDK Instance
    {
      get { return s_Ins; }
    }

    /// <summary>
    /// Initializes the microspectrometer SDK. It must be called before any other
    /// method of this class is called.
    /// </summary>
    public bool init()
    {
      // A second init is refused without touching the devices; call destroy first to reconnect.
      if (m_Inited)
      {
        LastError = "Have inited";
        return false;
      }

      // Cleared first so wavelength tables from an earlier session never survive into this one.
      m_mapWaveLen.Clear();

      LTs_InitAllSpectrometers();
      int iDevNum = getDeviceCount();
      if(iDevNum <= 0)
      {
        LastError = "No device found";
        return false;
      }

      // We have to check the wave length because sometimes it will return a large number array of wave length
      double[] arLenTemp = new double[4000];
      // One 4000-entry scratch buffer is reused for every device.
      for(int i = 0; i < iDevNum; i++)
      {
        for(int j = 0; j < 4000; j++)
        {
          // Re-zeroed per device so values left by a previous, longer table cannot extend this one
          // past its terminator.
          arLenTemp[j] = 0;
        }

        // A device whose wavelength read returns 0 or less gets no table, and getData on that
        // index then fails with the reinit message.
        if(LTs_GetWavelengthNmData(i, arLenTemp) > 0)
        {
          for(int j = 0; j < 4000; j++)
          {
            // The first value below 1 ends the table. If a device fills 2048 entries,
            // arLenTemp[2048] is still 0 and a 2048-entry table is stored. If all 4000 entries are
            // 1 or more, nothing is stored for that device.
            if (arLenTemp[j] < 1)
            {
              double[] arLen = new double[j];
              for (int k = 0; k < j; k++)
              {
                arLen[k] = arLenTemp[k];
              }

              m_mapWaveLen.Add(i, arLen);
              break;
            }//if (arLenTemp[j] < 1)
          }//for (int j = 0; j < 4000; j++)
        }//if(LTs_GetWavelengthNmData(i, arLenTemp) > 0)
      }//for(int i = 0; i < iDevNum; i++)

      // Reached only with at least one device. On the early return m_Inited stays false, so
      // destroy does nothing and init can be retried.
      m_Inited = true;
      return true;
    }

    /// <summary>
    /// Destroys the resources allocated for the microspectrometer.
    /// </summary>
    public void destroy()
    {
      // Does nothing unless init has succeeded, so repeated calls are harmless.
      if(!m_Inited)
      {
        return;
      }

      LTs_ReleaseAllSpectrometers();
      m_Inited = false;
    }

    /// <summary>
    /// Update last error.
    /// </summary>
    private void updateLastError(int ErrNO)
    {
      // Translates the native library's negative return codes; any other value reads as "Unknown".
      switch(ErrNO)
      {
        case -1: LastError = "Bad spectrometer index";return;
        case -2: LastError = "Integral time out of range"; return;
        case -3: LastError = "Spectrometer not open"; return;
        case -4: LastError = "Data transport exception"; return;
        case -5: LastError = "No algorithm Dll exists"; return;

        default: LastError = "Unknown"; return;
      }
    }

    /// <summary>
    /// Gets the number of microspectrometer currently connected to the system.
    /// </summary>
    /// 
    /// <returns>The number of microspectrometer currently connected to the system.</returns>
    public int getDeviceCount()
    {
      return LTs_GetSpectrometerCount();
    }

    /// <summary>
    /// Gets the serial number of the indexed microspectrometer.
    /// </summary>
    /// <param name="Index">Index of the microspectrometer whose serial number to be gotten.</param>
    /// <param name="SN">The serial number string.</param>
    /// 
    /// <returns>True if successfully the serial number string, or Fales if error occurred.</returns>
    public bool getSerialNumber(int Index, out string SN)
    {
      SN = "";

      // The 100-byte buffer is decoded as UTF-8 and the NULs after the text are dropped.
      byte[] arData = new byte[100];
      int iRel = LTs_GetSerialNumber(Index, arData);
      if(iRel < 0)
      {
        updateLastError(iRel);
        return false;
      }

      SN = System.Text.Encoding.GetEncoding("utf-8").GetString(arData).TrimEnd('\0');
      return true;
    }

    /// <summary>
    /// Gets the name of the indexed microspectrometer.
    /// </summary>
    /// <param name="Index">Index of the microspectrometer whose name to be gotten.</param>
    /// <param name="Name">The name string.</param>
    /// 
    /// <returns>True if successfully the name string, or Fales if error occurred.</returns>
    public bool getDeviceName(int Index, out string Name)
    {
      Name = "";

      byte[] arData = new byte[100];
      int iRel = LTs_GetDeviceName(Index, arData);
      if (iRel < 0)
      {
        updateLastError(iRel);
        return false;
      }

      Name = System.Text.Encoding.GetEncoding("utf-8").GetString(arData).TrimEnd('\0');
      return true;
    }

    /// <summary>
    /// Gets the version infomation of the indexed microspectrometer.
    /// </summary>
    /// <param name="Index">Index of the microspectrometer whose version info string to be gotten.</param>
    /// <param name="VerInfo">The version info string.</param>
    /// 
    /// <returns>True if successfully the version info string, or Fales if error occurred.</returns>
    public bool getVersionInfo(int Index, out string VerInfo)
    {
      VerInfo = "";

      byte[] arData = new byte[100];
      int iRel = LTs_GetVersionInfo(Index, arData);
      if (iRel < 0)
      {
        updateLastError(iRel);
        return false;
      }

      VerInfo = System.Text.Encoding.GetEncoding("utf-8").GetString(arData).TrimEnd('\0');
      return true;
    }

    /// <summary>
    /// Set the integral time out of indexed microspectrometer.
    /// </summary>
    /// <param name="Index">Index of the microspectrometer whose integral time string to be set.</param>
    /// <param name="TimeMS">The integral time. Unit:ms</param>
    /// 
    /// <returns>True if successfully, or False if error occurred.</returns>
    public bool setIntegralTimeMS(int Index, int TimeMS)
    {
      // The value is cached only after the device accepts it. The cache is shared by all indices
      // and holds the last successful setting for any device.
      int iRel = LTs_SetIntegralTimeMS2(Index, TimeMS);
      if (0 > iRel)
      {
        updateLastError(iRel);
        return false;
      }

      m_IntegralTimeMS = TimeMS;
      return true;
    }

    /// <summary>
    /// Gets device wavelength range of the indexed microspectrometer.
    /// </summary>
    /// <param name="Index">Index of the microspectrometer whose device wavelength range to be gotten.</param>
    /// <param name="MinWavelength">The minimum wavelength.</param>
    /// <param name="MaxWavelength">The maximum wavelenth.</param>
    /// <returns>True if successfully, or False if error occurred.</returns>
    public bool getDevWavelengthRange(int Index, out double MinWavelength, out double MaxWavelength)
    {
      MinWavelength = 0;
      MaxWavelength = 0;
      int iRel = LTs_GetDevWavelengthRangeNm(Index, ref MinWavelength, ref MaxWavelength);
      if (iRel < 0)
      {
        updateLastError(iRel);
        return false;
      }

      return true;
    }

    /// <summary>
    /// Gets intensity range of the indexed microspectrometer.
    /// </summary>
    /// <param name="Index">Index of the microspectrometer whose intensity range to be gotten.</param>
    /// <param name="MinIntensity">The minimum intensity.</param>
    /// <param name="MaxIntensity">The maximum intensity.</param>
    /// <returns>True if successfully, or False if error occurred.</returns>
    public bool getIntensityRange(int Index, out double MinIntensity, out double MaxIntensity)
    {
      MinIntensity = 0;
      MaxIntensity = 0;
      int iRel = LTs_GetIntensityRange(Index, ref MinIntensity, ref MaxIntensity);
      if (iRel < 0)
      {
        updateLastError(iRel);
        return false;
      }

      return true;
    }

    /// <summary>
    /// Gets pixel count of the indexed microspectrometer.
    /// </summary>
    /// <param name="Index">Index of the microspectrometer whose pixel count to be gotten.</param>
    /// <param name="PixNum">The pixel count.</param>
    /// <returns>True if successfully, or False if error occurred.</returns>
    public bool getDevPixelCount(int Index, out int PixNum)
    {
      PixNum = 0;
      // The native call returns either the pixel count or a negative error code.
      int iRel = LTs_GetDevPixelCount(Index);
      if(iRel < 0)
      {
        updateLastError(iRel);
        return false;
      }

      PixNum = iRel;
      return true;
    }

    /// <summary>
    /// Sets the indexed microspectrometer to soft trigger mode, that is, the microspectrometer works in no trigger mode.
    /// </summary>
    /// <param name="Index">Index of the microspectrometer whose trigger mode is to be set to no trigger mode.</param>
    /// <returns>True if successfully, or False if error occurred.</returns>
    public bool setSoftTrigger(int Index)
    {
      int iRel = LTs_SetFreeRun(Index);
      if (iRel < 0)
      {
        updateLastError(iRel);
        return false;
      }

      return true;
    }

    /// <summary>
    /// Sets the indexed microspectrometer to hard trigger mode, that is, the microspectrometer works in hardware trigger mode.
    /// </summary>
    /// <param name="Index">Index of the microspectrometer whose trigger mode is to be set to hardware trigger mode.</param>
    /// <returns>True if successfully, or False if error occurred.</returns>
    public bool setHardTrigger(int Index)
    {
      int iRel = LTs_SetExtTrigger(Index);
      if (iRel < 0)
      {
        updateLastError(iRel);
        return false;
      }

      return true;
    }

    /// <summary>
    /// Number of reads combined per getData call, clamped to 1..100: 0 becomes 1, and 250 becomes
    /// 100.
    /// </summary>
    public int IntegralTimes
    {
      get { return m_IntegralTimes; }
      set
      {
        m_IntegralTimes = value;
        if(m_IntegralTimes < 1)
        {
          m_IntegralTimes = 1;
        }
        if (m_IntegralTimes > 100)
        {
          m_IntegralTimes = 100;
        }
      }
    }

    /// <summary>
    /// Structure of wave data.
    /// </summary>
    public struct WaveData
    {
      public double WaveLen;
      public int Intensity;
    }

    /// <summary>
    /// Gets the wave lenth array and the corresponding intensitys of the indexed microspectrometer.
    /// </summary>
    /// <param name="Index">Index of the microspectrometer whose data is to be gotten.</param>
    /// <param name="Data">The array of pixels read from the CCD camera.</param>
    /// <returns>True if successfully, or False if error occurred.</returns>
    public bool getData(int Index, out WaveData[] Data)
    {
      // On failure Data is an empty array, never null.
      Data = new WaveData[0];
      if(!m_mapWaveLen.ContainsKey(Index))
      {
        LastError = "Read wave length failed, please reinit";
        return false;
      }

      double[] arLen = m_mapWaveLen[Index];

      // One buffer per read, each sized to the cached wavelength table so pixels line up with
      // wavelengths.
      int[][] arData = new int[m_IntegralTimes][];

      for(int i = 0; i < m_IntegralTimes; i++)
      {
        arData[i] = new int[arLen.Length];
        // Waits one integral time before every read. This blocks the calling thread: 5 reads at
        // the default 100 ms take at least 500 ms.
        System.Threading.Thread.Sleep(m_IntegralTimeMS);
        int iRel = LTs_GetIntensityData(Index, arData[i]);
        // A return of 0 gets its own message; negatives go through the error table. Any failed
        // read discards every read taken so far.
        if (0 >= iRel)
        {
          if (0 == iRel)
          {
            LastError = "device wrong";
          }
          else
          {
            updateLastError(iRel);
          }

          return false;
        }
      }
      
      Data = new WaveData[arLen.Length];
      for (int i = 0; i < arLen.Length; i++)
      {
        Data[i].WaveLen = arLen[i];
      }
      
      if(m_IntegralTimes == 1)
      {
        for (int i = 0; i < arLen.Length; i++)
        {
          Data[i].Intensity = arData[0][i];
        }
      }//if(m_IntegralTimes == 1)
      else if(m_IntegralTimes == 2)
      {
        for (int i = 0; i < arLen.Length; i++)
        {
          // Two reads are always averaged, whatever MidValue says. Integer division truncates: 3
          // and 4 give 3.
          Data[i].Intensity = (arData[0][i] + arData[1][i])/2;
        }
      }//else if(m_IntegralTimes == 2)
      else if(MidValue)
      {
        // Median is used for three or more reads when MidValue is set, which is the default.
        List<int> lstData = new List<int>();
        for (int i = 0; i < arLen.Length; i++ )
        {
          lstData.Clear();
          for (int j = 0; j < m_IntegralTimes; j++ )
          {
            lstData.Add(arData[j][i]);
          }

          lstData.Sort();
          // Picks index count/2 of the sorted reads: [1,2,3,9,10] gives 3. For an even count it
          // takes the upper middle value: [1,2,3,4] gives 3.
          Data[i].Intensity = lstData[m_IntegralTimes / 2];
        }
      }//else if(MidValue)
      else
      {
        for (int i = 0; i < arLen.Length; i++)
        {
          int iSum = 0;
          for (int j = 0; j < m_IntegralTimes; j++)
          {
            iSum += arData[j][i];
          }

          // Truncated mean: reads 10, 11 and 11 give 32/3 = 10.
          Data[i].Intensity = iSum / m_IntegralTimes;
        }
      }

      return true;
    }
  }
}
