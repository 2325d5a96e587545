// Stand-in for the framework's WebSocket module (NemoFramework.Module.WebSocket): the access
// server, whiteboard and annotation callbacks that the SDK handles and the data they carry, with
// only the members that the SDK's files use.
namespace NemoFramework.Module.WebSocket
{
    /// <summary>Access-server messages that the SDK handles.</summary>
    public interface IAccessMgrCallbacks
    {
        void onAccessServerCallMsgReceived(byte[] signalingMsg, bool isSurv = false);
    }

    public interface IWhiteboardMgrCallbacks
    {
        void onWhiteboardLineDrawed(DrawLineResponseData data);
        void onWhiteboardAllLinesCleared();
    }

    public interface IAnnotationMgrCallbacks
    {
        void onAnnotationStateChanged(WinXYSDK.AnnotationStateInfoManaged info);
        void onAnnotationServerConnChanged(WSConnectionStatus status);
        void onAnnotationOpened(int width, int height);
        void onAnnotationClosed();
        void onAnnotationLineDrawed(DrawLineResponseData data);
        void onAnnotationAllLinesCleared();
        void onAnnotationNotifyLineRecved(NotifyRecvedCommandMetaData data);
    }

    public class DrawLinePoint
    {
        public int x;
        public int y;
        public string c;
        public int? w;
    }

    public class DrawLineResponseData
    {
        public int type;
        public string id;
        public int seq;
        public string c;
        public string cid;
        public DrawLinePoint[] p;
    }

    public class NotifyRecvedCommandMetaData
    {
        public int type;
        public string cid;
    }

    public class WSConnectionStatus
    {
        public bool IsConnected;
        public int ErrorCode;
        public string LocalIP;
    }

    // Types that only appear in the signatures of handlers with an empty body.
    public class ConfMgmtRename { }
    public class LayoutList { }
    public class StateReportRequest { }
}
