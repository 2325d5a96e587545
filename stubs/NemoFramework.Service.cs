// Stand-in for the framework's service (NemoFramework.Service), which talks to the cloud servers
// and the call engine: only the members that the SDK calls.
namespace NemoFramework.Service
{
    /// <summary>The framework's service observer; the SDK gives none of its handlers a body.</summary>
    public interface INemoServiceObserver
    {
    }

    public class NemoService
    {
        public void restGetMeetingUserUrlInfo(string callUrl)
        {
        }

        public void accessServerDisconnect()
        {
        }

        public void accessServerConnect(object connectParams)
        {
        }

        public void logMgrUpdateLogServer()
        {
        }

        public void setWhiteBordUrlPrefix(string urlPrefix)
        {
        }

        public void notifyCallMsgReceived(byte[] signalingMsg, bool isSurv)
        {
        }

        public void restGetServerSignatureInfo()
        {
        }
    }

    // Types that only appear in the signatures of handlers with an empty body.
    public class IMStatusInfo { }
}
