// Stand-in for the framework's smaller modules (log uploader, database, call, JSON helper) and the
// room manager's QR login types: the callback interfaces the SDK implements and the types and
// members that the SDK's files use.
using Newtonsoft.Json;

namespace NemoFramework.Module.Log
{
    /// <summary>Log uploader callbacks; the SDK gives none of them a body.</summary>
    public interface ILogUploaderCallbacks
    {
    }
}

namespace NemoFramework.Module.DataCenter
{
    /// <summary>Database callbacks; the SDK gives none of them a body.</summary>
    public interface IDatabaseMgrCallbacks
    {
    }
}

namespace NemoFramework.Call
{
    // Types that only appear in the signatures of handlers with an empty body.
    public class CoChairInfo { }
    public class ConfenrenceHostRole { }
}

namespace NemoFramework.Utils.Common
{
    /// <summary>JSON through Newtonsoft.Json.</summary>
    public static class JsonUtil
    {
        public static string toJson(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>default(T) for null or unreadable text.</summary>
        public static T toObject<T>(string json)
        {
            if (json == null)
            {
                return default(T);
            }
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (JsonException)
            {
                return default(T);
            }
        }
    }
}

namespace XYNemoRoomManager.Service.ScanQR
{
    // Types that only appear in the signatures of handlers with an empty body.
    public class LoginQRInfo { }
    public class LoginQRstatus { }
    public class ScanLoginTickets { }
}
