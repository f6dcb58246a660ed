/*
 * Decides whether a firmware version string is one this program accepts, by matching it against
 * the version list stored under supported.firmwares.
 */
namespace Spid2.Gui
{
  using System;

  using Norletec;
  using Norletec.Instruments;
  using Norletec.Meas;

  /// <summary>
  /// firmware version checks
  /// </summary>
  public static class DeviceVersion
  {
    public static bool IsSupported(string versionstring)
    {
      var tested = Version.Parse(versionstring);
      if ( null == tested)
      {
        return false;
      }

      var supported = (Version[])ThisGlobals.GetObject("supported.firmwares");
      foreach (var item in supported)
      {
        // Build is ignored: 2.3.7 matches 2.3.0.
        if (tested.Major == item.Major && tested.Minor== item.Minor)
        {
          return true;
        }
      }
      return false;
    }
  }
}
