/*
 * Drives the SDK from a console, with no engine or servers behind it. Main builds it with a
 * default SDKConfig and a PrintingCallbacks host, then casts the returned INemoSDK to the
 * framework's callback interfaces and calls their handlers directly, as the servers and the engine
 * would. Each cast throws InvalidCastException if the returned object does not implement that
 * interface. After each handler call, Main reads what NemoService.Current recorded, so the console
 * shows what the SDK asked of the service, and PrintingCallbacks prints what it passed on to the
 * host. The DataStore section then runs in a fresh temporary folder, and the last line formats a
 * device URI.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using NemoFramework.Module.RestAPI;
using NemoFramework.Module.RestAPI.Types;
using NemoFramework.Module.WebSocket;
using NemoFramework.Service;
using NemoSDK;
using WinXYSDK;

namespace NemoSDK.Example
{
    /// <summary>
    /// Starts the SDK as a host would, then plays the engine and the servers by calling its handlers
    /// and prints what came back. Only what runs under Mono: nothing that goes through the WPF
    /// dispatcher.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            INemoSDK sdk = NemoSDKFactory.CreateNemoSDK(new SDKConfig(), new PrintingCallbacks());
            // Read only after the SDK exists: Current is set by each NemoService constructor and
            // is null before any has run, so fetching it earlier would give null or an older
            // service.
            NemoService service = NemoService.Current;

            Console.WriteLine("== Server config changed");
            ((IRestAPICallBacks)sdk).onRestServerConfigChanged(new ServerConfigResponse { whiteBoard = "https://whiteboard.test/" }, RestAPIResults.E_Success);
            // These three members change only when the SDK calls accessServerConnect or
            // accessServerDisconnect, logMgrUpdateLogServer and setWhiteBordUrlPrefix on the
            // service. This line therefore shows which of those calls the config-changed handler
            // made. A prefix that was never set prints as empty.
            Console.WriteLine($"access server connected: {service.AccessServerConnected}, log server updates: {service.LogServerUpdates}, whiteboard prefix: {service.WhiteboardUrlPrefix}");

            // The call that follows passes isSurv as true explicitly; left out, the interface's
            // default would make it false.
            Console.WriteLine("== Signalling message from the access server");
            ((IAccessMgrCallbacks)sdk).onAccessServerCallMsgReceived(Encoding.UTF8.GetBytes("INVITE"), true);
            // CallMessages keeps every message given to notifyCallMsgReceived, in arrival order.
            // Decoding with UTF-8 reverses the encoding used above, so a relayed message prints as
            // INVITE with isSurv True. If the handler did not relay the message, the loop prints
            // nothing.
            foreach (var relayed in service.CallMessages)
                Console.WriteLine($"handed to the engine: \"{Encoding.UTF8.GetString(relayed.message)}\", isSurv: {relayed.isSurv}");

            // The next two calls cover two failure shapes: a network error with no response at all
            // (null), and a reply that arrived with E_Success but whose statusMsg marks failure.
            // Anything the handler reports to the host appears as a printed
            // OnIntraWatchDetectResult line.
            Console.WriteLine("== Intranet server lookup fails");
            ((IRestAPICallBacks)sdk).onRestGetPrivateSrsDeploymentlnfoResult(null, RestAPIResults.E_NetError);
            ((IRestAPICallBacks)sdk).onRestGetPrivateSrsDeploymentlnfoResult(new DeploymentlnfoResponse { statusMsg = "FAIL" }, RestAPIResults.E_Success);

            // DataStore keeps its files under db/ in the current directory: use a new one.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "nemosdk-example-" + Guid.NewGuid().ToString("N"))).FullName;
            // The working directory is switched before the first DataStore call, so the relative
            // db/ folder resolves inside the new temporary directory.
            Console.WriteLine($"== DataStore in {Path.Combine(Environment.CurrentDirectory, "db")}");
            DataStore store = DataStore.GetDataStoreInstance();
            // Two images are added for user-1 and then img-1 is deleted by its id, so the listing
            // below should show a single entry if the store applies all three calls.
            store.AddVirBgImgInfo("user-1", "/images/beach.png", "img-1");
            store.AddVirBgImgInfo("user-1", "/images/office.png", "img-2");
            store.DelUserVirBgImgInfo("user-1", "img-1");
            // The filter setting is a JSON text handed over as a plain string, and the read-back
            // below prints it as it is.
            store.UpdateOrAddUserVirBgBeautyFilterInfo("user-1", "{\"mode\":\"blur\"}");
            Console.WriteLine("images of user-1: " + string.Join(", ", store.GetUserUploadVirBgImgs("user-1").Select(i => i.Guid + " " + i.Path)));
            Console.WriteLine("beauty filter of user-1: " + store.GetUserVirBgBeautyFilterInfo("user-1"));

            Console.WriteLine("== Device URI");
            // GetUriFromDevice takes the device type as an int, so the enum is cast; in the
            // DevType declared here, TYPE_HARD is 1.
            Console.WriteLine("device 1001 of TYPE_HARD: " + SDKUtils.GetUriFromDevice("1001", (int)DevType.TYPE_HARD));
        }
    }

    /// <summary>The host's callbacks: each prints what it receives.</summary>
    public class PrintingCallbacks : INemoSDKCallbacks
    {
        /// <summary>
        /// Prints the callback name with its arguments joined by ", ", so a callback with no
        /// arguments prints as name(). A null argument, such as a null count from the ?. calls
        /// below, prints as an empty slot.
        /// </summary>
        private static void Print(string name, params object[] args) => Console.WriteLine($"host callback {name}({string.Join(", ", args)})");

        /// <summary>
        /// Shows the pair as ("key", "value") so that empty and missing parts can be told apart.
        /// </summary>
        public void OnIntraWatchDetectResult(KeyValuePair<string, string> ipSitecode, SDKError error) => Print(nameof(OnIntraWatchDetectResult), $"(\"{ipSitecode.Key}\", \"{ipSitecode.Value}\")", error);
        public void OnLocalRecordStatusChanged(bool isInRecord, string bizId) => Print(nameof(OnLocalRecordStatusChanged), isInRecord, bizId);
        public void OnLocalRecordResult(bool isSuccess, LocalRecordCode code, string filePath, string bizId) => Print(nameof(OnLocalRecordResult), isSuccess, code, filePath, bizId);
        /// <summary>
        /// Reads Length directly, so a null array throws here. The same holds for the lists and
        /// arrays in onCurrentSpeakers and OnInOutReminder.
        /// </summary>
        public void OnLocalRecordDbChanged(SDKLocalRecording[] records) => Print(nameof(OnLocalRecordDbChanged), records.Length);
        /// <summary>
        /// Passes the result object itself, so the line shows whatever its ToString gives, not its
        /// fields.
        /// </summary>
        public void OBwTestResult(SDKBwTestResult result) => Print(nameof(OBwTestResult), result);
        public void OnPingResult(SDKPingResult result) => Print(nameof(OnPingResult), result.targetIp);
        public void OnDisplay(SDKDisplay display) => Print(nameof(OnDisplay), display.remoteIp);
        public void OnTracerouteResult(SDKTracerouteResult result) => Print(nameof(OnTracerouteResult), result.targetIp);
        public void OnPingException(SDKPingException exception) => Print(nameof(OnPingException), exception.pingError);
        public void OnBwTestException(SDKBwTestException exception) => Print(nameof(OnBwTestException), exception.errorCode);
        public void OnStatInfo(SDKStateInfo stateInfo) => Print(nameof(OnStatInfo), stateInfo.endpointId);
        public void OnNetTestComplete() => Print(nameof(OnNetTestComplete));
        public void onWhiteboardLineDrawed(SDKDrawLineResponseData data) => Print(nameof(onWhiteboardLineDrawed), data.id);
        public void onWhiteboardAllLinesCleared() => Print(nameof(onWhiteboardAllLinesCleared));
        public void OnAnnotationStateChanged(SDKAnnotationStateInfo info) => Print(nameof(OnAnnotationStateChanged), info.annotationState);
        public void OnAnnotationServerConnChanged(SDKWSConnectionStatus status) => Print(nameof(OnAnnotationServerConnChanged), status.IsConnected);
        public void OnAnnotationOpened(int width, int height) => Print(nameof(OnAnnotationOpened), width, height);
        public void OnAnnotationClosed() => Print(nameof(OnAnnotationClosed));
        public void OnAnnotationLineDrawed(SDKDrawLineResponseData data) => Print(nameof(OnAnnotationLineDrawed), data.id);
        public void OnAnnotationAllLinesCleared() => Print(nameof(OnAnnotationAllLinesCleared));
        public void OnAnnotationVideoStreamInfo(SDKAnnotationVideoStreamInfo info) => Print(nameof(OnAnnotationVideoStreamInfo), info.participantId);
        public void OnAnnotationNotifyLineRecved(SDKNotifyRecvedCommandMetaData data) => Print(nameof(OnAnnotationNotifyLineRecved), data.cid);
        public void OnGetRouteOptions(SDKRouteOptionsResponse routeOptions) => Print(nameof(OnGetRouteOptions), routeOptions.currentSitePathId);
        public void OnSetRouteSelectedOption(string sitePathId) => Print(nameof(OnSetRouteSelectedOption), sitePathId);
        public void OnGetNetTestServer(SDKNetToolServerResponse netTestServer) => Print(nameof(OnGetNetTestServer), netTestServer.netTestServer);
        /// <summary>
        /// The ?. lets a null history print an empty count instead of throwing; the two GPU
        /// callbacks use the same pattern for their arrays.
        /// </summary>
        public void onCallHistoryInfo(List<SDKCallHistoryInfo> callHistory) => Print(nameof(onCallHistoryInfo), callHistory?.Count);
        public void onCurrentSpeakers(List<CurrentSpeakersInfo> speakers) => Print(nameof(onCurrentSpeakers), speakers.Count);
        public void OnInOutReminder(SDKReminderInfo[] reminders) => Print(nameof(OnInOutReminder), reminders.Length);
        public void OnRefreshTokenResult(long expiresIn, SDKError error) => Print(nameof(OnRefreshTokenResult), expiresIn, error);
        public void OnGPUInfoResult(string[] gpuInfo) => Print(nameof(OnGPUInfoResult), gpuInfo?.Length);
        public void OnGPUBlackInfo(string[] gpuBlackList) => Print(nameof(OnGPUBlackInfo), gpuBlackList?.Length);
        public void OnSDKError(SDKError error) => Print(nameof(OnSDKError), error);
    }
}
