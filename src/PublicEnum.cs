/*
 * Declares the int-backed enumerations of the NemoSDK namespace for devices, calls, sharing,
 * video, audio, local recording, media-file playback, layout, device events and errors. Every
 * member has an explicit value, so reordering or adding members leaves existing numbers unchanged.
 * Where the first member is an ordinary state rather than an unknown one, a field left at its
 * default of 0 reads as that state.
 */
namespace NemoSDK
{
    public enum SDKDeviceType
    {
        DT_SOFT = 0,
        DT_HARD = 1,
        DT_BROWSER = 2,
        DT_TEL = 3,
        DT_RECORD = 4,
        DT_DESKTOP = 5,
        DT_H323GW = 6,
        DT_BRUCE = 7,
        DT_TVBOX = 8,
        DT_CONFNO = 9,
        DT_SHUTTLE = 10,
        /// <summary>
        /// DT_UNKNOWN is the only negative value in the file, and default(SDKDeviceType) is
        /// DT_SOFT, not DT_UNKNOWN, so an unset field does not read as unknown.
        /// </summary>
        DT_UNKNOWN = -1,
    }

    public enum SDKCallState
    {
        /// <summary>
        /// Connected is 0, so an SDKCallState field that was never assigned reports Connected
        /// rather than Disconnected.
        /// </summary>
        Connected = 0,
        Disconnected = 1,
        Connecting = 2,
        Disconnecting = 3,
    }

    public enum SDKCallNumberType
    {
        Nemo = 0,                   //Nemo传统账号
        CloudMeetingRoom = 1,       //云真会议室账号
        Group = 2,                  //群组号码
        H323 = 3,
        BRUCE = 4,
        TVBOX = 5,
        APP = 6,
        /// <summary>
        /// Unknown is 7 here while the device type enum uses -1, so converting between the two by
        /// number does not map unknown to unknown.
        /// </summary>
        Unknown = 7,
    }

    public enum SDKConfSpeakerMuteState 
    {
        On = 0,   
        Off = 1,
        Keep = 2,
    }

    public enum SDKShareState 
    {
        Idle = 0,       //空闲
        Sending = 1,    //发送
        Receiving = 2,  //接收
        NoBandwidth = 3,//带宽不足
        Error = 4,      //错误
    }

    public enum SDKCameraOrdinal
    {
        /// <summary>
        /// None = 0 means no camera is chosen; SDKAudioEndPointOrdinal uses the same
        /// None/First/Second numbering, so 1 means the first device in both.
        /// </summary>
        None = 0,
        First = 1,
        Second = 2,
    }

    public enum SDKVideoResolution
    {
        VideoResolution90P = 0,
        VideoResolution180P = 1,
        VideoResolution360P = 2,
        VideoResolution720P = 3,
        VideoResolution1080P = 4,
        /// <summary>
        /// Values rise with resolution, from 0 for 90P to 5 for 4K, so a numeric comparison such as
        /// VideoResolution720P &lt; VideoResolution1080P orders them by size.
        /// </summary>
        VideoResolution4K = 5,

        VideoResolutionUnknown = 6 // Please always keep it at the bottom
    }

    public enum SDKVideoQuality
    {
        /// <summary>
        /// Unlike the resolution enum, a lower number means a higher quality: High is 0 and Base is
        /// 2.
        /// </summary>
        VideoQualityHigh = 0,    //高画质
        VideoQualityNormal = 1,  //标准画质
        VideoQualityBase = 2,    //基础画质
        VideoQualityUnknown = 3, //画质等级未知
    }

    public enum SDKRotationType
    {
        /// <summary>
        /// Each value times 90 gives the angle in degrees; for example, Rotation270 = 3 gives 270.
        /// </summary>
        Rotation0 = 0,
        Rotation90 = 1,
        Rotation180 = 2,
        Rotation270 = 3
    }

    public enum SDKNotifyType
    {
        Notify = 0,     //警告
        Statistics = 1, //统计
        Unknown = 2     //未知
    }

    public enum SDKLocalRecordCode
    {
        /// <summary>
        /// Only SDKLocalRecordCode_OK (0) is a success, and every other value is an error.
        /// </summary>
        SDKLocalRecordCode_OK = 0,
        SDKLocalRecordCode_NotSupport = 1,          //不支持
        SDKLocalRecordCode_NoInCall = 2,            //不在呼叫中
        SDKLocalRecordCode_NoSpace = 3,             //磁盘空间不足
        SDKLocalRecordCode_AlreadyInRecord = 4,     //已经在录制了
        SDKLocalRecordCode_NoWritePermission = 5,   //没有磁盘写入权限
        SDKLocalRecordCode_Unkonwn = 6             //未知错误
    }

    public enum SDKLocalRecordType
    {
        LocalRecordType_NonCall = 0,
        LocalRecordType_Call = 1,
    }

    public enum SDKLocalRecordMode
    {
        LocalRecordMode_Film = 0,           //所见版面画面录制
        LocalRecordMode_Resources = 1,      //资源录制
        LocalRecordMode_LayoutMux = 2,      //合画面录制
    }

    public enum SDKMuteReason
    {
        MuteByUser = 0,     //用户操作Mute
        MuteByBWLimit = 1,  //带宽受限
        MuteByNoInput = 2,  //无输入设备
        MuteByConfMgmt = 3  //会议管理配置
    }

    public enum SDKBulRosterType
    {
        BulkRosterTypeFull = 0 ,
        BulkRosterTypeIncrement = 1
    }

    public enum SDKPingError
    {
      SDKPingNoError = 0,
      SDKPingDnsError = 1,
      SDKPingDstError = 2,
      SDKPingGetGWError = 3
    }
    public enum SDKVideoState
    {
        Observing = 0,      //本端正在旁路视频   
        VideoMute = 1,      //本端处于视频暂停状态
        Requesting = 2,     //正在请求
        NoBandwidth = 3,    //带宽不足
        NoDecoder = 4,      //没有解码器资源
        Received = 5,       //本端正在接收视频
        Telephone = 6,      //电话
        AudioOnly = 7,      //AudioOnly模式
        NoCpuResource = 8,  //CPU资源不足
        Idle = 9          //流已经关闭
    }

    public enum SDKLayoutMode
    { 
        Layout_1_Plus_N = 0,
        Layout_M_by_N = 1,
        Layout_Multi720P = 2
    }

    // 音频采样格式
    public enum SDKAudioSampleType
    {
        /// <summary>
        /// At 2 bytes per PCM sample and 4 per FLOAT sample, a 480-sample mono buffer takes 960
        /// bytes as PCM and 1920 bytes as FLOAT.
        /// </summary>
        PCM = 0,   // 16bit 整型
        FLOAT = 1  // 32bit FLOAT类型
    };

    // 视频buffer格式
    public enum SDKVideoType
    {
        /// <summary>
        /// YUY2 is packed 4:2:2 at 2 bytes per pixel, so a 1280x720 frame takes 1,843,200 bytes.
        /// </summary>
        YUY2 = 0,
        /// <summary>
        /// NV12 is a full Y plane followed by an interleaved UV plane at quarter resolution, 1.5
        /// bytes per pixel, so a 1280x720 frame takes 1,382,400 bytes.
        /// </summary>
        NV12 = 1,
    }

    // 多媒体文件类型
    public enum SDKMediaFileType
    {
        MEDIA_FILE_TYPE_NONE = 0,
            MEDIA_FILE_TYPE_AUDIO_ONLY = 1,
            MEDIA_FILE_TYPE_VIDEO_ONLY = 2,
            /// <summary>
            /// Numerically 3 equals AUDIO_ONLY | VIDEO_ONLY, but the enum has no Flags attribute,
            /// so each value is a separate case.
            /// </summary>
            MEDIA_FILE_TYPE_AUDIO_VIDEO = 3
    }

    // 多媒体文件播放出错类型
    public enum SDKMediaFileErrorCode
    {
        MEDIA_FILE_NO_ERROR = 0,
            MEDIA_FILE_ERROR_FILE = 1,
            MEDIA_FILE_ERROR_STREAM = 2,
            MEDIA_FILE_ERROR_UNKNOW = 3
    }

    // 多媒体文件播放事件类型
    public enum SDKMediaFileEventType
    {
        MEDIA_FILE_PREPARE_DONE = 0,
            MEDIA_FILE_ERROR = 1,
            MEDIA_FILE_START = 2,
            MEDIA_FILE_PAUSE = 3,
            MEDIA_FILE_STOP = 4,
            MEDIA_FILE_PROGRESS = 5
    }

    public enum SDKLayoutPriority
    {
        /// <summary>
        /// As with video quality, a smaller number means a higher priority, and Unknown takes the
        /// last value, 3.
        /// </summary>
        LayoutPriorityHigh = 0,
        LayoutPriorityNormal = 1,
        LayoutPriorityLow = 2,
        LayoutPriorityUnknown = 3,
    }

    public enum SDKVirtualBackgroundMode
    {
        VirtualBgMode_None = 0,
        VirtualBgMode_BgBlur = 1,
        VirtualBgMode_BgImage = 2
    }

    public enum SDKAudioEndPointOrdinal
    {
        None = 0,
        First = 1,
        Second = 2,
    }

    public enum SDKConfAudioMuteState
    {
        /// <summary>
        /// UnKown is 0, so unlike SDKCallState, an unassigned SDKConfAudioMuteState reads as
        /// unknown rather than as a real state.
        /// </summary>
        UnKown = 0,
        Mute = 1,
        Unmute = 2,
        MuteIsDisabled = 3,
    }

    public enum SDKDeviceEvent
    {
        Added = 0,              //有新设备插入
        Removed = 1,            //设备移除
        Lost = 2,               //当前选中的设备丢失
        eDefaultDevChanged = 3,
        eChooseDevFailed = 4,
        eChooseDevSucceed = 5,
    }

    public enum SDKMediaDevType
    {
        Camera = 0,
        Microphone = 1,
        Speaker = 2,
        Unknown = 3,
    }

    /// <summary>
    /// Read from the server's call history JSON; no value is named by the SDK itself.
    /// </summary>
    public enum SDKCallType
    {
    }

    /// <summary>
    /// Each value equals the number in its name.
    /// </summary>
    public enum SDKError
    {
        XYSDK940000 = 940000,
        XYSDK940002 = 940002,
        XYSDK940003 = 940003,
        XYSDK940004 = 940004,
        XYSDK940005 = 940005,
        XYSDK940203 = 940203,
        XYSDK940204 = 940204,
        XYSDK940205 = 940205,
        XYSDK940206 = 940206,
        XYSDK940207 = 940207,
        XYSDK940210 = 940210,
        XYSDK940226 = 940226,
        XYSDK940227 = 940227,
        XYSDK940400 = 940400,
        XYSDK940401 = 940401,
        XYSDK940402 = 940402,
        XYSDK940403 = 940403,
        XYSDK940404 = 940404,
        XYSDK940405 = 940405,
        XYSDK940501 = 940501,
        XYSDK940502 = 940502,
    }
}
