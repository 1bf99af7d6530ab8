/*
 * Holds the device id that SysUtils.getDeviceInfo fills in.
 */
namespace Renbemex.Model
{
    public class DeviceInfo
    {
        public string UDID;
    }
}
