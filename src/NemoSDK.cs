/*
 * Converts events from the native media, REST, whiteboard and annotation modules into the SDK's
 * own types and passes them to mCallbacks through mDispatcher.BeginInvoke, so the client's
 * callbacks run on the dispatcher's thread instead of the thread that raised the event. Many
 * handlers copy the event's fields into an SDK object first, so the queued action holds that copy
 * rather than the module's object. A few do more work. The deployment-info handler times TCP
 * connects to choose a server. The user-URL and end-meeting replies set wait handles that other
 * code blocks on. ThreadProcSpeakersInfo fills in speaker names through a shared cache.
 * RestError2SDKError maps REST results to SDKError codes for several of these paths.
 */
using log4net.Util;
using Newtonsoft.Json.Linq;
using NemoFramework.Service;
using NemoFramework.Service.Types;
using NemoFramework.Utils.Common;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Security.Policy;
using System.Text;
using System.Threading;
using System.Windows.Threading;
using NemoFramework.Module.WebSocket;
using NemoFramework.Module.Log;
using NemoFramework.Module.RestAPI;
using WinXYSDK;
using NemoFramework.Module.DataCenter;
using log4net;
using System.Net.Sockets;
using System.Net;
using System.Diagnostics;
using System.Linq;
using XYNemoRoomManager.Service.ScanQR;
using System.Reflection;
using NemoFramework.Module.RestAPI.Types;

namespace NemoSDK
{
    internal partial class NemoSDK : INemoServiceObserver,
                             INativeMediaCallbacks,
                             ILogUploaderCallbacks,
                             IRestAPICallBacks,
                             IDatabaseMgrCallbacks,
                             IAccessMgrCallbacks,
                             IWinXYSDKCallbacks,
                             IWhiteboardMgrCallbacks,
                             IAnnotationMgrCallbacks,
                             IWinNetToolCallbacks,
                             INemoSDK
    {
        #region WhiteBoard

        /// <summary>
        /// Builds an SDK copy of a drawn line point by point and logs each point before queuing it.
        /// A null data drops the event, and no callback is made. If data.p holds two points, _p
        /// holds two new SDKWhiteboardPoint objects with the same x, y, c and w.
        /// </summary>
        public void onWhiteboardLineDrawed(DrawLineResponseData data)
        {
            mLogger.Info("onWhiteboardLineDrawed----------------" + data);
            if (data != null)
            {
                // The point array has the same length as data.p. An empty p gives an empty array,
                // and the line is still reported.
                var _p = new SDKWhiteboardPoint[data.p.Length];
                for (int i = 0; i < data.p.Length; i++)
                {
                    _p[i] = new SDKWhiteboardPoint();
                    _p[i].x = data.p[i].x;
                    _p[i].y = data.p[i].y;
                    _p[i].c = data.p[i].c;
                    _p[i].w = data.p[i].w;
                    mLogger.Info("onWhiteboardLineDrawed----------------" + _p[i].ToJsonString());
                }
                // The header fields type, id, seq, c and cid pass through unchanged; only the
                // points are converted.
                SDKDrawLineResponseData _data = new SDKDrawLineResponseData(data.type, data.id, data.seq, data.c, data.cid, _p);
                // BeginInvoke returns at once, so the calling thread is not held while the client
                // handles the line.
                mDispatcher.BeginInvoke(new Action(() =>
                {
                    mCallbacks.onWhiteboardLineDrawed(_data);
                }));
            }
        }

        /// <summary>
        /// Carries no data, so it only moves the notification onto the dispatcher's thread.
        /// </summary>
        public void onWhiteboardAllLinesCleared()
        {
            mDispatcher.BeginInvoke(new Action(() =>
            {
                mCallbacks.onWhiteboardAllLinesCleared();
            }));
        }

        #endregion WhiteBoard

        #region Annotation

        /// <summary>
        /// Copies the six fields of the framework's annotation state into an SDK object on the
        /// calling thread, and the queued action uses that copy. Unlike onAnnotationLineDrawed
        /// there is no null check, so info must not be null.
        /// </summary>
        public void onAnnotationStateChanged(AnnotationStateInfoManaged info)
        {
            SDKAnnotationStateInfo _info = new SDKAnnotationStateInfo();
            _info.callIndex = info.callIndex;
            _info.annotationState = info.annotationState;
            _info.url = info.url;
            _info.reason = info.reason;
            _info.isStart = info.isStart;
            _info.globalReason = info.globalReason;
            mDispatcher.BeginInvoke(new Action(() =>
            {
                mCallbacks.OnAnnotationStateChanged(_info);
            }));
        }

        public void onAnnotationServerConnChanged(WSConnectionStatus status)
        {
            // The error code is cast to int for the SDK type, and the connected flag and local IP
            // are carried over with it.
            SDKWSConnectionStatus _status = new SDKWSConnectionStatus(status.IsConnected, (int)status.ErrorCode, status.LocalIP);
            mDispatcher.BeginInvoke(new Action(() =>
            {
                mCallbacks.OnAnnotationServerConnChanged(_status);
            }));
        }

        /// <summary>
        /// Passes the opened annotation's width and height straight through.
        /// </summary>
        public void onAnnotationOpened(int width, int height)
        {
            mDispatcher.BeginInvoke(new Action(() =>
            {
                mCallbacks.OnAnnotationOpened(width, height);
            }));
        }

        public void onAnnotationClosed()
        {
            mDispatcher.BeginInvoke(new Action(() =>
            {
                mCallbacks.OnAnnotationClosed();
            }));
        }

        /// <summary>
        /// Does the same conversion as onWhiteboardLineDrawed without the logging, and sends the
        /// result to OnAnnotationLineDrawed.
        /// </summary>
        public void onAnnotationLineDrawed(DrawLineResponseData data)
        {
            if (data != null)
            {
                var _p = new SDKWhiteboardPoint[data.p.Length];
                for (int i = 0; i < data.p.Length; i++)
                {
                    _p[i] = new SDKWhiteboardPoint();
                    _p[i].x = data.p[i].x;
                    _p[i].y = data.p[i].y;
                    _p[i].c = data.p[i].c;
                    _p[i].w = data.p[i].w;
                }
                SDKDrawLineResponseData _data = new SDKDrawLineResponseData(data.type, data.id, data.seq, data.c, data.cid, _p);
                mDispatcher.BeginInvoke(new Action(() =>
                {
                    mCallbacks.OnAnnotationLineDrawed(_data);
                }));
            }
        }

        public void onAnnotationAllLinesCleared()
        {
            mDispatcher.BeginInvoke(new Action(() =>
            {
                mCallbacks.OnAnnotationAllLinesCleared();
            }));
        }

        #endregion Annotation

        //INativeMediaCallBack
        #region Nemo

        public void onRestUICustomConfigResponsse(UICustomizationConfigs uiCfg)
        {
        }

        public void onAccessServerUIStateNotify(string uiStateInfo)
        {
        }

        public void onRestMeetingUserUrlInfo(CallUrlInfoResponse callUrlData, RestAPIResults result)
        {
            // A reply is cached only when the call succeeded, returned data and has a non-empty
            // display name. An existing entry for the same callUrl is kept and never overwritten.
            if (result == RestAPIResults.E_Success && callUrlData != null && !string.IsNullOrEmpty(callUrlData.displayName))
            {
                // The cache value is stored as "displayName:number". ThreadProcSpeakersInfo splits
                // it at the last ':', so a display name may contain ':'.
                if (!_CurrentSpeakesCache.ContainsKey(callUrlData.callUrl))
                    _CurrentSpeakesCache.Add(callUrlData.callUrl, callUrlData.displayName + ":" + callUrlData.number);
            }
            // Wakes ThreadProcSpeakersInfo, which waits for this reply. The event is set for
            // every reply; after a failed lookup that thread finds no cache entry and drops the
            // batch.
            _ResetRequestCallUrlInfo.Set();
        }

        public void onRestNemoRoomResetResponse(RestAPIResults result)
        {
        }

        public void onRestQueryContactOnline(ContactOnlineResponse resp, RestAPIResults result)
        {
        }

        /// <summary>
        /// A null reply is logged and ignored, so OnGetRouteOptions is not called for it.
        /// </summary>
        public void onRestGetRouteOptions(RouteOptionsResponse routeOptions)
        {
            mLogger.Info("onRestGetRouteOptions: " + JsonUtil.toJson(routeOptions));
            if (routeOptions == null)
                return;

            // The converted options are kept in mRouteOptions as well as sent to the client.
            mRouteOptions = SDKTypeConverter.NemoFramework2SDK(routeOptions);
            mDispatcher.BeginInvoke(new Action(() =>
            {
                mCallbacks.OnGetRouteOptions(mRouteOptions);
            }));
        }

        /// <summary>
        /// Passes the selected site path id straight to OnSetRouteSelectedOption.
        /// </summary>
        public void onRestSetRouteSelectedOption(string _sitePathId)
        {
            mDispatcher.BeginInvoke(new Action(() =>
            {
                mCallbacks.OnSetRouteSelectedOption(_sitePathId);
            }));
        }

        public void onRestGetNetTestServer(NetToolServerResponse netTestServerResp)
        {
            // Only netTestServer is copied into the SDK response.
            SDKNetToolServerResponse sDKNetToolServerResp = new SDKNetToolServerResponse();
            sDKNetToolServerResp.netTestServer = netTestServerResp.netTestServer;
            mDispatcher.BeginInvoke(new Action(() =>
            {
                mCallbacks.OnGetNetTestServer(sDKNetToolServerResp);
            }));
        }

        public void onRestGetPrivateSrsDeploymentlnfoResult(DeploymentlnfoResponse deploymentInfoResponse, RestAPIResults result)
        {
            // A response counts as a failure unless statusMsg is exactly "OK" and the REST call
            // succeeded. A null response fails through the null-conditional operator. Off the UI
            // thread the error is posted through the dispatcher, as every other result is.
            if (!("OK".Equals(deploymentInfoResponse?.statusMsg)) || result != RestAPIResults.E_Success)
            {
                mLogger.Error(String.Format("onRestGetPrivateSrsDeploymentlnfoResult-----deploymentInfo={0},ret={1}", JsonUtil.toJson(deploymentInfoResponse), result));
                // RestError2SDKError runs when reportError runs. If the REST call succeeded but
                // statusMsg is not "OK", it yields XYSDK940000, so in that case the failure shows
                // only through the empty pair.
                Action reportError = () => mCallbacks.OnIntraWatchDetectResult(new KeyValuePair<string, string>("", ""), RestError2SDKError(result));
                // CheckAccess is true only on the dispatcher's own thread. There the error is
                // reported at once, before this method returns.
                if (mDispatcher.CheckAccess())
                    reportError();
                else
                    mDispatcher.BeginInvoke(reportError);
            }
            else
            {
                mLogger.Info(String.Format("onRestGetPrivateSrsDeploymentlnfoResult-----deploymentInfo={0},ret={1}", JsonUtil.toJson(deploymentInfoResponse), result));
                // Any failure inside detection comes back as the empty pair, including a null
                // srsServerSitecode, whose foreach throws inside the try. The lambda below reports
                // that pair as XYSDK940501.
                KeyValuePair<string, string> _ipSitecode = detectConnectInfo(deploymentInfoResponse.srsServerSitecode);
                mDispatcher.BeginInvoke(new Action(() => //Dispatcher
                {
                    // Both the chosen server key and its sitecode must be non-empty for success. A
                    // server whose sitecode is "" is reported as a failure even though it
                    // connected.
                    if ("" != _ipSitecode.Key && "" != _ipSitecode.Value)
                    {
                        List<KeyValuePair<string, int>> _srsServerList = new List<KeyValuePair<string, int>>();
                        foreach (KeyValuePair<string, List<int>> ipPorts in deploymentInfoResponse.srsServerList)
                        {
                            foreach (int port in ipPorts.Value)
                            {
                                KeyValuePair<string, int> _ipPort = new KeyValuePair<string, int>(ipPorts.Key, port);
                                _srsServerList.Add(_ipPort);
                            }
                        }
                        // On success the chosen (server key, sitecode) pair is reported with
                        // XYSDK940000.
                        mCallbacks.OnIntraWatchDetectResult(_ipSitecode, SDKError.XYSDK940000);
                    }
                    else
                        mCallbacks.OnIntraWatchDetectResult(new KeyValuePair<string, string>("", ""), SDKError.XYSDK940501);
                }));
            }
        }

        /// <summary>
        /// Picks, from a map of server key to sitecode, the server that opened a TCP connection
        /// fastest. Returns (key, sitecode) for that server, or ("", "") when none qualifies or
        /// when any step throws. This blocks the calling thread for up to CONNECT_TIMEOUT per
        /// server, so it runs on the REST callback's thread, before the result is dispatched.
        /// </summary>
        private static KeyValuePair<string, string> detectConnectInfo(Dictionary<string, string> ipSitecode)
        {
            try
            {
                // Holds connect times in milliseconds, keyed by the full original server key so
                // that its sitecode can be looked up again afterwards.
                Dictionary<string, long> ConnectTimeDic = new Dictionary<string, long>();
                foreach (KeyValuePair<string, string> item in ipSitecode)
                {
                    // The host is the text after the "//" of a scheme, if there is one, up to the
                    // next ':'. ParseRealIp then gets the chance to reject or reshape what was
                    // cut out, and a bad key throws, which the catch below turns into an empty
                    // result.
                    int schemeEnd = item.Key.IndexOf("//");
                    int hostStart = schemeEnd < 0 ? 0 : schemeEnd + 2;
                    int portColon = item.Key.IndexOf(":", hostStart);
                    string ip = item.Key.Substring(hostStart, portColon - hostStart);
                    // The port is the text after that ':' parsed as an int and then cast to
                    // ushort. A value above 65535 wraps around (70000 becomes 4464), and text that
                    // is not a number throws, which ends the whole detection with an empty pair.
                    int port = (ushort)Int32.Parse(item.Key.Substring(portColon + 1));
                    if (ParseRealIp(ref ip))
                    {
                        mLogger.Info(string.Format("detectConnectInfo start : server={0}:{1}", ip, port));
                        long connectTime = GetConnectionTime(ip, port);
                        mLogger.Info(string.Format("detectConnectInfo end : server={0}:{1},time={2}", ip, port, connectTime));
                        // GetConnectionTime returns exactly CONNECT_TIMEOUT on any failure, so the
                        // strict < leaves out failed servers as well as slow ones.
                        if (connectTime < CONNECT_TIMEOUT)
                            ConnectTimeDic.Add(item.Key, connectTime);
                    }
                    else
                    {
                        mLogger.Warn("detectConnectInfo prase ip error: " + item.Key);
                    }
                }
                mLogger.Info("detectConnectInfo-----ConnectTimeDic=" + JsonUtil.toJson(ConnectTimeDic));
                // OrderBy is stable, so when two servers have the same time the one enumerated
                // first wins. With times {A: 40, B: 12}, B is chosen. If no server is left, First
                // throws and the catch returns the empty pair.
                KeyValuePair<string, long> minTimeItem = ConnectTimeDic.OrderBy(kvp => kvp.Value).First();
                string sitecode = "";
                // The key was taken from ipSitecode itself, so the lookup finds it and sitecode
                // gets that server's value.
                ipSitecode.TryGetValue(minTimeItem.Key, out sitecode);
                return new KeyValuePair<string, string>(minTimeItem.Key, sitecode);
            }
            catch (Exception)
            {
                return new KeyValuePair<string, string>("", "");
            }
        }

        /// <summary>
        /// Returns how many milliseconds a TCP connect to ip:port took. It returns CONNECT_TIMEOUT
        /// instead when the socket did not connect within that many milliseconds or anything threw,
        /// for example an ip that IPAddress.Parse rejects. The socket is IPv4 only, which matches
        /// the addresses ParseRealIp lets through.
        /// </summary>
        private static long GetConnectionTime(string ip, int port)
        {
            long connectTime = 0;
            Stopwatch stopwatch = Stopwatch.StartNew();
            try
            {
                using (Socket testSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                {
                    // StartNew already started the stopwatch, and Start on a running one changes
                    // nothing, so the measured time also covers creating the socket.
                    stopwatch.Start();
                    IAsyncResult cAsyncResult = testSocket.BeginConnect(new IPEndPoint(IPAddress.Parse(ip), port), null, null);
                    // The result of the wait is not used. Whether the socket is Connected
                    // afterwards decides between a measured time and CONNECT_TIMEOUT.
                    cAsyncResult?.AsyncWaitHandle.WaitOne(CONNECT_TIMEOUT, true);
                    if (testSocket.Connected)
                    {
                        // EndConnect completes the asynchronous connect before the stopwatch is
                        // stopped, so its own time is counted too.
                        testSocket.EndConnect(cAsyncResult);
                        stopwatch.Stop();
                        connectTime = stopwatch.ElapsedMilliseconds;
                    }
                    else
                    {
                        connectTime = CONNECT_TIMEOUT;
                    }
                    testSocket.Close();
                }
            }
            catch (Exception)
            {
                stopwatch.Stop();
                connectTime = CONNECT_TIMEOUT;
            }
            return connectTime;
        }

        /// <summary>
        /// Makes the host cut out of a server key usable by GetConnectionTime, which needs an IPv4
        /// address. A literal IPv4 address stays as it is; a host name is replaced by its first
        /// IPv4 address. Returns false for an empty, unresolvable or IPv6-only host.
        /// </summary>
        private static bool ParseRealIp(ref string ip)
        {
            if (string.IsNullOrEmpty(ip))
                return false;
            IPAddress address;
            if (IPAddress.TryParse(ip, out address))
                return address.AddressFamily == AddressFamily.InterNetwork;
            try
            {
                // Only the first IPv4 entry, in the order DNS returns them, is used, and ip is
                // changed only in that case. A lookup that throws is swallowed and reported as
                // false.
                foreach (IPAddress hostAddress in Dns.GetHostAddresses(ip))
                {
                    if (hostAddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        ip = hostAddress.ToString();
                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        public void onAccessServerInspection(bool start, string inspectionid)
        {
        }

        public void onAccessServerCallMsgReceived(byte[] signalingMsg, bool isSurv = false)
        {
            // Forwards the signalling bytes to the Nemo service, always passing false as the
            // second argument whatever isSurv holds.
            mNemoService.notifyCallMsgReceived(signalingMsg, false);
        }

        public void onCallMsgSendRequest(SigMsgInfoManaged info, bool isSurv)
        {
        }

        public void onAccessServerHangUp()
        {
        }

        public void onRestThirdAppUrlResponse(ThirdAppUrlResponse resp, RestAPIResults result)
        {
        }

        public void onEncoderCapabilityChanged(VideoStreamNameManaged streamName, bool available)
        {
        }

        #region BFCP

        public void onRestThirdPlatformResult(object response, RestAPIResults result)
        {
        }

        #endregion BFCP

        public void onAccessServerSwitchCamera()
        {
        }

        public void onAccessServerLayoutList(LayoutList list)
        {
        }

        public void onNetWorkisAvailable()
        {
        }

        //求助坐席
        public void onRestLoginAssistantResult(object resp, RestAPIResults result)
        {
        }

        //教育登录
        public void onRestGetEduClassesResult(object resp, RestAPIResults result)
        {
        }

        //获取教育角色
        public void onRestGetEduRoleResult(object resp, RestAPIResults result)
        {
        }

        /// <summary>
        /// A failed call, a null response, or JSON that does not parse into a list all lead to
        /// onCallHistoryInfo(null). So null means failure, while an empty list means a successful
        /// reply with no usable records.
        /// </summary>
        public void onRestCallHistoryResult(object response, RestAPIResults result)
        {
            if (result != RestAPIResults.E_Success || response == null)
            {
                mLogger.ErrorFormat("onRestCallHistoryResult,RestAPIResults:{0}.", result);
                mDispatcher.BeginInvoke(new Action(() =>
                {
                    mCallbacks.onCallHistoryInfo(null);
                }));
            }
            else
            {
                // The response object is turned into text with ToString and parsed again as a list
                // of SDKCallHistoryInfo.
                List<SDKCallHistoryInfo> _callHistoryList = JsonUtil.toObject<List<SDKCallHistoryInfo>>(response.ToString());
                if (null == _callHistoryList)
                {
                    mLogger.Error("onRestCallHistoryResult,JsonToObj Error.");
                    mDispatcher.BeginInvoke(new Action(() =>
                    {
                        mCallbacks.onCallHistoryInfo(null);
                    }));
                }
                else
                {
                    //服务端返回的头部约定为空数据，删除
                    List<SDKCallHistoryInfo> _cleanCallHistoryList = _callHistoryList.Where(a => !string.IsNullOrEmpty(a.id)).ToList();
                    // Example: parsed entries with ids "", "a1" and "b2" reach the client as a
                    // two-item list.
                    mDispatcher.BeginInvoke(new Action(() =>
                    {
                        mCallbacks.onCallHistoryInfo(_cleanCallHistoryList);
                    }));
                }
            }
        }

        public void onRestShareCodeInfo(object response, RestAPIResults result)
        {
        }

        #endregion Nemo

        //INativeMediaCallBacks

        #region Free ycloud

        public void onRestGetEduHYCloudRoomNoResult(object resp, RestAPIResults result)
        {
        }

        public void onRestGetEduDeviceIpByDNResult(object resp, RestAPIResults result)
        {
        }

        public void onCallMsgSendRequest(byte[] info, bool isSurv)
        {
        }

        #endregion Free ylcoud

        #region Private

        public void onRestClearHandsResult(object resp, RestAPIResults result)
        {
        }

        public void onRestSaveDisplayName(RestAPIResults result)
        {
        }

        public void onRestUserProfileChanged(UserProfile userProfile, bool isEnterprise, UserDevice userDevice, string secureKey, bool isAdmin = false, bool isThirdLogin = false)
        {
        }

        // 视频流信息
        public void onVideoStreamInfo(VideoStreamInfoManagedAnnotation info)
        {
            // Copies the participant id, the displayed size and the original size into the SDK
            // object before dispatch.
            SDKAnnotationVideoStreamInfo sdkInfo = new SDKAnnotationVideoStreamInfo();
            sdkInfo.participantId = info.participantId;
            sdkInfo.width = info.width;
            sdkInfo.height = info.height;
            sdkInfo.originalWidth = info.originalWidth;
            sdkInfo.originalHeight = info.originalHeight;
            mDispatcher.BeginInvoke(new Action(() =>
            {
                mCallbacks.OnAnnotationVideoStreamInfo(sdkInfo);
            }));
        }

        public void onInformation(int callIndex, String info)
        {
        }

        /// <summary>
        /// 展商绑定统一验证结果回调
        /// </summary>
        /// <param name="resp"></param>
        /// <param name="result"></param>
        public void onRestVerifyResult(object resp, RestAPIResults result)
        {
        }

        public void onRestVodFolderInfoResult(object response, RestAPIResults result)
        {
        }

        public void onRestLoginQRinfo(LoginQRInfo buf, RestAPIResults result)
        {
        }

        public void onRestLoginQRCodeStatus(LoginQRstatus lqr, RestAPIResults result)
        {
        }

        public void OnRestQRloginSuccessful()
        {
        }

        public void onRestQRAutoLoginRefreshToken(RestAPIResults result)
        {
        }

        public void onRestSchedule(ScheduleResponse scheduleResponse, RestAPIResults result)
        {
        }

        public void onRestGetNemoRoomDeviceInfo(object response, RestAPIResults results)
        {
        }

        public void onRestQRAutoLoginRefreshToken(ScanLoginTickets response, RestAPIResults result)
        {
        }
        #endregion Private

        #region Annotation 544

        /// <summary>
        /// 收到服务端笔迹通知消息
        /// </summary>
        /// <param name="data"></param>
        public void onWhiteboardNotifyRecved(NotifyRecvedCommandMetaData data)
        {
        }

        public void onAnnotationNotifyLineRecved(NotifyRecvedCommandMetaData data)
        {
            // Only cid and type are carried over into the SDK metadata.
            SDKNotifyRecvedCommandMetaData sDKdata = new SDKNotifyRecvedCommandMetaData();
            sDKdata.cid = data.cid;
            sDKdata.type = data.type;
            mDispatcher.BeginInvoke(new Action(() =>
            {
                mCallbacks.OnAnnotationNotifyLineRecved(sDKdata);
            }));
        }

        #endregion Annotation 544

        #region Free cloud V6.3

        public void onRestEduSdkLoginResult(object resp, RestAPIResults result)
        {
        }

        public void onRestEduBindSdkAccountResult(object resp, RestAPIResults result)
        {
        }

        public void onRestEduCreateLiveResult(object resp, RestAPIResults result)
        {
        }

        public void onRestEduLiveControlResult(object resp, RestAPIResults result)
        {
        }
        #endregion

        public void onRestUploadProfilePictureResult(RestAPIResults result, string url)
        {
        }

        //人脸采集
        public void onRestAiUserProfile(AiUserProfileResponse aiUserProfile, RestAPIResults result)
        {
        }

        public void onRestFaceDetectAbility(string buf, RestAPIResults results)
        {
        }

        public void onGetAnonymousVerficationCodeResult(RestAPIResults result)
        {
        }

        public void onRestGetZoneDomain(string buf, RestAPIResults result)
        {
        }

        #region 自定义Reset
        public void onRestEndMeeting(EndMeetingResponse response, RestAPIResults results)
        {
            // A null response counts as a failure. _ResetEndMeeting is set for every reply, so
            // anything waiting on it wakes when a request fails too.
            if (response?.code == 0 && results == RestAPIResults.E_Success)
            {
                // Only a successful reply writes the flag, and only to true. A failed reply leaves
                // it as it was.
                _EndMeetingResult = true;

            }
            _ResetEndMeeting.Set();
        }

        #endregion 自定义Reset

        public void onRestDeviceStateResponse(RestAPIResults result)
        {
        }

        public void onAccessServerStateReport(StateReportRequest stateRequest)
        {
        }

        public void onAccessServerQueryDomain(string content)
        {
        }

        public void onAccessServerUserinfoUpdate(string content)
        {
        }

        public void onOperateRecordAck(string ack)
        {
        }

        public void onRestSaveDisplayName(RestAPIResults result, bool isManualSet)
        {
        }

        public void onIMStatusChanged(string status)
        {
        }

        #region 资源目录+配置更新

        /// <summary>
        /// A null config is logged and ignored. Otherwise the virtualBlackList text under
        /// uicustomization is parsed as JSON.
        /// </summary>
        public void onRestMultiConfig(MultiConfig config, RestAPIResults results)
        {
            if (config == null)
            {
                mLogger.Info("MultiConfig config=null");
                return;
            }

            VirtualBlackListConfig virtualBlackListConfig = JsonUtil.toObject<VirtualBlackListConfig>(config.uicustomization.virtualBlackList);


            // The null-conditional access means a null parse result or a missing windows section
            // gives a null list instead of throwing, and OnGPUBlackInfo then receives null.
            gpuBlackList = virtualBlackListConfig?.windows?.disableGPUs;
            mLogger.Info("GPU-------------gpuBlackList: " + JsonUtil.toJson(gpuBlackList));
            mDispatcher.BeginInvoke(new Action(() =>
            {
                mCallbacks.OnGPUBlackInfo(gpuBlackList);
            }));
        }
        #endregion

        public void onRestEnhancePasswordConfig(bool enhance)
        {
        }

        public void onRestBaseInfo(bool virtualCellPhone)
        {
        }

        /// <summary>
        /// Turns each reminder entry into SDKReminderInfo, in the same order and with the same
        /// count as reminderUserList. A null inOutObj is logged and dropped, but a null
        /// reminderUserList would throw before any callback.
        /// </summary>
        public void onInOutReminder(InOutReminderManaged inOutObj)
        {
            if (inOutObj == null)
            {
                mLogger.Info("onInOutReminder: inOutObj is null");
                return;
            }

            int length = inOutObj.reminderUserList.Length;
            SDKReminderInfo[] _reminderUserList = new SDKReminderInfo[length];
            for (int i = 0; i < length; i++)
            {
                SDKReminderInfo nemoSDKReminderInfo = new SDKReminderInfo();
                nemoSDKReminderInfo.remotename = inOutObj.reminderUserList[i].remotename;
                nemoSDKReminderInfo.reminderType = inOutObj.reminderUserList[i].reminderType;

                if (null != inOutObj.reminderUserList[i].alias && inOutObj.reminderUserList[i].alias.Contains(":"))
                {
                    // Only the first ':' splits the alias. "u:ext-1" gives index 1, length 7 and
                    // extUserId "ext-1". "a:b:c" gives "b:c", and "abc:" gives "". A null alias,
                    // or one without ':', leaves extUserId at its default.
                    int _index = inOutObj.reminderUserList[i].alias.IndexOf(":");
                    int _length = inOutObj.reminderUserList[i].alias.Length;
                    if (_length - _index > 0)
                    {
                        nemoSDKReminderInfo.extUserId = inOutObj.reminderUserList[i].alias.Substring(_index + 1, _length - _index - 1);

                    }
                }
                _reminderUserList[i] = nemoSDKReminderInfo;
                mLogger.Info("onInOutReminder: alias " + inOutObj.reminderUserList[i].alias + "----remotename" + inOutObj.reminderUserList[i].remotename + "--- extUserId :" + nemoSDKReminderInfo.extUserId);
            }

            mDispatcher.BeginInvoke(new Action(() =>
            {
                mCallbacks.OnInOutReminder(_reminderUserList);
            }));
        }

        #region Record

        public void OnNeedChangeCallMode(CallModeInfoManaged info)
        {
        }

        #endregion Record

        #region errorHandle

        /// <summary>
        /// Maps a REST result to an SDKError code; any result not listed keeps the starting
        /// XYSDK940502. For the four group name and member id errors it also queues OnSDKError with
        /// the same code, so the client gets that callback in addition to whatever the caller does
        /// with the returned code.
        /// </summary>
        private SDKError RestError2SDKError(RestAPIResults restErr)
        {
            bool needCallBack = false;
            SDKError sdkerr = SDKError.XYSDK940502;
            switch (restErr)
            {
                case RestAPIResults.E_Success:
                    {
                        sdkerr = SDKError.XYSDK940000;
                    }
                    break;

                case RestAPIResults.E_NetError:
                    {
                        sdkerr = SDKError.XYSDK940501;
                    }
                    break;

                case RestAPIResults.E_ParmWrong:
                    {
                        sdkerr = SDKError.XYSDK940204;
                    }
                    break;

                case RestAPIResults.E_GroupMemberExtUserIdRepeat:
                    {
                        needCallBack = true;
                        sdkerr = SDKError.XYSDK940005;
                    }
                    break;

                case RestAPIResults.E_GroupNameRepeat:
                    {
                        needCallBack = true;
                        sdkerr = SDKError.XYSDK940003;
                    }
                    break;

                case RestAPIResults.E_GroupSiteNameRepeat:
                    {
                        needCallBack = true;
                        sdkerr = SDKError.XYSDK940002;
                    }
                    break;

                case RestAPIResults.E_GroupMemberExtUserIdInvalid:
                    {
                        needCallBack = true;
                        sdkerr = SDKError.XYSDK940004;
                    }
                    break;

                case RestAPIResults.E_SameFeatureCreation:
                    {
                        sdkerr = SDKError.XYSDK940400;
                    }
                    break;

                case RestAPIResults.E_PhoneNumberExist:
                    {
                        sdkerr = SDKError.XYSDK940401;
                    }
                    break;

                case RestAPIResults.E_PhoneNumberNotExist:
                    {
                        sdkerr = SDKError.XYSDK940402;
                    }
                    break;

                case RestAPIResults.E_InvalidDepartment:
                    {
                        sdkerr = SDKError.XYSDK940403;
                    }
                    break;

                case RestAPIResults.E_DepartmentExceedMax:
                    {
                        sdkerr = SDKError.XYSDK940404;
                    }
                    break;

                case RestAPIResults.E_PositionExceedMax:
                    {
                        sdkerr = SDKError.XYSDK940405;
                    }
                    break;

                case RestAPIResults.E_GroupInterDisplayName:
                    {
                        sdkerr = SDKError.XYSDK940203;
                    }
                    break;

                case RestAPIResults.E_GroupExternalDisplayName:
                    {
                        sdkerr = SDKError.XYSDK940205;
                    }
                    break;

                case RestAPIResults.E_GroupBeyondToken:
                    {
                        sdkerr = SDKError.XYSDK940206;
                    }
                    break;

                case RestAPIResults.E_GroupNotToken:
                    {
                        sdkerr = SDKError.XYSDK940207;
                    }
                    break;

                // These five results all share XYSDK940210.
                case RestAPIResults.E_serverError:
                case RestAPIResults.E_SystemError:
                case RestAPIResults.E_ProductAuthLimited:
                case RestAPIResults.E_ServerNotAllowed:
                case RestAPIResults.E_VerificationCodeWrong:
                    {
                        sdkerr = SDKError.XYSDK940210;
                    }
                    break;

                default:
                    break;
            }
            // When this runs on the dispatcher thread, as it does from onRefreshTokenResult's
            // lambda, BeginInvoke queues OnSDKError to run after the current action finishes.
            if (needCallBack)
            {
                mDispatcher.BeginInvoke(new Action(() =>
                {
                    mCallbacks.OnSDKError(sdkerr);
                }));
            }
            return sdkerr;
        }

        /// <summary>
        /// Returns true only for a non-empty id of at most 50 chars made entirely of ASCII letters,
        /// digits, '-' and '_'. An empty string stays false because the loop never runs. Example:
        /// "room_01-A" is valid, while "room 1" fails at the space, whose code is 32.
        /// </summary>
        private bool IsExternalUserIdValid(string extUserId)
        {
            bool valid = false;

            if (extUserId.Length > 50)
                return valid;

            char[] _chars = extUserId.ToCharArray();

            // Encoding.ASCII turns any non-ASCII char into '?', which is not in the allowed set,
            // so "café" is rejected.
            byte[] bytes = Encoding.ASCII.GetBytes(_chars); //获取字符串的ASCII码
            foreach (byte item in bytes)
            {
                if ((item >= 65 && item <= 90)   //判断ASCII字母
                || (item >= 97 && item <= 122)  //判断ASCII字母
                || (item >= 48 && item <= 57)   //判断ASCII数字
                || item == 45   //判断ASCII横杠
                || item == 95) //判断ASCII下划线
                {
                    valid = true;
                }
                else
                {
                    valid = false;
                    break;
                }
            }
            return valid;
        }

        #endregion

        /// <summary>
        /// Worker loop over a BlockingCollection of speaker batches passed in as obj. It runs
        /// forever, polling every 10 ms and handling at most one batch per pass. Each entry is
        /// resolved against _CurrentSpeakesCache, asking the REST service about unknown call URLs,
        /// and the batch is then sent to onCurrentSpeakers. An exception is logged and the loop
        /// goes on without that pass's sleep.
        /// </summary>
        private void ThreadProcSpeakersInfo(object obj)
        {
            BlockingCollection<List<CurrentSpeakersInfo>> currentSpeakers = obj as BlockingCollection<List<CurrentSpeakersInfo>>;
            while (true)
            {
                try
                {
                    if (currentSpeakers.Count > 0)
                    {
                        List<CurrentSpeakersInfo> _sortedSpeakersInfo = new List<CurrentSpeakersInfo>();
                        List<CurrentSpeakersInfo> _speakersBatch = currentSpeakers.Take();
                        foreach (CurrentSpeakersInfo _curInfo in _speakersBatch)
                        {
                            if (!_CurrentSpeakesCache.ContainsKey(_curInfo.CallUrl))
                            {
                                mNemoService.restGetMeetingUserUrlInfo(_curInfo.CallUrl);
                                // Blocks with no timeout until onRestMeetingUserUrlInfo answers.
                                // It sets the event for every reply and fills the cache only for a
                                // successful lookup.
                                _ResetRequestCallUrlInfo.WaitOne();
                            }
                            // The entry is "displayName:number" as stored by
                            // onRestMeetingUserUrlInfo; the number follows the last ':', so a
                            // display name may hold ':' too. A missing entry or one with no ':'
                            // throws, and the catch then drops the whole batch.
                            string _userInfo = _CurrentSpeakesCache[_curInfo.CallUrl];
                            int numberColon = _userInfo.LastIndexOf(':');
                            _curInfo.DisplayName = _userInfo.Substring(0, numberColon);
                            _curInfo.Number = _userInfo.Substring(numberColon + 1);
                            _sortedSpeakersInfo.Add(_curInfo);
                            // Sorting after every add uses CurrentSpeakersInfo's own comparison,
                            // so the finished list follows that order, not the order of arrival.
                            _sortedSpeakersInfo.Sort();
                        }
                        // Each batch gets a fresh list, so a list handed to the client is not
                        // changed by later batches.
                        mDispatcher.BeginInvoke(new Action(() =>
                        {
                            mCallbacks.onCurrentSpeakers(_sortedSpeakersInfo);
                        }));
                    }
                    Thread.Sleep(10);
                }
                catch (Exception ex)
                {
                    mLogger.Error(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// When clientId is set, a server signature request is started for every refresh reply,
        /// successful or not, before the result is dispatched. A resp that is not a Token leads to
        /// OnRefreshTokenResult(0, code).
        /// </summary>
        public void onRefreshTokenResult(object resp, RestAPIResults result)
        {
            if (!string.IsNullOrEmpty(mConfig?.clientId))
            {
                mNemoService.restGetServerSignatureInfo();
            }

            Token token = resp as Token;
            mDispatcher.BeginInvoke(new Action(() =>
            {
                if (token != null)
                {
                    if (!string.IsNullOrEmpty(mConfig?.clientId))
                    {
                        // The new access token and sign secret are stored in the gateway
                        // parameters on the dispatcher thread before the client is told about the
                        // refresh.
                        mScrpitAccess._apiGatewayParams.access_token = token.access_token;
                        mScrpitAccess._apiGatewayParams.signSecret = token.signSecret;
                    }
                    mCallbacks.OnRefreshTokenResult(token.expires_in, RestError2SDKError(result));
                }
                else
                    mCallbacks.OnRefreshTokenResult(0, RestError2SDKError(result));
            }));

        }

        public void onRestGetSearchMember(object resp, RestAPIResults result)
        {
        }



        #region AutoUpgrade

        public void onRestFindCurCmaeraVersion(byte[] data, RestAPIResults result, string cameraIp, string displayname)
        {
        }

        public void onRestCameraUpgradeEvent(NemoFramework.Module.RestAPI.VersionResponse version, RestAPIResults result, string cameraVersion, string cameraIp, string disaplyname)
        {
        }


        #endregion

        public void onRestCurConferenceMettingIdResult(byte[] data, RestAPIResults result)
        {
        }

        public void onAccessContentSndControlNotify(string deviceList)
        {
        }

        public void onAccessConfMgmtRename(ConfMgmtRename rename)
        {
        }

        /// <summary>
        /// Logs the GPU info array and passes the same array on to OnGPUInfoResult.
        /// </summary>
        public void onGPUInfoResult(string[] gInfo)
        {
            mLogger.Info("GPU-------------onGPUInfoResult " + JsonUtil.toJson(gInfo));
            mDispatcher.BeginInvoke(new Action(() =>
            {
                mCallbacks.OnGPUInfoResult(gInfo);
            }));
        }

        /// <summary>
        /// Reports the loop state as an SDK code: true gives XYSDK940227 and false gives
        /// XYSDK940226.
        /// </summary>
        public void onLoopMsgReport(bool isNormalState)
        {
            mLogger.Info("LoopMsgReport:" + isNormalState.ToString());
            mDispatcher.BeginInvoke(new Action(() =>
            {
                mCallbacks.OnSDKError(isNormalState ? SDKError.XYSDK940227 : SDKError.XYSDK940226);
            }));
        }
    }
}
