// Stand-in for the framework's service (NemoFramework.Service), which talks to the cloud servers
// and the call engine. It keeps what the SDK asked of it in members of its own, and answers a
// call-URL lookup from a table of users that whoever plays the server fills.
using System.Collections.Generic;
using NemoFramework.Module.RestAPI;

namespace NemoFramework.Service
{
    /// <summary>The framework's service observer; the SDK gives none of its handlers a body.</summary>
    public interface INemoServiceObserver
    {
    }

    public class NemoService
    {
        /// <summary>The service created last, the one the SDK started with it uses.</summary>
        public static NemoService Current { get; private set; }

        private readonly IRestAPICallBacks restCallbacks;

        /// <summary>The server's users: call URL -> what a lookup of it answers.</summary>
        public readonly Dictionary<string, CallUrlInfoResponse> Users = new Dictionary<string, CallUrlInfoResponse>();

        public bool AccessServerConnected { get; private set; }
        public int LogServerUpdates { get; private set; }
        public string WhiteboardUrlPrefix { get; private set; }
        public int ServerSignatureRequests { get; private set; }
        /// <summary>Signalling messages handed to the engine, with their isSurv flag.</summary>
        public readonly List<(byte[] message, bool isSurv)> CallMessages = new List<(byte[] message, bool isSurv)>();
        /// <summary>The call URLs looked up, in order; locked, since a worker thread asks.</summary>
        public readonly List<string> RequestedCallUrls = new List<string>();

        public NemoService(IRestAPICallBacks restCallbacks)
        {
            this.restCallbacks = restCallbacks;
            Current = this;
        }

        /// <summary>Answers through onRestMeetingUserUrlInfo; E_NetError for an unknown call URL.</summary>
        public void restGetMeetingUserUrlInfo(string callUrl)
        {
            lock (RequestedCallUrls)
            {
                RequestedCallUrls.Add(callUrl);
            }
            CallUrlInfoResponse info;
            if (Users.TryGetValue(callUrl, out info))
                restCallbacks.onRestMeetingUserUrlInfo(info, RestAPIResults.E_Success);
            else
                restCallbacks.onRestMeetingUserUrlInfo(null, RestAPIResults.E_NetError);
        }

        public void accessServerDisconnect()
        {
            AccessServerConnected = false;
        }

        public void accessServerConnect(object connectParams)
        {
            AccessServerConnected = true;
        }

        public void logMgrUpdateLogServer()
        {
            LogServerUpdates++;
        }

        public void setWhiteBordUrlPrefix(string urlPrefix)
        {
            WhiteboardUrlPrefix = urlPrefix;
        }

        public void notifyCallMsgReceived(byte[] signalingMsg, bool isSurv)
        {
            CallMessages.Add((signalingMsg, isSurv));
        }

        public void restGetServerSignatureInfo()
        {
            ServerSignatureRequests++;
        }
    }

    // Types that only appear in the signatures of handlers with an empty body.
    public class IMStatusInfo { }
}
