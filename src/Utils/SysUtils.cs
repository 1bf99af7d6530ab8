/*
 * Fills a new DeviceInfo with the device id that UnityEngine's SystemInfo reports.
 */
using Renbemex.Model;
using UnityEngine;

namespace Renbemex.Utils
{
    public class SysUtils
    {
        public DeviceInfo getDeviceInfo()
        {
            DeviceInfo deviceInfo = new DeviceInfo();
            deviceInfo.UDID = SystemInfo.deviceUniqueIdentifier;
            return deviceInfo;
        }
    }
}
