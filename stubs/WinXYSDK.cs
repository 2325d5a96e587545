// Stand-in for the video-meeting engine (namespace WinXYSDK), which cannot be had here: only the
// types and members that the SDK's files use. Fields that the SDK copies straight into its own
// types carry the SDK's enums, so this file compiles into the NemoSDK assembly.
using System;
using System.Collections.Generic;
using NemoSDK;

namespace WinXYSDK
{
    /// <summary>Engine callbacks that the SDK handles.</summary>
    public interface IWinXYSDKCallbacks
    {
        void onCurrentSpeakers(IList<SpeakersInfoPutManaged> csrcenergyList);
        void onLocalRecordStatusChanged(bool isInRecord, string bizId);
        void onLocalRecordResult(bool isSuccess, LocalRecordCode code, string filePath, string bizId);
        void onLocalRecordDbChanged(LocalRecording[] records);
        void onVideoStreamInfo(VideoStreamInfoManagedAnnotation info);
        void onGPUInfoResult(string[] gInfo);
        void onInOutReminder(InOutReminderManaged inOutObj);
        void onLoopMsgReport(bool isNormalState);
    }

    /// <summary>Network test tool callbacks.</summary>
    public interface IWinNetToolCallbacks
    {
        void oBwTestResult(BwTestResultManaged result);
        void onPingResult(PingResultManaged result);
        void onDisplay(DisplayManaged display);
        void onTracerouteResult(TracerouteResultManaged result);
        void onPingException(PingExceptionManaged exception);
        void onBwTestException(BwTestExceptionManaged exception);
        void onStatInfo(StateInfoManaged stateInfo);
        void onComplete();
    }

    /// <summary>Native media callbacks; the SDK gives none of them a body.</summary>
    public interface INativeMediaCallbacks
    {
    }

    public enum AudioEndpointOrdinalManaged { AOO_NONE, AOO_FIRST, AOO_SECOND }

    public enum DevType { TYPE_SOFT, TYPE_HARD, TYPE_GW, TYPE_TEL, TYPE_DESK, TYPE_H323, TYPE_BRUCE, TYPE_TVBOX }

    public enum DualStreamStateManaged { eDualStreamIdle, eDualReceiving, eDualReceivingNoBW, eDualStreamError }

    public enum ExternalAudioSampleType { TYPE_PCM, TYPE_FLOAT }

    public enum ExternalVideoType { TYPE_YUY2, TYPE_NV12 }

    public enum LayoutPriorityManaged { LAYOUT_PRIORITY_HIGH, LAYOUT_PRIORITY_NORMAL, LAYOUT_PRIORITY_LOW, LAYOUT_PRIORITY_UNKNOWN }

    public enum LayoutVideoStateManaged
    {
        eLayoutVideoStateInit, eLayoutVideoStateObserving, eLayoutVideoStateVideoMute, eLayoutVideoStateRequesting,
        eLayoutVideoStateNoWifi, eLayoutVideoStateNoDecoder, eLayoutVideoStateReceived, eLayoutVideoStateTelephone,
        eLayoutVideoStateAudioJoined, eLayoutVideoStateAudioRequesting, eLayoutVideoStateNoCpu, StateNotReceived
    }

    public enum MediaDevEventManaged
    {
        MDIA_DEV_EVT_ADDED, MDIA_DEV_EVT_REMOVED, MDIA_DEV_EVT_LOST, MDIA_DEV_EVT_DFTCHG,
        MDIA_DEV_EVT_CHOOSE_FAILED, MDIA_DEV_EVT_CHOOSE_SUCC
    }

    public enum MediaDevTypeManaged { MDIA_TYPE_VIDEOPHONE, MDIA_TYPE_AUDIOIN, MDIA_TYPE_AUDIOOUT }

    public enum MuteReasonManaged { REASON_USER, REASON_BW_LIMIT, REASON_LOSTDEVICE, REASON_CONFERENCE_MGR }

    public enum VideoCaptureOrdinalManaged { VCO_UNKNOWN, VCO_FIRST, VCO_SECOND }

    public enum VideoQualityManaged { VIDEO_QUALITY_HIGH, VIDEO_QUALITY_NORMAL, VIDEO_QUALITY_BASE, VIDEO_QUALITY_UNKNOWN }

    /// <summary>Passed on to the host as it is; the SDK names no value.</summary>
    public enum LocalRecordCode { }

    public class AnnotationStateInfoManaged
    {
        public int callIndex;
        public string annotationState;
        public string url;
        public string reason;
        public bool isStart;
        public string globalReason;
    }

    public class BulkRosterElementManaged
    {
        public uint participantId;
        public SDKDeviceType deviceType;
        public string callUri;
        public string displayName;
        public string Alias;
        public bool isAudioMute;
        public bool isVideoMute;
    }

    public class BulkRosterInfoManaged
    {
        public uint totalEpNum;
        public SDKBulRosterType rosterType;
        public BulkRosterElementManaged[] addParticipants;
        public BulkRosterElementManaged[] changeParticipants;
        public string[] delParticipants;
    }

    public class DetectResultManaged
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

    public class DetectResultDetailManaged
    {
        public int setBandwidth;
        public int bandwidth;
        public float lostRate;
        public int jitter;
        public int rtt;
        public int missorder;
        public int pktNum;
    }

    public class BwTestResultManaged
    {
        public DetectResultManaged result;
        public DetectResultDetailManaged[] recvDetail;
        public DetectResultDetailManaged[] sendDetail;
    }

    public class BwTestExceptionManaged
    {
        public string userId;
        public int errorCode;
        public string serverIp;
        public ushort serverPort;
    }

    public class ClientParamManaged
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
        public Dictionary<string, ushort> serverIpPortMap;
        public string gwMacAddr;
        public string gwIp;
    }

    public class ConfMgmtInfoManaged
    {
        public string operation;
        public string isMuteSpeaker;
        public bool muteIsDisabled;
        public bool contentIsDisabled;
        public bool isChairmanMode;
        public string chairmanUri;
        public bool whiteboardIsDisabled;
        public bool recordIsDisabled;
        public bool annotationDisabled;
    }

    public class CustomLayoutElementManaged
    {
        public uint participantId;
        public uint width;
        public uint height;
        public LayoutPriorityManaged priority;
        public VideoQualityManaged quality;
    }

    public class CustomLayoutInfoManaged
    {
        public string layoutMode;
        public CustomLayoutElementManaged[] layoutElements;
    }

    public class DisplayManaged
    {
        public string remoteIp;
        public int size;
        public int rtt;
        public int sendTTL;
        public int recvTTL;
        public int seq;
    }

    public class ExternalAudioData
    {
        public bool isContent;
        public ExternalAudioSampleType formatType;
        public uint samplesPerSec;
        public uint numChannels;
        public uint bitsPerSample;
        public uint containerSize;
        public ulong timeStamp;
        public IntPtr dataPtr;
        public uint dataLen;
    }

    public class ExternalVideoData
    {
        public bool isContent;
        public uint width;
        public uint height;
        public uint stride;
        public ExternalVideoType format;
        public ulong timeStamp;
        public IntPtr dataPtr;
    }

    public class ReminderUserManaged
    {
        public string alias;
        public string remotename;
        public int reminderType;
    }

    public class InOutReminderManaged
    {
        public ReminderUserManaged[] reminderUserList;
    }

    public class LocalRecordBusinessInfo
    {
        public string title;
        public string speaker;
        public string confNum;
    }

    public class LocalRecording
    {
        public int id;
        public int fileSize;
        public int sequenceId;
        public int needUpload;
        public int isLastFile;
        public string eventId;
        public string title;
        public string speaker;
        public string confNumber;
        public string recordingId;
        public string recordingFiles;
        public long timeStamp;
    }

    public class MediaFileEventArgMananged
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

    public class MediaFileInfoManaged
    {
        public SDKMediaFileType type;
        public int width;
        public int height;
    }

    public class PingExceptionManaged
    {
        public SDKPingError pingError;
    }

    public class PingResultManaged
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

    public class VideoSourceInfo
    {
        public string sourceId;
        public int channelId;
        public bool bLocalVideoSource;
        public bool bContent;
    }

    public class RecordLayoutElement
    {
        public VideoSourceInfo sourceInfo;
        public string displayName;
        public bool isVideoReceived;
        public bool isAudioMute;
        public float left;
        public float top;
        public float width;
        public float height;
        public bool active;
    }

    public class RecordLayout
    {
        public int canvasAspectWidth;
        public int canvasAspectHeight;
        public RecordLayoutElement[] elements;
    }

    public class RosterElementManaged
    {
        public uint pid;
        public string deviceId;
        public string deviceName;
        public string deviceAlias;
        public SDKDeviceType deviceType;
        public int feccOri;
        public bool isAudioMute;
        public bool isVideoMute;
        public bool isAudioOnly;
        public bool isForceFullScreen;
        public bool isObserver;
        public bool isTelephone;
        public bool isInRequired;
        public MuteReasonManaged videoMuteReason;
    }

    public class RosterInfoManaged
    {
        public uint activeSpeakerPid;
        public uint contentSenderPid;
        public bool hasOtherParticipants;
        public bool recvingVideoContent;
        public int totalParticipants;
        public Dictionary<uint, RosterElementManaged> peopleElementsMap;
    }

    public class SDKLayoutInfoManaged
    {
        public bool isContent;
        public int feccOri;
        public uint participantId;
        public string dataSourceID;
        public bool isAudioMute;
        public string remoteID;
        public string remoteType;
        public string remoteName;
        public string remoteAlias;
        public LayoutVideoStateManaged layoutVideoState;
        public int videoHeight;
        public int videoWidth;
    }

    public class SpeakersInfoPutManaged
    {
        public uint participantId;
        public string callUrl;
        public string endpointAlias;
        public int energyAverage;
    }

    public class StateInfoManaged
    {
        public bool isSend;
        public string endpointId;
        public DetectResultDetailManaged detailResult;
    }

    public class TracertRecoderManaged
    {
        public string hopIp;
        public int time;
    }

    public class TracerouteResultManaged
    {
        public string targetIp;
        public int maxHop;
        public TracertRecoderManaged[][] hopVector;
    }

    public class VideoStreamInfoManagedAnnotation
    {
        public uint participantId;
        public int width;
        public int height;
        public int originalWidth;
        public int originalHeight;
    }

    // Types that only appear in the signatures of handlers with an empty body.
    public class AudioClientEventManaged { }
    public class AudioDeviceTypeManaged { }
    public class CallModeInfoManaged { }
    public class ConfInfoManaged { }
    public class SigMsgInfoManaged { }
    public class UILayoutResultManaged { }
    public class VideoStreamNameManaged { }
}
