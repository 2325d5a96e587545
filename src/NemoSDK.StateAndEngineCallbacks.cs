/*
 * Implements the engine, REST, access-server, local-record and network-tool callback interfaces
 * for the SDK object, and passes selected events on to the host's INemoSDKCallbacks. Most
 * forwarding callbacks first convert the native managed type to an SDK type through
 * SDKTypeConverter on the thread that called them. They then post the host call with
 * Dispatcher.BeginInvoke onto the dispatcher captured at construction, so the host receives these
 * calls asynchronously on that thread. Speaker energy reports are reshaped into
 * CurrentSpeakersInfo lists and pushed onto a blocking queue that is handed to a background
 * thread. A server-config change reconnects the access server and refreshes the log and whiteboard
 * settings before the new config is stored.
 */
using log4net;
using NemoFramework.Call;
using NemoFramework.Module.DataCenter;
using NemoFramework.Module.Log;
using NemoFramework.Module.RestAPI;
using NemoFramework.Service;
using NemoFramework.Utils.Common;
using NemoSDK;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Threading;
using WinXYSDK;
using IAccessMgrCallbacks = NemoFramework.Module.WebSocket.IAccessMgrCallbacks;
using IAnnotationMgrCallbacks = NemoFramework.Module.WebSocket.IAnnotationMgrCallbacks;
using IRestAPICallBacks = NemoFramework.Module.RestAPI.IRestAPICallBacks;
using IWhiteboardMgrCallbacks = NemoFramework.Module.WebSocket.IWhiteboardMgrCallbacks;

namespace NemoSDK
{
    partial class NemoSDK : INemoServiceObserver
                    , INativeMediaCallbacks
                    , ILogUploaderCallbacks
                    , IRestAPICallBacks
                    , IDatabaseMgrCallbacks
                    , IAccessMgrCallbacks
                    , IWinXYSDKCallbacks
                    , IWhiteboardMgrCallbacks
                    , IAnnotationMgrCallbacks
                    , IWinNetToolCallbacks
                    , INemoSDK
    {
        /// <summary>
        /// Static, so one logger serves every instance and also the nested ScrpitAccess class,
        /// which holds no reference to an outer instance.
        /// </summary>
        private static ILog mLogger = log4net.LogManager.GetLogger(typeof(NemoSDK).Name);

        /// <summary>
        /// Every host callback below is posted here with BeginInvoke, so the constructor must run
        /// on the thread that should deliver those callbacks.
        /// </summary>
        private Dispatcher mDispatcher;
        /// <summary>
        /// Every call to the host below runs inside a dispatched lambda, not directly on the thread
        /// that raised the event.
        /// </summary>
        private INemoSDKCallbacks mCallbacks;
        private NemoService mNemoService;
        private SDKConfig mConfig;
        private SDKRouteOptionsResponse mRouteOptions;
        /// <summary>
        /// Assigned last in onRestServerConfigChanged, so it still holds the previous config while
        /// the access server, log server and whiteboard prefix are being updated.
        /// </summary>
        private ServerConfigResponse mServerConfig;
        /// <summary>
        /// Set to true by onComplete before the host is notified; nothing below sets it back to
        /// false.
        /// </summary>
        private bool mNetTestComplete;
        private string[] gpuBlackList;

        /// <summary>
        /// callUrl -> "displayName:number", filled by onRestMeetingUserUrlInfo.
        /// </summary>
        private Dictionary<string, string> _CurrentSpeakesCache;
        /// <summary>
        /// Both events start unsignaled; an AutoResetEvent releases one waiting thread per Set and
        /// then resets itself.
        /// </summary>
        private AutoResetEvent _ResetRequestCallUrlInfo;
        private AutoResetEvent _ResetEndMeeting;
        private bool _EndMeetingResult;
        /// <summary>
        /// BlockingCollection uses a ConcurrentQueue by default, so lists come out in the order
        /// onCurrentSpeakers added them; the collection itself is passed as the drain thread's
        /// start argument.
        /// </summary>
        private BlockingCollection<List<CurrentSpeakersInfo>> _QueueSpeakersInfoMessages;
        /// <summary>
        /// onCurrentSpeakers replaces it when it is null or has exited; it runs as a background
        /// thread, so it does not keep the process alive.
        /// </summary>
        private Thread _ThreadProcSpeakersInfo;

        /// <summary>
        /// Takes the calling thread's dispatcher, so the host's callbacks run on that (UI) thread.
        /// </summary>
        public NemoSDK(SDKConfig config, INemoSDKCallbacks callbacks)
        {
            mConfig = config;
            mCallbacks = callbacks;
            // CurrentDispatcher creates a dispatcher if the calling thread has none; that thread
            // must keep pumping messages, or the posted host callbacks never run.
            mDispatcher = Dispatcher.CurrentDispatcher;
            _QueueSpeakersInfoMessages = new BlockingCollection<List<CurrentSpeakersInfo>>();
            _CurrentSpeakesCache = new Dictionary<string, string>();
            _ResetRequestCallUrlInfo = new AutoResetEvent(false);
            _ResetEndMeeting = new AutoResetEvent(false);
            mNemoService = new NemoService(this);
            // onRefreshTokenResult writes the refreshed token into these parameters.
            if (!string.IsNullOrEmpty(config?.clientId))
            {
                // Writes into the static mScrpitAccess, so a later instance that has a client id
                // replaces the parameters set by an earlier one; a null config or empty clientId
                // leaves them unchanged, which is null if no instance has set them.
                mScrpitAccess._apiGatewayParams = new ScrpitAccess.ApiGatewayParams { clientId = config.clientId };
            }
        }

        private static string sdkBuildVersion = "";

        private static int CONNECT_TIMEOUT = 2000;

        /// <summary>
        /// Holds the API gateway parameters and returns them Base64-encoded; the copy used here is
        /// the static mScrpitAccess, whose parameters onRefreshTokenResult updates.
        /// </summary>
        public class ScrpitAccess
        {
            public ApiGatewayParams _apiGatewayParams;

            public class ApiGatewayParams
            {
                public string access_token { get; set; }
                public string clientId { get; set; }
                public string securityKey { get; set; }
                public string clientType { get; set; }
                public string signSecret { get; set; }
            }
            /// <summary>
            /// Serializes the parameters to indented JSON, encodes that as UTF-8 and returns the
            /// Base64 text; it returns null when no parameters are set or serialization throws.
            /// Properties that were never set still appear as null in the JSON, because Newtonsoft
            /// includes null values by default.
            /// </summary>
            public String getApiGatewayParams()
            {
                mLogger.Info(string.Format("ScrpitAccess---GetApiGatewayParams time:{0}", DateTime.Now));
                if (_apiGatewayParams == null) return null;

                try
                {
                    String temp = Newtonsoft.Json.JsonConvert.SerializeObject(_apiGatewayParams, Newtonsoft.Json.Formatting.Indented);
                    byte[] bytes = System.Text.Encoding.UTF8.GetBytes(temp);
                    return System.Convert.ToBase64String(bytes);//utf-8
                }
                catch (Exception ex)
                {
                    mLogger.Error("ScrpitAccess---GetApiGatewayParams error:" + ex.Message);
                }
                return null;
            }

            /// <summary>
            /// Writes a caller-supplied string to the SDK log at Info level, with a fixed prefix so
            /// these entries can be told apart from others.
            /// </summary>
            public void PrintLog(String logStr)
            {
                mLogger.Info("ScrpitAccess---PrintLog:" + logStr);
            }
        }

        /// <summary>
        /// Created once for the type, so all NemoSDK instances share one set of gateway parameters.
        /// </summary>
        private static ScrpitAccess mScrpitAccess = new ScrpitAccess();
        
        #region Codes For Speakers Info
        /// <summary>
        /// 当前所有发言人能量集合
        /// </summary>
        /// <param name="csrcenergyList"></param>
        public void onCurrentSpeakers(IList<SpeakersInfoPutManaged> csrcenergyList)
        {
            // Builds new CurrentSpeakersInfo objects instead of queuing the native entries;
            // DisplayName and Number are left unset here.
            List<CurrentSpeakersInfo> speakersEnergyList = new List<CurrentSpeakersInfo>();
            foreach (var data in csrcenergyList)
            {
                CurrentSpeakersInfo speaker = new CurrentSpeakersInfo();
                speaker.ParticipantId = data.participantId;
                speaker.CallUrl = data.callUrl;
                speaker.EnergyAverage = data.energyAverage;
                // Only the text after the first colon becomes extUserId, and an alias without a
                // colon leaves it null. For example, alias "abc:42" gives position 3 and count 6,
                // so Substring(4, 2) yields "42"; an alias ending in a colon yields an empty
                // string.
                if (data.endpointAlias != null && data.endpointAlias.Contains(":"))
                {
                    var position = data.endpointAlias.IndexOf(":");
                    var count = data.endpointAlias.Length;
                    if(count - position > 0)speaker.extUserId = data.endpointAlias.Substring(position + 1, count - position-1);
                }
                speakersEnergyList.Add(speaker);
            }

            mLogger.Debug("onCurrentSpeakers:" + JsonUtil.toJson(speakersEnergyList));

            _QueueSpeakersInfoMessages.Add(speakersEnergyList);

            // A thread that has exited is replaced by a new one started on the same collection, so
            // lists still waiting in the queue are there for the new thread.
            if (_ThreadProcSpeakersInfo == null || _ThreadProcSpeakersInfo.IsAlive == false)
            {
                _ThreadProcSpeakersInfo = new Thread(ThreadProcSpeakersInfo);
                _ThreadProcSpeakersInfo.IsBackground = true;
                _ThreadProcSpeakersInfo.Start(_QueueSpeakersInfoMessages);
            }
        }
        #endregion

        public void onAudioClientEvent(AudioClientEventManaged evt, AudioDeviceTypeManaged audioDevtype, AudioEndpointOrdinalManaged ordinal, bool isLoopbackCap)
        {
        }

        #region Codes For REST API CALLBACKS
        public void onRestGetDepartmentTree(Object resp, RestAPIResults result)
        {
        }

        public void onRestGetMember(Object resp, RestAPIResults result)
        {
        }

        public void onRestGetPairedMemberByUserIdResult(Object resp, RestAPIResults result)
        {
        }

        public void onRestAddPairedMemberResult(Object resp, RestAPIResults result)
        {
        }

        public void onRestDeletePairedMemberResult(Object resp, RestAPIResults result)
        {
        }

        public void onRestQuikClassesResult(object resp, RestAPIResults result)
        {
        }
        public void onRestInvite2ClassResult(object resp, RestAPIResults result)
        { }
        public void onRestGetEnterpriseConferencResult(byte[] data, RestAPIResults result)
        {
        }
        public void onRestStopListenerContent()
        {
        }

        /// <summary>
        /// Drops and reopens the access server connection, refreshes the log server and the
        /// whiteboard URL prefix, and only then stores the new config.
        /// </summary>
        public void onRestServerConfigChanged(ServerConfigResponse serverConfig, RestAPIResults result)
        {
            mNemoService.accessServerDisconnect();
            mNemoService.accessServerConnect(null);
            mNemoService.logMgrUpdateLogServer();
            mNemoService.setWhiteBordUrlPrefix(serverConfig.whiteBoard);
            this.mServerConfig = serverConfig;
        }

        public void onRestGetVoteBusiCallback(Object response,
                          RestAPIResults results,
                          ConfMgmtVoteSignature voteOriObject)
        {
        }

        #endregion

        #region Codes For Access Server CALLBACKS
        public void onRestMakeCallBaseInfo(MakeCallBaseInfo userInfo, RestAPIResults results)
        {
        }

        public void onRestMeetingConflictInfo(Action action, string buf, RestAPIResults result)
        {
        }

        public void onRestCheckIfHost(string buf, RestAPIResults result)
        {
        }

        public void onAccessLeaveEnterprise()
        {
        }
        public void onIMStatusChanged(IMStatusInfo imStatusInfo)
        {
        }

        public void onAccessServerCoChairInfo(CoChairInfo coChairInfo)
        {
        }

        public void onAccessServerHostRole(ConfenrenceHostRole hostRole)
        {
        }
        #endregion

        #region interface ICallbacks
        public void onVideoStreamChanged(UILayoutResultManaged info)
        {
        }

        public void onConfInfoChanged(ConfInfoManaged info)
        {
        }

        public void onVideoStatusChange(int status)
        {
        }
        #endregion
        #region interface mIAccessMgrCallbacks
        public void OnReconnectWsReq()
        {
        }
        #endregion
        #region interface LocalRecordCallbacks 本地录制相关回调
        public void onLocalRecordStatusChanged(bool isInRecord, string bizId)
        {
            // BeginInvoke queues the call and returns at once; the lambda captures isInRecord and
            // bizId as they were when it was posted.
            mDispatcher.BeginInvoke(new Action(() =>
            {
                mCallbacks.OnLocalRecordStatusChanged(isInRecord, bizId);
            }));
        }
        public void onLocalRecordResult(bool isSuccess, LocalRecordCode code, string filePath, string bizId)
        {
            mDispatcher.BeginInvoke(new Action(() =>
            {
                mCallbacks.OnLocalRecordResult(isSuccess, code, filePath, bizId);
            }));
        }
        /// <summary>
        /// A null or empty record array is dropped without notifying the host.
        /// </summary>
        public void onLocalRecordDbChanged(LocalRecording[] records)
        {
            if (records == null || records.Length == 0)
            {
                return;
            }

            // Conversion runs on the calling thread before the post, so the lambda captures the
            // converted SDK array and not the native records.
            SDKLocalRecording[] sdkRecords = SDKTypeConverter.NemoFramework2SDK(records);
            mDispatcher.BeginInvoke(new Action(() =>
            {
                mCallbacks.OnLocalRecordDbChanged(sdkRecords);
            }));
        }
        #endregion
        #region interface IWinNetToolCallbacks
        public void oBwTestResult(BwTestResultManaged result)
        {
            // Logs the raw result as JSON before converting it, as onBwTestException does; the
            // other network-tool callbacks below only convert and post.
            mLogger.Info("oBwTestResult: " + JsonUtil.toJson(result));
            SDKBwTestResult sdkBwTestResult = SDKTypeConverter.NemoFramework2SDK(result);
            mDispatcher.BeginInvoke(new Action(() =>
            {
                mCallbacks.OBwTestResult(sdkBwTestResult);
            }));
        }
        public void onPingResult(PingResultManaged result)
        {
            SDKPingResult sdkPingResult = SDKTypeConverter.NemoFramework2SDK(result);
            mDispatcher.BeginInvoke(new Action(() =>
            {
                mCallbacks.OnPingResult(sdkPingResult);
            }));
        }
        public void onDisplay(DisplayManaged display)
        {
            SDKDisplay sdkDisplay = SDKTypeConverter.NemoFramework2SDK(display);
            mDispatcher.BeginInvoke(new Action(() =>
            {
                mCallbacks.OnDisplay(sdkDisplay);
            }));
        }
        public void onTracerouteResult(TracerouteResultManaged result)
        {
            SDKTracerouteResult sdkResult = SDKTypeConverter.NemoFramework2SDK(result);
            mDispatcher.BeginInvoke(new Action(() =>
            {
                mCallbacks.OnTracerouteResult(sdkResult);
            }));
        }
        public void onPingException(PingExceptionManaged exception)
        {
            SDKPingException sdkException = SDKTypeConverter.NemoFramework2SDK(exception);
            mDispatcher.BeginInvoke(new Action(() =>
            {
                mCallbacks.OnPingException(sdkException);
            }));
        }
        public void onBwTestException(BwTestExceptionManaged exception)
        {
            mLogger.Info("onBwTestException: " + JsonUtil.toJson(exception));
            SDKBwTestException sdkException = SDKTypeConverter.NemoFramework2SDK(exception);
            mDispatcher.BeginInvoke(new Action(() =>
            {
                mCallbacks.OnBwTestException(sdkException);
            }));
        }
        /// <summary>
        /// Uses the same convert-then-post pattern; the host receives an SDKStateInfo that reuses
        /// SDKDetectResultDetail for its figures.
        /// </summary>
        public void onStatInfo(StateInfoManaged stateInfo)
        {
            SDKStateInfo sdkStateInfo = SDKTypeConverter.NemoFramework2SDK(stateInfo);
            mDispatcher.BeginInvoke(new Action(() =>
            {
                mCallbacks.OnStatInfo(sdkStateInfo);
            }));
        }

        // 通话网络检测完成
        public void onComplete()
        {
            // The flag is written on the callback's thread before the post, so it already reads
            // true when the host's OnNetTestComplete runs.
            mNetTestComplete = true;
            mLogger.Info($"OnNetTestComplete: {mNetTestComplete}");
            mDispatcher.BeginInvoke(new Action(() =>
            {
                mCallbacks.OnNetTestComplete();
            }));
        }
        #endregion

        #region Codes For DisplayName
        public void onRestSaveDisplayName(object response, RestAPIResults result, bool isManualSet)
        {
        }
        #endregion

        public void onMicOutEnergyReport(int energy)
        {
        }

    }
}
