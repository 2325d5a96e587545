/*
 * Translates enum values, and one info object, between the WinXYSDK framework types with the
 * Managed suffix and the SDK's own types, in the direction given by the method name. The overloads
 * share names and are picked by argument type, so each call site chooses its translation through
 * the type it passes. Each switch covers the members it knows and sends any other value to a fixed
 * fallback, and several mappings merge two values into one, so converting a value there and back
 * can return a different value.
 */
using WinXYSDK;

namespace NemoSDK
{
    #region 枚举类型转换
    //SDK->底层；底层->SDK的t枚举值转换
    class EnumConverter
    {
        /// <summary>
        /// Starts from Idle, so any state not listed, including values added to the framework enum
        /// later, is reported as Idle.
        /// </summary>
        public static SDKShareState NemoFramework2SDK(DualStreamStateManaged state)
        {
            SDKShareState newState = SDKShareState.Idle;

            switch (state)
            {
                case DualStreamStateManaged.eDualReceiving:
                    //变为Idle状态，会变成正在接收状态；不能合并；eDualSendNoBW会走eDualReceiving
                    newState = SDKShareState.Sending;
                    break;
                case DualStreamStateManaged.eDualReceivingNoBW:
                    // The no-bandwidth framework state maps to NoBandwidth rather than to Sending.
                    newState = SDKShareState.NoBandwidth;
                    break;
                case DualStreamStateManaged.eDualStreamError:
                    newState = SDKShareState.Error;
                    break;
                case DualStreamStateManaged.eDualStreamIdle:
                    newState = SDKShareState.Idle;
                    break;
                default:
                    break;
            }
            return newState;
        }

        /// <summary>
        /// Builds a new SDK object and copies only height, width and type from the framework
        /// object.
        /// </summary>
        public static SDKMediaFileInfo NemoFramework2SDK(MediaFileInfoManaged fileInfo)
        {
            SDKMediaFileInfo info = new SDKMediaFileInfo();
            info.height = fileInfo.height;
            info.width = fileInfo.width;
            info.type = fileInfo.type;
            return info;
        }

        /// <summary>
        /// Each listed layout state maps to one SDK state; Init and every value not listed both end
        /// up as Idle.
        /// </summary>
        public static SDKVideoState NemoFramework2SDK(LayoutVideoStateManaged type)
        {
            switch (type)
            {
                case LayoutVideoStateManaged.eLayoutVideoStateObserving:
                    return SDKVideoState.Observing;
                case LayoutVideoStateManaged.eLayoutVideoStateVideoMute:
                    return SDKVideoState.VideoMute;
                case LayoutVideoStateManaged.eLayoutVideoStateRequesting:
                    return SDKVideoState.Requesting;
                // The framework's NoWifi state is reported to SDK users as NoBandwidth.
                case LayoutVideoStateManaged.eLayoutVideoStateNoWifi:
                    return SDKVideoState.NoBandwidth;
                case LayoutVideoStateManaged.eLayoutVideoStateNoDecoder:
                    return SDKVideoState.NoDecoder;
                case LayoutVideoStateManaged.eLayoutVideoStateReceived:
                    return SDKVideoState.Received;
                case LayoutVideoStateManaged.eLayoutVideoStateTelephone:
                    return SDKVideoState.Telephone;
                case LayoutVideoStateManaged.eLayoutVideoStateAudioJoined:
                // Both audio states collapse into AudioOnly, so the SDK value cannot tell joined
                // from requesting.
                case LayoutVideoStateManaged.eLayoutVideoStateAudioRequesting:
                    return SDKVideoState.AudioOnly;
                case LayoutVideoStateManaged.eLayoutVideoStateNoCpu:
                    return SDKVideoState.NoCpuResource;
                case LayoutVideoStateManaged.eLayoutVideoStateInit:
                    return SDKVideoState.Idle;
                default:
                    return SDKVideoState.Idle;
            }
        }

        /// <summary>
        /// Unknown and any value not listed fall back to the audio input type, so Unknown sent
        /// through here and back through NemoFramework2SDK comes back as Microphone.
        /// </summary>
        public static MediaDevTypeManaged SDK2NemoFramework(SDKMediaDevType type)
        {
            switch (type)
            {
                case SDKMediaDevType.Camera:
                    return MediaDevTypeManaged.MDIA_TYPE_VIDEOPHONE;
                case SDKMediaDevType.Microphone:
                    return MediaDevTypeManaged.MDIA_TYPE_AUDIOIN;
                case SDKMediaDevType.Speaker:
                    return MediaDevTypeManaged.MDIA_TYPE_AUDIOOUT;
                default:
                    return MediaDevTypeManaged.MDIA_TYPE_AUDIOIN;
            }
        }

        /// <summary>
        /// Reverse of the method above; framework device types not listed become Unknown.
        /// </summary>
        public static SDKMediaDevType NemoFramework2SDK(MediaDevTypeManaged type)
        {
            SDKMediaDevType newType = SDKMediaDevType.Unknown;
            switch (type)
            {
                case MediaDevTypeManaged.MDIA_TYPE_VIDEOPHONE:
                    newType = SDKMediaDevType.Camera;
                    break;
                case MediaDevTypeManaged.MDIA_TYPE_AUDIOIN:
                    newType = SDKMediaDevType.Microphone;
                    break;
                case MediaDevTypeManaged.MDIA_TYPE_AUDIOOUT:
                    newType = SDKMediaDevType.Speaker;
                    break;
                default:
                    break;
            }

            return newType;
        }

        /// <summary>
        /// Maps device events one to one; an event not listed is reported as Added.
        /// </summary>
        public static SDKDeviceEvent NemoFramework2SDK(MediaDevEventManaged evt)
        {
            switch (evt)
            {
                case MediaDevEventManaged.MDIA_DEV_EVT_ADDED: //有新设备插入
                    return SDKDeviceEvent.Added;
                case MediaDevEventManaged.MDIA_DEV_EVT_REMOVED://设备移除
                    return SDKDeviceEvent.Removed;
                case MediaDevEventManaged.MDIA_DEV_EVT_LOST://当前选中的设备丢失
                    return SDKDeviceEvent.Lost;
                // The default-device change and the device choice result events map to the SDK
                // members with the e prefix.
                case MediaDevEventManaged.MDIA_DEV_EVT_DFTCHG:
                    return SDKDeviceEvent.eDefaultDevChanged;
                case MediaDevEventManaged.MDIA_DEV_EVT_CHOOSE_FAILED:
                    return SDKDeviceEvent.eChooseDevFailed;
                case MediaDevEventManaged.MDIA_DEV_EVT_CHOOSE_SUCC:
                    return SDKDeviceEvent.eChooseDevSucceed;
                default:
                    return SDKDeviceEvent.Added;
            }
        }

        /// <summary>
        /// None and any value not listed both map to VCO_UNKNOWN, which the reverse method below
        /// turns back into None.
        /// </summary>
        public static VideoCaptureOrdinalManaged SDK2NemoFramework(SDKCameraOrdinal ordinal)
        {
            switch (ordinal)
            {
                case SDKCameraOrdinal.First:
                    return VideoCaptureOrdinalManaged.VCO_FIRST;
                case SDKCameraOrdinal.None:
                    return VideoCaptureOrdinalManaged.VCO_UNKNOWN;
                case SDKCameraOrdinal.Second:
                    return VideoCaptureOrdinalManaged.VCO_SECOND;
                default:
                    return VideoCaptureOrdinalManaged.VCO_UNKNOWN;
            }
        }

        /// <summary>
        /// Reverse of the camera ordinal mapping; VCO_UNKNOWN and values not listed both give None.
        /// </summary>
        public static SDKCameraOrdinal NemoFramework2SDK(VideoCaptureOrdinalManaged ordinal)
        {
            switch (ordinal)
            {
                case VideoCaptureOrdinalManaged.VCO_FIRST:
                    return SDKCameraOrdinal.First;
                case VideoCaptureOrdinalManaged.VCO_UNKNOWN:
                    return SDKCameraOrdinal.None;
                case VideoCaptureOrdinalManaged.VCO_SECOND:
                    return SDKCameraOrdinal.Second;
                default:
                    return SDKCameraOrdinal.None;
            }
        }

        /// <summary>
        /// Only this direction exists for audio endpoint ordinals; None and values not listed map
        /// to AOO_NONE.
        /// </summary>
        public static AudioEndpointOrdinalManaged SDK2NemoFramework(SDKAudioEndPointOrdinal ordinal)
        {
            switch (ordinal)
            {
                case SDKAudioEndPointOrdinal.None:
                    return AudioEndpointOrdinalManaged.AOO_NONE;
                case SDKAudioEndPointOrdinal.First:
                    return AudioEndpointOrdinalManaged.AOO_FIRST;
                case SDKAudioEndPointOrdinal.Second:
                    return AudioEndpointOrdinalManaged.AOO_SECOND;
                default:
                    return AudioEndpointOrdinalManaged.AOO_NONE;
            }
        }

        /// <summary>
        /// Reasons not listed fall back to MuteByUser, so they cannot be told apart from a mute by
        /// the user.
        /// </summary>
        public static SDKMuteReason NemoFramework2SDK(MuteReasonManaged val)
        {
            switch (val)
            {
                case MuteReasonManaged.REASON_BW_LIMIT:
                    return SDKMuteReason.MuteByBWLimit;
                case MuteReasonManaged.REASON_CONFERENCE_MGR:
                    return SDKMuteReason.MuteByConfMgmt;
                case MuteReasonManaged.REASON_LOSTDEVICE:
                    // A lost device is reported as a mute because of missing input.
                    return SDKMuteReason.MuteByNoInput;
                case MuteReasonManaged.REASON_USER:
                    return SDKMuteReason.MuteByUser;
                default:
                    return SDKMuteReason.MuteByUser;
            }
        }

        /// <summary>
        /// An explicit LayoutPriorityUnknown maps to the framework's unknown priority, while a
        /// value outside the enum falls back to NORMAL.
        /// </summary>
        public static LayoutPriorityManaged SDK2NemoFramework(SDKLayoutPriority sdkval)
        {
            switch (sdkval)
            {
                case SDKLayoutPriority.LayoutPriorityHigh:
                    return LayoutPriorityManaged.LAYOUT_PRIORITY_HIGH;
                case SDKLayoutPriority.LayoutPriorityLow:
                    return LayoutPriorityManaged.LAYOUT_PRIORITY_LOW;
                case SDKLayoutPriority.LayoutPriorityNormal:
                    return LayoutPriorityManaged.LAYOUT_PRIORITY_NORMAL;
                case SDKLayoutPriority.LayoutPriorityUnknown:
                    return LayoutPriorityManaged.LAYOUT_PRIORITY_UNKNOWN;
                default:
                    return LayoutPriorityManaged.LAYOUT_PRIORITY_NORMAL;
            }
        }

        /// <summary>
        /// Same pattern as the layout priority: an explicit VideoQualityUnknown maps to
        /// VIDEO_QUALITY_UNKNOWN, and values not listed become VIDEO_QUALITY_NORMAL.
        /// </summary>
        public static VideoQualityManaged SDK2NemoFramework(SDKVideoQuality sdkval)
        {
            switch (sdkval)
            {
                case SDKVideoQuality.VideoQualityBase:
                    return VideoQualityManaged.VIDEO_QUALITY_BASE;
                case SDKVideoQuality.VideoQualityHigh:
                    return VideoQualityManaged.VIDEO_QUALITY_HIGH;
                case SDKVideoQuality.VideoQualityNormal:
                    return VideoQualityManaged.VIDEO_QUALITY_NORMAL;
                case SDKVideoQuality.VideoQualityUnknown:
                    return VideoQualityManaged.VIDEO_QUALITY_UNKNOWN;
                default:
                    return VideoQualityManaged.VIDEO_QUALITY_NORMAL;
            }
        }
    }
    #endregion
}
