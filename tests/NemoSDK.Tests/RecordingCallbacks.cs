/*
 * Implements INemoSDKCallbacks for the tests. It records only OnIntraWatchDetectResult calls, in
 * the order they arrive, in a public list. Every other callback has an empty body, so anything the
 * SDK dispatches there is accepted and dropped. StartTests passes an instance to
 * NemoSDKFactory.CreateNemoSDK and asserts on the list.
 */
using System.Collections.Generic;
using WinXYSDK;

namespace NemoSDK.Tests
{
    /// <summary>The host's callbacks as a test sees them: it keeps the intranet lookup results.</summary>
    public class RecordingCallbacks : INemoSDKCallbacks
    {
        /// <summary>
        /// Value tuples and KeyValuePair both compare by their fields, so a test can check the
        /// whole list against expected (pair, error) tuples with one Assert.Equal.
        /// </summary>
        public readonly List<(KeyValuePair<string, string> ipSitecode, SDKError error)> IntraWatchResults = new List<(KeyValuePair<string, string>, SDKError)>();

        /// <summary>
        /// Appends each report in call order.
        /// </summary>
        public void OnIntraWatchDetectResult(KeyValuePair<string, string> ipSitecode, SDKError error) => IntraWatchResults.Add((ipSitecode, error));

        /// <summary>
        /// The tests observe none of the events from here down.
        /// </summary>
        public void OnLocalRecordStatusChanged(bool isInRecord, string bizId) { }
        public void OnLocalRecordResult(bool isSuccess, LocalRecordCode code, string filePath, string bizId) { }
        public void OnLocalRecordDbChanged(SDKLocalRecording[] records) { }
        public void OBwTestResult(SDKBwTestResult result) { }
        public void OnPingResult(SDKPingResult result) { }
        public void OnDisplay(SDKDisplay display) { }
        public void OnTracerouteResult(SDKTracerouteResult result) { }
        public void OnPingException(SDKPingException exception) { }
        public void OnBwTestException(SDKBwTestException exception) { }
        public void OnStatInfo(SDKStateInfo stateInfo) { }
        public void OnNetTestComplete() { }
        /// <summary>
        /// Implicit implementation matches members only by exact spelling and case, so these names
        /// follow the interface as they stand.
        /// </summary>
        public void onWhiteboardLineDrawed(SDKDrawLineResponseData data) { }
        public void onWhiteboardAllLinesCleared() { }
        public void OnAnnotationStateChanged(SDKAnnotationStateInfo info) { }
        public void OnAnnotationServerConnChanged(SDKWSConnectionStatus status) { }
        public void OnAnnotationOpened(int width, int height) { }
        public void OnAnnotationClosed() { }
        public void OnAnnotationLineDrawed(SDKDrawLineResponseData data) { }
        public void OnAnnotationAllLinesCleared() { }
        public void OnAnnotationVideoStreamInfo(SDKAnnotationVideoStreamInfo info) { }
        public void OnAnnotationNotifyLineRecved(SDKNotifyRecvedCommandMetaData data) { }
        public void OnGetRouteOptions(SDKRouteOptionsResponse routeOptions) { }
        public void OnSetRouteSelectedOption(string sitePathId) { }
        public void OnGetNetTestServer(SDKNetToolServerResponse netTestServer) { }
        public void onCallHistoryInfo(List<SDKCallHistoryInfo> callHistory) { }
        public void onCurrentSpeakers(List<CurrentSpeakersInfo> speakers) { }
        public void OnInOutReminder(SDKReminderInfo[] reminders) { }
        public void OnRefreshTokenResult(long expiresIn, SDKError error) { }
        public void OnGPUInfoResult(string[] gpuInfo) { }
        public void OnGPUBlackInfo(string[] gpuBlackList) { }
        public void OnSDKError(SDKError error) { }
    }
}
