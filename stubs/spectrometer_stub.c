/*
 * Stand-in for the spectrometer's native driver "Spectrometers Control LT G.dll", which cannot be
 * had off Windows. The build compiles it under that exact file name into each program's output
 * folder. It acts as a plain spectrometer: LT_DEVICES devices (2 when unset), 2048 pixels each,
 * and a simulated spectrum. On Windows the vendor's DLL is used instead.
 */
#include <math.h>
#include <stdio.h>
#include <stdlib.h>

#define MAX_DEVICES 16
#define PIXELS 2048
#define MAX_INTENSITY 65535.0
#define DARK_LEVEL 1000.0

static int s_count = 0;
static double s_integralMs[MAX_DEVICES];
static int s_extTrigger[MAX_DEVICES];

/* Returns 0 for a valid, open device, or the driver's error code. */
static int check(int index)
{
  if (s_count == 0)
    return -3;
  if (index < 0 || index >= s_count)
    return -1;
  return 0;
}

static double minWave(int index) { return 350.0 - 150.0 * index; }
static double maxWave(int index) { return 1100.0 - 100.0 * index; }

void LTs_InitAllSpectrometers(void)
{
  const char *env = getenv("LT_DEVICES");
  s_count = env ? atoi(env) : 2;
  if (s_count < 0)
    s_count = 0;
  if (s_count > MAX_DEVICES)
    s_count = MAX_DEVICES;
  for (int i = 0; i < s_count; i++)
  {
    s_integralMs[i] = 100;
    s_extTrigger[i] = 0;
  }
}

void LTs_ReleaseAllSpectrometers(void)
{
  s_count = 0;
}

int LTs_GetSpectrometerCount(void)
{
  return s_count;
}

static int writeText(int index, char *buffer, const char *format)
{
  int rel = check(index);
  if (rel < 0)
    return rel;
  sprintf(buffer, format, index);
  return 0;
}

int LTs_GetSerialNumber(int index, char *serialNumber)
{
  return writeText(index, serialNumber, "LTG2048%03d");
}

int LTs_GetDeviceName(int index, char *deviceName)
{
  return writeText(index, deviceName, "LT-G%d");
}

int LTs_GetVersionInfo(int index, char *verInfo)
{
  return writeText(index, verInfo, "FW 1.%d");
}

int LTs_SetIntegralTimeMS2(int index, double msTime)
{
  int rel = check(index);
  if (rel < 0)
    return rel;
  if (msTime < 1 || msTime > 60000)
    return -2;
  s_integralMs[index] = msTime;
  return 0;
}

int LTs_GetDevWavelengthRangeNm(int index, double *minWavelength, double *maxWavelength)
{
  int rel = check(index);
  if (rel < 0)
    return rel;
  *minWavelength = minWave(index);
  *maxWavelength = maxWave(index);
  return 0;
}

int LTs_GetDevPixelCount(int index)
{
  int rel = check(index);
  return rel < 0 ? rel : PIXELS;
}

int LTs_GetIntensityRange(int index, double *minIntensity, double *maxIntensity)
{
  int rel = check(index);
  if (rel < 0)
    return rel;
  *minIntensity = 0;
  *maxIntensity = MAX_INTENSITY;
  return 0;
}

static int setTrigger(int index, int external)
{
  int rel = check(index);
  if (rel < 0)
    return rel;
  s_extTrigger[index] = external;
  return 0;
}

int LTs_SetFreeRun(int index)
{
  return setTrigger(index, 0);
}

int LTs_SetExtTrigger(int index)
{
  return setTrigger(index, 1);
}

int LTs_GetWavelengthNmData(int index, double *wavelengthData)
{
  int rel = check(index);
  if (rel < 0)
    return rel;
  for (int i = 0; i < PIXELS; i++)
    wavelengthData[i] = minWave(index) + (maxWave(index) - minWave(index)) * i / (PIXELS - 1);
  return PIXELS;
}

int LTs_GetIntensityData(int index, int *intensityData)
{
  /* Peak centres as fractions of the pixel range, with widths in pixels. */
  static const double centres[] = { 0.2, 0.45, 0.7 };
  static const double widths[] = { 30, 60, 20 };
  static const double heights[] = { 0.6, 1.0, 0.4 };
  int rel = check(index);
  if (rel < 0)
    return rel;
  /* No trigger line exists here, so a wait for an external trigger always fails. */
  if (s_extTrigger[index])
    return -4;
  for (int i = 0; i < PIXELS; i++)
  {
    double value = DARK_LEVEL + (rand() % 41 - 20);
    for (int p = 0; p < 3; p++)
    {
      double d = (i - centres[p] * PIXELS) / widths[p];
      value += heights[p] * 150.0 * s_integralMs[index] * exp(-d * d / 2);
    }
    intensityData[i] = (int)(value > MAX_INTENSITY ? MAX_INTENSITY : (value < 0 ? 0 : value));
  }
  return PIXELS;
}
