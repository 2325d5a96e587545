/*
 * Declares what a host must implement to hear from the SDK: local recording state and results,
 * network test output, whiteboard and annotation drawing, route and test-server lookups, and call,
 * token, GPU and error reports. The interface only declares methods and holds no state. In this
 * document, PrintingCallbacks implements it by printing each call.
 */
using System.Collections.Generic;
using WinXYSDK;

namespace NemoSDK
{
    /// <summary>
    /// The host application's callbacks. The SDK posts each one to the host's UI dispatcher,
    /// except a failed intranet-server lookup that arrives on the UI thread, which
    /// OnIntraWatchDetectResult reports at once.
    /// </summary>
    public interface INemoSDKCallbacks
    {
        /// <summary>
        /// Local recording: the recording state for a business id, the outcome of one recording
        /// with its file path, and the whole record list.
        /// </summary>
        void OnLocalRecordStatusChanged(bool isInRecord, string bizId);
        void OnLocalRecordResult(bool isSuccess, LocalRecordCode code, string filePath, string bizId);
        void OnLocalRecordDbChanged(SDKLocalRecording[] records);

        /// <summary>
        /// Network tests: bandwidth, ping and traceroute results, raw probe displays, errors,
        /// per-endpoint statistics and a final completion signal.
        /// </summary>
        void OBwTestResult(SDKBwTestResult result);
        void OnPingResult(SDKPingResult result);
        void OnDisplay(SDKDisplay display);
        void OnTracerouteResult(SDKTracerouteResult result);
        void OnPingException(SDKPingException exception);
        void OnBwTestException(SDKBwTestException exception);
        void OnStatInfo(SDKStateInfo stateInfo);
        void OnNetTestComplete();

        /// <summary>
        /// Whiteboard drawing takes the same SDKDrawLineResponseData type as the annotation line
        /// callbacks below.
        /// </summary>
        void onWhiteboardLineDrawed(SDKDrawLineResponseData data);
        void onWhiteboardAllLinesCleared();

        /// <summary>
        /// Annotation lifecycle: state, server connection, opening with a width and height,
        /// closing, drawn and cleared lines, stream info and notified lines.
        /// </summary>
        void OnAnnotationStateChanged(SDKAnnotationStateInfo info);
        void OnAnnotationServerConnChanged(SDKWSConnectionStatus status);
        void OnAnnotationOpened(int width, int height);
        void OnAnnotationClosed();
        void OnAnnotationLineDrawed(SDKDrawLineResponseData data);
        void OnAnnotationAllLinesCleared();
        void OnAnnotationVideoStreamInfo(SDKAnnotationVideoStreamInfo info);
        void OnAnnotationNotifyLineRecved(SDKNotifyRecvedCommandMetaData data);

        /// <summary>
        /// Route and server lookups: the route options, the chosen site path, the net test server
        /// and the intranet-server detection result.
        /// </summary>
        void OnGetRouteOptions(SDKRouteOptionsResponse routeOptions);
        void OnSetRouteSelectedOption(string sitePathId);
        void OnGetNetTestServer(SDKNetToolServerResponse netTestServer);
        void OnIntraWatchDetectResult(KeyValuePair<string, string> ipSitecode, SDKError error);

        /// <summary>
        /// Reports about the call and the client: call history, current speakers, join and leave
        /// reminders, token refresh with its expiry, GPU info and blacklist, and general SDK
        /// errors.
        /// </summary>
        void onCallHistoryInfo(List<SDKCallHistoryInfo> callHistory);
        void onCurrentSpeakers(List<CurrentSpeakersInfo> speakers);
        void OnInOutReminder(SDKReminderInfo[] reminders);
        void OnRefreshTokenResult(long expiresIn, SDKError error);
        void OnGPUInfoResult(string[] gpuInfo);
        void OnGPUBlackInfo(string[] gpuBlackList);
        void OnSDKError(SDKError error);
    }
}
