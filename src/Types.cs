/*
 * Defines the plain data types the SDK exchanges with its host: call and call-history details,
 * rosters, layouts, raw audio and video frames, statistics, recording, whiteboard and annotation
 * data, and network-test results. Apart from constructors, nearly all of them are bare public
 * fields or auto-properties with no behavior of their own. The two exceptions are
 * CurrentSpeakersInfo, whose CompareTo orders speakers by falling energy, and SDKWhiteboardPoint,
 * which builds its own compact JSON and leaves out any color or width that is not set.
 * Network-tool results are filled by SDKTypeConverter from native types and posted to the host
 * through the dispatcher. CurrentSpeakersInfo lists are built by onCurrentSpeakers and queued for
 * a background thread.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NemoSDK
{
    /// <summary>
    /// 外呼信息
    /// </summary>
    public class SDKCallUrlInfo
    {
        public SDKDeviceType deviceType { get; set; }
        public String callUrl { get; set; }
        public String callId { get; set; }
        public String displayName { get; set; }
        public bool enablePwd { get; set; }

        public int pwdResult { get; set; }
        /// <summary>
        /// 设备id
        /// </summary>
        public long deviceId { get; set; }
        /// <summary>
        /// 拨号后台下发的实际号码，用于下一通外呼的源号码
        /// </summary>
        public string dialNumber { get; set; }
        /// <summary>
        /// 实际拨打的号码
        /// </summary>
        public string callNumber { get; set; }
        /// <summary>
        /// 根据callNumberType区分
        /// 输入外呼号码时为外呼号码
        /// 输入dialNumber时为dialNumber
        /// 来电后回呼时为peerNumber
        /// </summary>
        public String number { get; set; }
        public String[] alias { get; set; }
        public string avatar { get; set; }
        public bool supportAiCaption { get; set; }
        /// <summary>
        /// callNumberType and sdkError are public fields, not properties; Newtonsoft.Json still
        /// serializes them, but code that reflects only over properties will not see them.
        /// </summary>
        public SDKCallNumberType callNumberType;
        public SDKError sdkError;
    }

    /// <summary>
    /// 通话附加信息
    /// </summary>
    public class SDKCallStateCommonStr
    {
        public String confAuxProperties { get; set; }
        public String mpvc { get; set; }
        public int remoteCallMode { get; set; }
    }

    /// <summary>
    /// 呼叫记录
    /// </summary>
    public class SDKCallHistoryInfo
    {
        /// <summary>
        /// 呼叫记录的ID，用于对呼叫记录的各种操作，如删除
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 号码类型。详见CALL_NUMBER_TYPE。
        /// </summary>
        public string numberType { get; set; }
        /// <summary>
        /// 号码。如为号码类型为CALL_NUMBER_TYPE_UNKNOWN或CALL_NUMBER_TYPE_ANONYMOUS，为空
        /// </summary>
        public string number { get; set; }
        /// <summary>
        /// 呼叫时间
        /// </summary>
        public Int64 callTime { get; set; }
        /// <summary>
        /// 显示名，如没有为空
        /// </summary>
        public string displayName { get; set; }
        /// <summary>
        /// 根据用户id去组织架构查询的头像
        /// </summary>
        public string avatar { get; set; }
        /// <summary>
        /// 配对联系人id
        /// </summary>
        public int userProfileId { get; set; }
        /// <summary>
        /// 呼叫类型
        /// </summary>
        public SDKCallType callType { get; set; }
        /// <summary>
        /// 设备类型，详见VC_DEVICE_TYPE。
        /// </summary>
        public int deviceType { get; set; }
    }

    /// <summary>
    /// 参会人信息
    /// </summary>
    public class SDKBulkRosterElement
    {
        /// <summary>
        /// An unsigned 32-bit id, while SDKBulkRosterInfo lists removed participants as strings.
        /// </summary>
        public UInt32 participantId;
        public SDKDeviceType deviceType;
        public String callUri;
        public String displayName;
        public String Alias;
        public bool isAudioMute;
        public bool isVideoMute;
    }

    /// <summary>
    /// 批量增加参会人的信息
    /// </summary>
    public class SDKBulkRosterInfo
    {
        public UInt32 totalEpNum;
        public SDKBulRosterType bulRosterType;
        public SDKBulkRosterElement[] addRosterElements;
        public SDKBulkRosterElement[] updateRosterElements;
        /// <summary>
        /// Removed participants arrive as strings here, unlike the UInt32 participantId carried by
        /// the added and updated elements.
        /// </summary>
        public String[] delRosterParticipants;
    }

    /// <summary>
    /// 自定义布局视图信息
    /// </summary>
    public class SDKCustomLayoutElement
    {
        public uint participantId;
        public uint width;
        public uint height;
        public SDKLayoutPriority priority;
        public SDKVideoQuality quality;
    }

    /// <summary>
    /// 自定义布局信息
    /// </summary>
    public class SDKCustomLayoutInfo
    {
        public SDKLayoutMode layoutMode;
        public SDKCustomLayoutElement[] layoutElements;
    }

    /// <summary>
    /// 视频数据
    /// </summary>
    public class SDKVideoData
    {
        /// <summary>
        /// Carries frame metadata and a pointer but no byte length, unlike SDKAudioData.
        /// </summary>
        public bool isContent;
        public uint width;
        public uint height;
        public uint stride;
        public SDKVideoType format;
        public UInt64 timeStamp;
        /// <summary>
        /// Only an unmanaged address; the class neither allocates nor frees the memory behind it,
        /// so the pointer is valid only as long as that buffer is.
        /// </summary>
        public IntPtr dataPtr;
    }

    /// <summary>
    /// 音频数据
    /// </summary>
    public class SDKAudioData
    {
        public bool isContent;
        public SDKAudioSampleType formatType;
        public uint samplesPerSec;
        public uint numChannels;
        public uint bitsPerSample;
        public uint containerSize;
        public UInt64 timeStamp;
        public IntPtr dataPtr;
        /// <summary>
        /// The only length carried with dataPtr; as with the video frame, the class owns no memory.
        /// </summary>
        public uint dataLen;
    }

    /// <summary>
    /// One entry of a speaker energy report, built by onCurrentSpeakers from a native entry.
    /// </summary>
    public class CurrentSpeakersInfo : IComparable
    {
        /// <summary>
        /// Copied from the native energyAverage; CompareTo subtracts these values, so they alone
        /// decide the sort order.
        /// </summary>
        public int EnergyAverage { get; set; }

        public uint ParticipantId { get; set; }

        public string CallUrl { get; set; }

        public string DisplayName { get; set; }

        public string Number { get; set; }
        /// <summary>
        /// A public field, unlike the properties above; onCurrentSpeakers fills it from the text
        /// after the first colon of the endpoint alias.
        /// </summary>
        public string extUserId;
        /// <summary>
        /// Returns the other item's energy minus this one's, so a sort puts higher EnergyAverage
        /// first. For example, with this at 30 and the other at 50 the result is 20, which places
        /// this item after the other; equal energies give 0 and keep no set order.
        /// </summary>
        public int CompareTo(object obj)
        {
            return (obj as CurrentSpeakersInfo).EnergyAverage - this.EnergyAverage;
        }
    }

    /// <summary>
    /// Groups statistics for the people and content streams, each split into received and sent
    /// audio and video arrays, plus one shared network summary.
    /// </summary>
    public class SDKStatistics
    {
        public MediaInfo people;
        public MediaInfo content;

        public class VideoRxInfo
        {
            public string codecType;
            public string disName;
            public int actBw;
            public int frameRate;
            public string resolution;
        }

        public class VideoTxInfo
        {
            public string codecType;
            public int actBw;
            public int frameRate;
            public string resolution;
        }

        public class AudioInfo
        {
            public string codecType;
            public string disName;
            public int actBw;
        }

        /// <summary>
        /// Each direction and media kind has its own array, so one stream set can report several
        /// received or sent streams.
        /// </summary>
        public class MediaInfo
        {
            public AudioInfo[] audioRxInfo;
            public AudioInfo[] audioTxInfo;

            public VideoRxInfo[] videoRxInfo;
            public VideoTxInfo[] videoTxInfo;
        }

        public NetworkInfo networkInfo;

        public class NetworkInfo
        {
            public int rtt;
            public int rxDetectBw;
            public int rxJitter;
            public int rxLost;
            public int txDetectBw;
            public int txJitter;
            public int txLost;
        }
    }

    public class SDKNotifyRecvedCommandMetaData
    {
        public int type { get; set; }
        public String cid { get; set; }
    }

    public class SDKWSConnectionStatus
    {
        public bool IsConnected { get; set; }

        public int ErrorCode { get; set; }

        public String LocalIP { get; set; }

        /// <summary>
        /// The only constructor takes all three values; there is no parameterless constructor.
        /// </summary>
        public SDKWSConnectionStatus(bool isConnected, int errorCode, String localIP)
        {
            IsConnected = isConnected;
            ErrorCode = errorCode;
            LocalIP = localIP;
        }
    }

    public class SDKMediaFileEvent
    {
        public SDKMediaFileEventType eventType;
        public SDKMediaFileErrorCode errorCode;
        public int position;
        public int duration;
        public int videoWidth;
        public int videoHeight;
        public int aspectRatioW;
        public int aspectRatioH;
        public bool hasVideo;
        public bool hasAudio;
    }

    public class SDKMediaFileInfo
    {
        public SDKMediaFileType type;
        public int width;
        public int height;
    }
    /// <summary>
    /// 设备状态变化事件
    /// </summary>
    public class SDKDeviceEventParam
    {
        /// <summary>
        /// 设备类型
        /// </summary>
        public SDKMediaDevType devType;
        /// <summary>
        /// 变化状态
        /// </summary>
        public SDKDeviceEvent evt;
        /// <summary>
        /// 变化后摄像头朝向
        /// </summary>
        public SDKCameraOrdinal cameraOrdinal;
        /// <summary>
        /// 变化的设备ID
        /// </summary>
        public string devId;
    }

    /// <summary>
    /// 本地录制的BusinessInfo
    /// </summary>
    [Obsolete]
    public class SDKLocalRecordBusinessInfo
    {
        public string title;
        public string speaker;
        public string confNum;
    }
    /// <summary>
    /// 录制指定视图model
    /// </summary>
    public class SDKRecordLayout
    {
        /// <summary>
        /// 视图宽度
        /// </summary>
        public int canvasAspectWidth;
        /// <summary>
        /// 视图高度
        /// </summary>
        public int canvasAspectHeight;
        /// <summary>
        /// 视图元素
        /// </summary>
        public SDKRecordLayoutElement[] elements;
    }
    /// <summary>
    /// 录制视图信息model
    /// </summary>
    public class SDKRecordLayoutElement
    {
        /// <summary>
        /// 视频源信息，无则为null
        /// </summary>
        public SDKVideoSourceInfo sourceInfo;
        /// <summary>
        /// 显示名称，无则为null
        /// </summary>
        public string displayName;
        /// <summary>
        /// 是否有视频数据
        /// </summary>
        public bool isVideoReceived;
        /// <summary>
        /// 是否禁用静音
        /// </summary>
        public bool isAudioMute;
        /// <summary>
        /// 视图左边位置
        /// </summary>
        public float left;
        /// <summary>
        /// 视图顶部位置
        /// </summary>
        public float top;
        /// <summary>
        /// 视图宽度
        /// </summary>
        public float width;
        /// <summary>
        /// 视图高度
        /// </summary>
        public float height;
        /// <summary>
        /// 视图是否为当前活跃用户
        /// </summary>
        public bool active;
    }

    /// <summary>
    /// 视频源信息model
    /// </summary>
    public class SDKVideoSourceInfo
    {
        /// <summary>
        /// 视频源id
        /// </summary>
        public string sourceId;
        /// <summary>
        /// 设置的流通道id
        /// </summary>
        public int channelId;
        /// <summary>
        /// 是否为本地视频源
        /// </summary>
        public bool bLocalVideoSource;
        /// <summary>
        /// 是否为辅视频源
        /// </summary>
        public bool bContent;
    }

    /// <summary>
    /// 本地录制对象
    /// </summary>
    public class SDKLocalRecording
    {
        /// <summary>
        /// id
        /// </summary>
        public int id;
        /// <summary>
        /// size
        /// </summary>
        public int fileSize;
        /// <summary>
        /// 序列id
        /// </summary>
        public int sequenceId;
        /// <summary>
        /// 需要上传
        /// </summary>
        public int needUpload;
        /// <summary>
        /// 是否为最后的文件
        /// </summary>
        public int isLastFile;
        /// <summary>
        /// 事件ID
        /// </summary>
        public string eventId;
        /// <summary>
        /// 标题
        /// </summary>
        public string title;
        /// <summary>
        /// 发言人
        /// </summary>
        public string speaker;
        /// <summary>
        /// 会议号
        /// </summary>
        public string confNumber;
        /// <summary>
        /// 录制ID
        /// </summary>
        public string recordingId;
        /// <summary>
        /// 录制文件地址
        /// </summary>
        public string recordingFiles;
        /// <summary>
        /// 开始录制的时间戳
        /// </summary>
        public long timeStamp;
    }
    /// <summary>
    /// 录制状态model
    /// </summary>
    public class SDKRecordStateNotifyInfo
    {
        /// <summary>
        /// 呼叫ID
        /// </summary>
        public int callIndex { get; set; }
        /// <summary>
        /// 是否开始录制
        /// </summary>
        public bool isStart { get; set; }
        /// <summary>
        /// 呼叫uri
        /// </summary>
        public string uri { get; set; }
        /// <summary>
        /// 呼叫记录
        /// </summary>
        public string callUri { get; set; }
        /// <summary>
        /// 显示录制状态value,CALL_RECORD_STARTED_DISPLAY_TEXT或CALL_RECORD_STOPED_DISPLAY_TEXT
        /// </summary>
        public string status { get; set; }
    }

    /// <summary>
    /// 音频配置model
    /// </summary>
    public class SDKAudioConfig
    {
        /// <summary>
        /// 音频效果分析开关，默认无效
        /// </summary>
        public int audioQualityAnalysis = -1;
        /// <summary>
        /// 第四级延迟
        /// </summary>
        public int forthDelay = -1;
        /// <summary>
        /// amp背景延迟
        /// </summary>
        public int backDelay = -1;
        /// <summary>
        /// amp初始化延迟
        /// </summary>
        public int initDelay = -1;
        /// <summary>
        /// 重置增益
        /// </summary>
        public int resetAE = -1;
        /// <summary>
        /// 重置增益被呼叫的平均请求CSRC能量阈值
        /// </summary>
        public int resetAEThreshold = -1;
    }

    /// <summary>
    /// 音频效果分析
    /// </summary>
    public class SDKAudioQuality
    {
        /// <summary>
        /// 通话音频质量
        /// </summary>
        public string echo_status;
        /// <summary>
        /// 通话语音削波或失真
        /// </summary>
        public string clipping;
    }
    /// <summary>
    /// 代理
    /// </summary>
    public class SDKProxy
    {
        public string hostAddress;
        /// <summary>
        /// A ushort, so only 0 to 65535 fit, which matches the TCP and UDP port range.
        /// </summary>
        public ushort port;
    }

    /// <summary>
    /// 白板点
    /// </summary>
    public class SDKWhiteboardPoint
    {
        public int x { get; set; }

        public int y { get; set; }

        /// <summary>
        /// Color text; when it is null, ToJsonString leaves the "c" key out.
        /// </summary>
        public string c { get; set; }

        /// <summary>
        /// Nullable so that an unset width is left out of the JSON instead of being written as 0.
        /// </summary>
        public int? w { get; set; }

        /// <summary>
        /// Leaves x and y at 0 and c and w null, so ToJsonString writes only x and y.
        /// </summary>
        public SDKWhiteboardPoint() { }

        public SDKWhiteboardPoint(int pointX, int pointY)
        {
            x = pointX;
            y = pointY;
            c = null;
            w = null;
        }

        /// <summary>
        /// Sets a width but no color, so ToJsonString writes x, y and w.
        /// </summary>
        public SDKWhiteboardPoint(int pointX, int pointY, int width)
        {
            x = pointX;
            y = pointY;
            c = null;
            w = width;
        }

        public SDKWhiteboardPoint(int pointX, int pointY, string color, int width)
        {
            x = pointX;
            y = pointY;
            c = color;
            w = width;
        }

        /// <summary>
        /// Builds the JSON with string.Format, choosing one of four shapes by whether c is set and
        /// whether w has a value; the doubled braces are literal braces. For example, new
        /// SDKWhiteboardPoint(3, 4, "blue", 2) gives {"x":3,"y":4,"c":"blue","w":2}, and new
        /// SDKWhiteboardPoint(3, 4) gives {"x":3,"y":4}.
        /// </summary>
        public string ToJsonString()
        {
            if (c == null && w.HasValue)
            {
                // A boxed int? that has a value formats as its plain number.
                return string.Format("{{\"x\":{0},\"y\":{1},\"w\":{2}}}", x, y, w);
            }
            else if (c != null && w.HasValue)
            {
                return string.Format("{{\"x\":{0},\"y\":{1},\"c\":\"{2}\",\"w\":{3}}}", x, y, c, w);
            }
            else if (c != null)
            {
                return string.Format("{{\"x\":{0},\"y\":{1},\"c\":\"{2}\"}}", x, y, c);
            }
            else
            {
                return string.Format("{{\"x\":{0},\"y\":{1}}}", x, y);
            }
        }
    }

    /// <summary>
    /// 启动SDK的配置
    /// </summary>
    public class SDKConfig
    {
        /// <summary>
        /// When non-empty, the NemoSDK constructor copies it into the gateway parameters shared by
        /// all instances; null or empty leaves those parameters untouched.
        /// </summary>
        public string clientId;
    }

    /// <summary>
    /// 用户上传的虚拟背景图片; DataStore stores it with BinaryFormatter.
    /// </summary>
    [Serializable]
    public class SDKUserUploadImgInfo
    {
        /// <summary>
        /// BinaryFormatter records these fields by name, so renaming or removing one changes how
        /// previously stored data maps back onto the class.
        /// </summary>
        public string UserId;
        public string Guid;
        public string Path;
    }

    public class SDKDrawLineResponseData
    {
        public int type;
        public string id;
        public int seq;
        public string c;
        public string cid;
        /// <summary>
        /// Reuses SDKWhiteboardPoint, so each point can carry its own color and width beside the
        /// line-level c.
        /// </summary>
        public SDKWhiteboardPoint[] p;

        public SDKDrawLineResponseData(int type, string id, int seq, string c, string cid, SDKWhiteboardPoint[] p)
        {
            this.type = type;
            this.id = id;
            this.seq = seq;
            this.c = c;
            this.cid = cid;
            // Stores the caller's array reference as given; later changes to that array show
            // through this object.
            this.p = p;
        }
    }

    public class SDKAnnotationStateInfo
    {
        public int callIndex;
        public string annotationState;
        public string url;
        public string reason;
        public bool isStart;
        public string globalReason;
    }

    public class SDKAnnotationVideoStreamInfo
    {
        public uint participantId;
        public int width;
        public int height;
        public int originalWidth;
        public int originalHeight;
    }

    /// <summary>
    /// Every styling value, including size, alpha and speed, is held as a string here.
    /// </summary>
    public class SDKCaptionNotify
    {
        public string action;
        public string content;
        public string location;
        public string scroll;
        public string backgroundAlpha;
        public string backgroundRGB;
        public string fontRGB;
        public string fontFamily;
        public string fontSize;
        public string scrollSpeed;
    }

    public class SDKConfManagmentState
    {
        public SDKConfAudioMuteState audioMuteState;
        public SDKConfSpeakerMuteState muteSpeakerState;
        public bool contentOperationDisabled;
        public bool muteOperationDisabled;
        public bool isChairmanMode;
        public string chairmanUri;
        public bool whiteboardIsDisabled;
        public bool recordIsDisabled;
        public bool annotationDisabled;
    }

    /// <summary>
    /// 视频流信息
    /// </summary>
    public class SDKVideoStreamInfo
    {
        public bool isContent;
        public int feccOri;
        public uint participantId;
        public string videoSourceId;
        public bool audioMute;
        public string remoteID;
        public string remoteType;
        public SDKVideoState videoState;
        public string displayName;
        public string userNumber;
        public string extUserId;
        public bool receiveAudioOnly;
        public int videoHeight;
        public int videoWidth;
    }

    /// <summary>
    /// 参会人
    /// </summary>
    public class SDKRosterElement
    {
        public uint participantId;
        public string deviceId;
        public string deviceName;
        public string deviceAlias;
        public SDKDeviceType deviceType;
        public string extUserId;
        public int feccOri;
        public bool isAudioMute;
        public bool isVideoMute;
        public bool isAudioOnly;
        public bool isForceFullScreen;
        public bool isObserver;
        public bool isTelephone;
        public bool isRequested;
        public SDKMuteReason videoMuteReason;
    }

    public class SDKRosterInfo
    {
        public uint activeSpeakerPid;
        public uint contentSenderPid;
        public bool hasOtherParticipants;
        public bool recvingVideoContent;
        public int totalParticipants;
        /// <summary>
        /// Keyed by uint, the same type as SDKRosterElement.participantId.
        /// </summary>
        public Dictionary<uint, SDKRosterElement> elementsMap;
    }

    public class SDKReminderInfo
    {
        public string remotename;
        public int reminderType;
        public string extUserId;
    }

    public class SDKClientParam
    {
        public bool isAutoDetect;
        public int downloadPkgSize;
        public int downloadBitrate;
        public int uploadPkgSize;
        public int uploadBitrate;
        public bool isUdp;
        public int startBitrate;
        public string userId;
        public string serverIp;
        public ushort serverPort;
        public string gwMacAddr;
        public string gwIp;
    }

    /// <summary>
    /// Holds a list of sites, each with its own list of paths; a currentSitePathId appears both
    /// here and on every SDKSiteItem.
    /// </summary>
    public class SDKRouteOptionsResponse
    {
        public string currentSitePathId;
        public List<SDKSiteItem> siteList;
    }

    public class SDKSiteItem
    {
        public string currentSitePathId;
        public string displayName;
        public string enterpriseId;
        public string enterpriseOfSiteCode;
        public string locationOfSiteCode;
        public string sublocationOfSiteCode;
        public List<SDKPathItem> pathList;
    }

    public class SDKPathItem
    {
        public string networkType;
        public string provider;
        public string sitePathId;
        public string netToolServer;
    }

    public class SDKNetToolServerResponse
    {
        public string netTestServer;
    }

    public class SDKDetectResult
    {
        public int sendQualityLevel;
        public int recvQualityLevel;
        public string userId;
        public string networkId;
        public string endpointId;
        public int runningTime;
        public string remoteIp;
        public bool isAutoTest;
        public string serverIp;
        public ushort serverPort;
    }

    public class SDKDetectResultDetail
    {
        public int setBandwidth;
        public int bandwidth;
        public float lostRate;
        public int jitter;
        public int rtt;
        public int missorder;
        public int pktNum;
    }

    /// <summary>
    /// Built by SDKTypeConverter in oBwTestResult and delivered to the host's OBwTestResult on the
    /// dispatcher thread; receive and send details are kept in separate arrays.
    /// </summary>
    public class SDKBwTestResult
    {
        public SDKDetectResult detectResult;
        public SDKDetectResultDetail[] recvDetail;
        public SDKDetectResultDetail[] sendDetail;
    }

    public class SDKBwTestException
    {
        public string userId;
        public int errorCode;
        public string serverIp;
        public ushort serverPort;
    }

    /// <summary>
    /// Converted in onPingResult; minimum, average, maximum and standard-deviation round-trip times
    /// are held side by side as ints.
    /// </summary>
    public class SDKPingResult
    {
        public string targetIp;
        public int interval;
        public int totalPktNum;
        public float lostRate;
        public int avrRtt;
        public int minRtt;
        public int maxRtt;
        public int stdRtt;
        public string errorString;
        public bool isPingGw;
    }

    public class SDKPingException
    {
        public SDKPingError pingError;
    }

    /// <summary>
    /// Converted in onDisplay and posted to the host's OnDisplay as one record per call.
    /// </summary>
    public class SDKDisplay
    {
        public string remoteIp;
        public int size;
        public int rtt;
        public int sendTTL;
        public int recvTTL;
        public int seq;
    }

    /// <summary>
    /// A struct, so a new array of hops already holds an element to write into.
    /// </summary>
    public struct SDKTracertRecoder
    {
        public string hopIp;
        public int time;
    }

    public class SDKTracerouteResult
    {
        public string targetIp;
        public int maxHop;
        /// <summary>
        /// A jagged array, so each inner array has its own length; because SDKTracertRecoder is a
        /// struct, every slot in a new inner array starts as a hop with null hopIp and time 0.
        /// </summary>
        public SDKTracertRecoder[][] hopVector;
    }

    /// <summary>
    /// Converted in onStatInfo and posted to OnStatInfo; it reuses SDKDetectResultDetail, the same
    /// detail type the bandwidth test results use.
    /// </summary>
    public class SDKStateInfo
    {
        public bool isSend;
        public string endpointId;
        public SDKDetectResultDetail detailResult;
    }
}
