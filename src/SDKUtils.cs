/*
 * Builds a device URI by appending an @ suffix that names the device type, such as @SOFT or @H323,
 * to the device id.
 */
using WinXYSDK;

namespace NemoSDK
{
    public class SDKUtils
    {
        /// <summary>
        /// deviceType is matched against the int values of DevType, not of SDKDeviceType.
        /// </summary>
        public static string GetUriFromDevice(string deviceId, int deviceType)
        {
            switch (deviceType)
            {
                case (int)DevType.TYPE_SOFT:
                    return deviceId + "@SOFT";
                case (int)DevType.TYPE_HARD:
                    return deviceId + "@HARD";
                case (int)DevType.TYPE_GW:
                    return deviceId + "@GW";
                case (int)DevType.TYPE_TEL:
                    return deviceId + "@TEL";
                case (int)DevType.TYPE_DESK:
                    return deviceId + "@DESK";
                case (int)DevType.TYPE_H323:
                    return deviceId + "@H323";
                case (int)DevType.TYPE_BRUCE:
                    return deviceId + "@BRUCE";
                case (int)DevType.TYPE_TVBOX:
                    return deviceId + "@TVBOX";
                // A type with no case here returns an empty string instead of throwing, and the
                // device id is dropped.
                default:
                    return "";
            }
        }
    }
}
