/*
 * Converts data objects between the SDK's public types and the framework's managed types. Each
 * direction is a set of static overloads: framework-to-SDK for captions, rosters, layouts,
 * statistics, recordings and network-test results, and SDK-to-framework for media frames, client
 * parameters, custom layouts and recording layouts. Most overloads allocate a fresh target and
 * copy fields one by one. Nested objects and enums go through other overloads here or through
 * EnumConverter. Null handling differs by overload: some return null, one returns an empty object,
 * and the rest need non-null input. The conference-management conversion also reads the shared
 * static confAudioMuteState.
 */
using System;
using System.Collections.Generic;
using System.Text;
using WinXYSDK;
using NemoFramework.Module.RestAPI;
using NemoFramework.Service.Types;
using log4net;


namespace NemoSDK {
    /// <summary>
    /// Every member is static, so callers use the class directly without creating an instance; the
    /// overloads are told apart only by parameter type, so adding one needs a parameter type not
    /// already used.
    /// </summary>
    class SDKTypeConverter {
        //converter from NemoFramework to SDK
        public static SDKCaptionNotify NemoFramework2SDK(CaptionNotify capNotify)
        {
            // Caption conversion is a plain field-by-field copy with no null check on capNotify,
            // so a null argument throws NullReferenceException; any new caption field must be
            // added here or it is silently dropped on the SDK side.
            SDKCaptionNotify sdkCapNotify = new SDKCaptionNotify();
            sdkCapNotify.action = capNotify.action;
            sdkCapNotify.content = capNotify.content;
            sdkCapNotify.location = capNotify.location;
            sdkCapNotify.scroll = capNotify.scroll;
            sdkCapNotify.backgroundAlpha = capNotify.backgroundAlpha;
            sdkCapNotify.backgroundRGB = capNotify.backgroundRGB;
            sdkCapNotify.fontRGB = capNotify.fontRGB;
            sdkCapNotify.fontFamily = capNotify.fontFamily;
            sdkCapNotify.fontSize = capNotify.fontSize;
            sdkCapNotify.scrollSpeed = capNotify.scrollSpeed;

            return sdkCapNotify;
        }


        //converter from SDK to NemoFramework


        public static ExternalAudioSampleType SDK2NemoFramework(SDKAudioSampleType type)
        {
            // Only FLOAT and PCM have explicit cases; any other SDK sample type falls through to
            // default and is reported to the framework as PCM rather than rejected.
            switch (type)
            {
                case SDKAudioSampleType.FLOAT:
                    return ExternalAudioSampleType.TYPE_FLOAT;
                case SDKAudioSampleType.PCM:
                    return ExternalAudioSampleType.TYPE_PCM;
                default:
                    return ExternalAudioSampleType.TYPE_PCM;
            }
        }

        public static ExternalAudioData SDK2NemoFramework(SDKAudioData sdkInfo) {
            // A null frame maps to null, so callers passing frames straight through do not need
            // their own null guard.
            if (sdkInfo == null) {
                return null;
            }

            ExternalAudioData info = new ExternalAudioData();
            info.bitsPerSample = sdkInfo.bitsPerSample;
            info.containerSize = sdkInfo.containerSize;
            info.dataPtr = sdkInfo.dataPtr;
            info.dataLen = sdkInfo.dataLen;
            // The sample format is not copied directly but mapped through the enum overload above,
            // so an unrecognised SDK format arrives here as TYPE_PCM.
            info.formatType = SDK2NemoFramework(sdkInfo.formatType);
            info.numChannels = sdkInfo.numChannels;
            info.samplesPerSec = sdkInfo.samplesPerSec;
            info.isContent = sdkInfo.isContent;
            info.timeStamp = sdkInfo.timeStamp;
            return info;
        }

        public static ExternalVideoType SDK2NemoFramework(SDKVideoType type)
        {
            // Same fallback rule as the audio enum: only NV12 and YUY2 are mapped explicitly, and
            // every other SDK video type becomes TYPE_YUY2.
            switch (type)
            {
                case SDKVideoType.NV12:
                    return ExternalVideoType.TYPE_NV12;
                case SDKVideoType.YUY2:
                    return ExternalVideoType.TYPE_YUY2;
                default:
                    return ExternalVideoType.TYPE_YUY2;
            }
        }

        public static ClientParamManaged SDK2NemoFramework(SDKClientParam sDKClientParam) {
            // No null check: sDKClientParam must be non-null or the first field access throws.
            ClientParamManaged info = new ClientParamManaged();
            info.isAutoDetect = sDKClientParam.isAutoDetect;
            info.downloadPkgSize = sDKClientParam.downloadPkgSize;
            info.downloadBitrate = sDKClientParam.downloadBitrate;
            info.uploadPkgSize = sDKClientParam.uploadPkgSize;
            info.uploadBitrate = sDKClientParam.uploadBitrate;
            info.isUdp = sDKClientParam.isUdp;
            info.startBitrate = sDKClientParam.startBitrate;
            info.userId = sDKClientParam.userId;
            info.serverPort = sDKClientParam.serverPort;
            info.serverIp = sDKClientParam.serverIp;
            info.gwMacAddr = sDKClientParam.gwMacAddr;
            info.gwIp = sDKClientParam.gwIp;
            // The framework also expects a server address-to-port map; here it is built fresh with
            // exactly one entry, the same serverIp and serverPort copied above. Dictionary.Add
            // throws ArgumentNullException if serverIp is null.
            info.serverIpPortMap = new System.Collections.Generic.Dictionary<string, ushort>();
            info.serverIpPortMap.Add(sDKClientParam.serverIp, sDKClientParam.serverPort);
            return info;
        }

        public static ExternalVideoData SDK2NemoFramework(SDKVideoData sdkInfo) {
            // Mirrors the audio frame conversion: null in, null out, and the pixel format goes
            // through the enum overload, so unknown formats arrive as TYPE_YUY2.
            if (sdkInfo == null) {
                return null;
            }

            ExternalVideoData info = new ExternalVideoData();
            info.dataPtr = sdkInfo.dataPtr;
            info.format = SDK2NemoFramework(sdkInfo.format);
            info.height = sdkInfo.height;
            info.stride = sdkInfo.stride;
            info.timeStamp = sdkInfo.timeStamp;
            info.width = sdkInfo.width;
            info.isContent = sdkInfo.isContent;
     
            return info;
        }

        //converter from NemoFramework to SDK

        public static SDKVideoStreamInfo NemoFramework2SDK(SDKLayoutInfoManaged info) {
            // Builds the SDK view of one layout slot from framework layout info; a null slot
            // yields null.
            if (info == null) {
                return null;
            }

            SDKVideoStreamInfo sdkInfo = new SDKVideoStreamInfo();
            sdkInfo.isContent = info.isContent;
            sdkInfo.feccOri = info.feccOri;
            sdkInfo.participantId = info.participantId;
            // The framework's dataSourceID becomes the SDK's videoSourceId, and isAudioMute
            // becomes audioMute; the renames matter when searching for either side's field.
            sdkInfo.videoSourceId = info.dataSourceID;
            sdkInfo.audioMute = info.isAudioMute;
            sdkInfo.remoteID = info.remoteID;
            sdkInfo.remoteType = info.remoteType;
            // The video state enum is translated by EnumConverter, while receiveAudioOnly below is
            // derived from the untranslated framework value.
            sdkInfo.videoState = EnumConverter.NemoFramework2SDK(info.layoutVideoState);
            // remoteName arrives Base64-encoded and is decoded as UTF-8 without a byte-order mark.
            // Unlike __decode_base64 there is no null guard here, so Convert.FromBase64String
            // throws on null or on text that is not valid Base64.
            byte[] nameBytes = Convert.FromBase64String(info.remoteName);
            System.Text.UTF8Encoding utf8 = new System.Text.UTF8Encoding(false);
            sdkInfo.displayName = utf8.GetString(nameBytes);
            sdkInfo.userNumber = info.remoteAlias;
            // receiveAudioOnly is true only when the framework reports StateNotReceived; every
            // other layout state gives false.
            sdkInfo.receiveAudioOnly = info.layoutVideoState == LayoutVideoStateManaged.StateNotReceived;
            sdkInfo.videoHeight = info.videoHeight;
            sdkInfo.videoWidth = info.videoWidth;
            // extUserId is the text after the first colon of remoteAlias. For "abc:123",
            // firstIndex is 3 and len is 7, so Substring(4, 3) gives "123". For "a:b:c" it gives
            // "b:c". An alias without a colon leaves extUserId unset.
            if (null != info.remoteAlias && info.remoteAlias.Contains(":"))
            {
                int firstIndex = info.remoteAlias.IndexOf(":");
                int len = info.remoteAlias.Length;
                if (len - firstIndex > 0) {
                    sdkInfo.extUserId = info.remoteAlias.Substring(firstIndex + 1, (len - firstIndex - 1));
                }
            }
            return sdkInfo;
        }

        public static CustomLayoutInfoManaged SDK2NemoFramework(SDKCustomLayoutInfo sdkInfo) {
            // Translates a caller's custom layout request into the framework's form, in which the
            // layout mode is a string.
            if (sdkInfo == null) {
                return null;
            }

            CustomLayoutInfoManaged info = new CustomLayoutInfoManaged();
            // The three known modes map to fixed strings ("1+N", "MxN", "Multi720P"); any other
            // SDKLayoutMode matches no case, and layoutMode keeps whatever value a new
            // CustomLayoutElementManaged holds by default.
            switch (sdkInfo.layoutMode) {
                case SDKLayoutMode.Layout_1_Plus_N:
                    info.layoutMode = "1+N";
                    break;
                case SDKLayoutMode.Layout_M_by_N:
                    info.layoutMode = "MxN";
                    break;
                case SDKLayoutMode.Layout_Multi720P:
                    info.layoutMode = "Multi720P";
                    break;

            }

            // The target array has the same length and order as the source; each element goes
            // through the element overload near the end of the class, so a null source element
            // becomes a null entry. layoutElements itself must be non-null.
            info.layoutElements = new CustomLayoutElementManaged[sdkInfo.layoutElements.Length];
            for (int i = 0; i < sdkInfo.layoutElements.Length; i++) {
                info.layoutElements[i] = SDK2NemoFramework(sdkInfo.layoutElements[i]);
            }
            return info;
        }
        // "RosterInfoManaged" 与 "SDKRosterElement" 数据结构的转换
        public static SDKRosterElement NemoFramework2SDK(RosterElementManaged info) {
            // Copies one roster participant to the SDK shape; null yields null, which lets the
            // roster-map loop below pass null values through unchanged.
            if (info == null) {
                return null;
            }

            SDKRosterElement sdkInfo = new SDKRosterElement();
            sdkInfo.deviceAlias = info.deviceAlias;
            sdkInfo.deviceName = info.deviceName;
            sdkInfo.deviceId = info.deviceId;
            sdkInfo.deviceType = info.deviceType;
            sdkInfo.feccOri = info.feccOri;
            sdkInfo.isAudioMute = info.isAudioMute;
            sdkInfo.isAudioOnly = info.isAudioOnly;
            sdkInfo.isForceFullScreen = info.isForceFullScreen;
            sdkInfo.isObserver = info.isObserver;
            sdkInfo.isTelephone = info.isTelephone;
            sdkInfo.isVideoMute = info.isVideoMute;
            // Renamed fields: pid becomes participantId and isInRequired becomes isRequested, and
            // the video-mute reason is translated by EnumConverter.
            sdkInfo.participantId = info.pid;
            sdkInfo.isRequested = info.isInRequired;
            sdkInfo.videoMuteReason = EnumConverter.NemoFramework2SDK(info.videoMuteReason);
            // Same first-colon rule as for layout slots, applied to deviceAlias. For example
            // "dev:42" sets extUserId to "42", and an alias with no colon leaves it unset.
            if (null != info.deviceAlias && info.deviceAlias.Contains(":")) {
                int firstIndex = info.deviceAlias.IndexOf(":");
                int len = info.deviceAlias.Length;
                if (len - firstIndex > 0) {
                    sdkInfo.extUserId = info.deviceAlias.Substring(firstIndex + 1, (len - firstIndex - 1));
                }
            }

            return sdkInfo;
        }

        public static SDKRosterInfo NemoFramework2SDK(RosterInfoManaged info) {
            // Converts a whole roster; null yields null.
            if (info == null) {
                return null;
            }

            SDKRosterInfo sdkInfo = new SDKRosterInfo();
            sdkInfo.activeSpeakerPid = info.activeSpeakerPid;
            sdkInfo.contentSenderPid = info.contentSenderPid;
            sdkInfo.hasOtherParticipants = info.hasOtherParticipants;
            sdkInfo.recvingVideoContent = info.recvingVideoContent;
            sdkInfo.totalParticipants = info.totalParticipants;

            // elementsMap is always a new dictionary. It is keyed by the same uint keys as
            // peopleElementsMap, and each value is converted by the element overload above.
            // Writing through the indexer means a repeated key overwrites rather than throws.
            // peopleElementsMap must be non-null.
            sdkInfo.elementsMap = new Dictionary<uint, SDKRosterElement>();
            foreach (KeyValuePair<uint, RosterElementManaged> kvp in info.peopleElementsMap) {
                sdkInfo.elementsMap[kvp.Key] = NemoFramework2SDK(kvp.Value);
            }

            return sdkInfo;
        }

        // "BulkRosterElementManaged" 与 "SDKBulkRosterElement" 数据结构的转换
        public static SDKBulkRosterElement NemoFramework2SDK(BulkRosterElementManaged bulkRosterElement)
        {
            // Bulk roster element copy with no null check; the caller below only passes array
            // entries, so a null entry in those arrays throws here.
            SDKBulkRosterElement sdkBulkRosterElement = new SDKBulkRosterElement();
            sdkBulkRosterElement.displayName = bulkRosterElement.displayName;
            sdkBulkRosterElement.participantId = bulkRosterElement.participantId;
            sdkBulkRosterElement.deviceType = bulkRosterElement.deviceType;
            sdkBulkRosterElement.callUri = bulkRosterElement.callUri;
            sdkBulkRosterElement.Alias = bulkRosterElement.Alias;
            sdkBulkRosterElement.isVideoMute =bulkRosterElement.isVideoMute;
            sdkBulkRosterElement.isAudioMute =bulkRosterElement.isAudioMute;
            return sdkBulkRosterElement;
        }

        //"BulkRosterInfoManaged" 与 "SDKBulkRosterInfo" 数据结构的转换
        public static SDKBulkRosterInfo NemoFramework2SDK(BulkRosterInfoManaged rosterinfo)
        {
            // Unlike the other roster conversions, a null bulk roster yields an empty
            // SDKBulkRosterInfo rather than null. Callers can therefore always dereference the
            // result, but they cannot tell "no data" from "empty update".
            SDKBulkRosterInfo sdkBulkRosterInfo = new SDKBulkRosterInfo();

            if (rosterinfo == null) {
                return sdkBulkRosterInfo;
            }
            sdkBulkRosterInfo.totalEpNum = rosterinfo.totalEpNum;
            // rosterType is stored under the SDK field name bulRosterType.
            sdkBulkRosterInfo.bulRosterType = rosterinfo.rosterType;
            // Added and changed participants are converted element by element, preserving order. A
            // null list leaves the matching SDK array unset rather than empty.
            if (rosterinfo.addParticipants != null) {
                sdkBulkRosterInfo.addRosterElements = new SDKBulkRosterElement[rosterinfo.addParticipants.Length];
                for (int i = 0; i < rosterinfo.addParticipants.Length; i++) {
                    sdkBulkRosterInfo.addRosterElements[i] = NemoFramework2SDK(rosterinfo.addParticipants[i]);
                }
            }

            if (rosterinfo.changeParticipants != null) {
                sdkBulkRosterInfo.updateRosterElements = new SDKBulkRosterElement[rosterinfo.changeParticipants.Length];
                for (int i = 0; i < rosterinfo.changeParticipants.Length; i++) {
                    sdkBulkRosterInfo.updateRosterElements[i] = NemoFramework2SDK(rosterinfo.changeParticipants[i]);
                }
            }

            // Deleted participants need no conversion, so the same value is assigned straight
            // across.
            sdkBulkRosterInfo.delRosterParticipants = rosterinfo.delParticipants;
            return sdkBulkRosterInfo;
        }

        public static CustomLayoutElementManaged SDK2NemoFramework(SDKCustomLayoutElement sdkInfo) {
            // Converts one custom layout element for the framework; null yields null, so null
            // slots in a layout request stay null.
            if (sdkInfo == null) {
                return null;
            }

            CustomLayoutElementManaged info = new CustomLayoutElementManaged();
            info.height = sdkInfo.height;
            info.participantId = sdkInfo.participantId;
            // Priority and quality are enums translated by EnumConverter; height, width and
            // participantId are copied as-is.
            info.priority = EnumConverter.SDK2NemoFramework(sdkInfo.priority);
            info.quality = EnumConverter.SDK2NemoFramework(sdkInfo.quality);
            info.width = sdkInfo.width;
            return info;
        }

        // "ConfMgmtInfoManaged" 与 "SDKConfManagmentState" 数据结构的转换

        public static SDKConfManagmentState NemoFramework2SDK(ConfMgmtInfoManaged info) {
            // Builds the SDK conference-management state from a framework update; null yields
            // null.
            if (info == null) {
                return null;
            }

            SDKConfManagmentState sdkInfo = new SDKConfManagmentState();
            // With no operation, the mute state comes from the shared static confAudioMuteState.
            // It is applied only when that field has moved off UnKown; otherwise audioMuteState
            // keeps its default.
            if (info.operation == null || info.operation.Length == 0) {
                //终端广播静音状态时，为减少服务器下发码流，不再携带 operation 字段，保持管理端本地状态。
                if (confAudioMuteState != SDKConfAudioMuteState.UnKown) {
                    sdkInfo.audioMuteState = confAudioMuteState;
                }
            }
            else {
                // "mute" maps to MuteIsDisabled when muteIsDisabled is set and to Mute otherwise,
                // so participants can tell whether they may unmute themselves. Any other non-empty
                // operation string leaves audioMuteState at its default.
                if (info.operation == "mute") {
                    sdkInfo.audioMuteState =
                        info.muteIsDisabled ? SDKConfAudioMuteState.MuteIsDisabled : SDKConfAudioMuteState.Mute;
                }
                else if (info.operation == "unmute") {
                    sdkInfo.audioMuteState = SDKConfAudioMuteState.Unmute;
                }
            }

            // isMuteSpeaker is a string flag: exactly "on" or "off" set the state, and anything
            // else, including null, maps to Keep, meaning the speaker state is left unchanged.
            if (info.isMuteSpeaker == "on") sdkInfo.muteSpeakerState = SDKConfSpeakerMuteState.On;
            else if (info.isMuteSpeaker == "off") sdkInfo.muteSpeakerState = SDKConfSpeakerMuteState.Off;
            else sdkInfo.muteSpeakerState = SDKConfSpeakerMuteState.Keep;
            sdkInfo.contentOperationDisabled = info.contentIsDisabled;
            sdkInfo.muteOperationDisabled = info.muteIsDisabled;
            sdkInfo.isChairmanMode = info.isChairmanMode;
            sdkInfo.chairmanUri = info.chairmanUri;
            sdkInfo.whiteboardIsDisabled = info.whiteboardIsDisabled;
            sdkInfo.recordIsDisabled = info.recordIsDisabled;
            sdkInfo.annotationDisabled = info.annotationDisabled;
            return sdkInfo;
        }

        public static SDKStatistics NemoFramework2SDK(StatisticsInfo sta) {
            // Statistics convert to null when the input is null. Each of the content, people and
            // network sections is created only if present, so absent sections stay null in the SDK
            // object.
            SDKStatistics sdkInfo = null;

            if (sta != null) {
                sdkInfo = new SDKStatistics();
                if (sta.content != null) {
                    sdkInfo.content = new SDKStatistics.MediaInfo();
                    // Content and people media sections share one copy routine,
                    // __statistics_copy_media_info, which also decodes display names.
                    __statistics_copy_media_info(sdkInfo.content, sta.content);
                }

                if (sta.people != null) {
                    sdkInfo.people = new SDKStatistics.MediaInfo();
                    __statistics_copy_media_info(sdkInfo.people, sta.people);
                }

                if (sta.networkInfo != null) {
                    sdkInfo.networkInfo = new SDKStatistics.NetworkInfo();
                    // The network section is a flat copy of round-trip time plus receive and
                    // transmit detected bandwidth, jitter and loss.
                    sdkInfo.networkInfo.rtt = sta.networkInfo.rtt;
                    sdkInfo.networkInfo.rxDetectBw = sta.networkInfo.rxDetectBw;
                    sdkInfo.networkInfo.rxJitter = sta.networkInfo.rxJitter;
                    sdkInfo.networkInfo.rxLost = sta.networkInfo.rxLost;
                    sdkInfo.networkInfo.txDetectBw = sta.networkInfo.txDetectBw;
                    sdkInfo.networkInfo.txJitter = sta.networkInfo.txJitter;
                    sdkInfo.networkInfo.txLost = sta.networkInfo.txLost;
                }
 
            }

            return sdkInfo;

        }

 
        public static WinXYSDK.LocalRecordBusinessInfo SDK2NemoFramework(SDKLocalRecordBusinessInfo sdkRbInfo)
        {
            // Only title, speaker and confNum are carried into the local-record business info;
            // sdkRbInfo must be non-null.
            WinXYSDK.LocalRecordBusinessInfo rbInfo = new WinXYSDK.LocalRecordBusinessInfo();
            rbInfo.title = sdkRbInfo.title;
            rbInfo.speaker = sdkRbInfo.speaker;
            rbInfo.confNum = sdkRbInfo.confNum;

            return rbInfo;
        }

        public static WinXYSDK.RecordLayout SDK2NemoFramework(SDKRecordLayout layout)
        {
          
            // Rebuilds a recording layout for the framework. The canvas aspect is copied directly,
            // and elements are rebuilt one by one so that each gets its own new VideoSourceInfo.
            WinXYSDK.RecordLayout nlayout = new WinXYSDK.RecordLayout();
            nlayout.canvasAspectHeight = layout.canvasAspectHeight;
            nlayout.canvasAspectWidth = layout.canvasAspectWidth;
            // A null element list leaves nlayout.elements unset. Otherwise the output array keeps
            // the input order and length, and each e.sourceInfo must be non-null.
            if (layout.elements != null)
            {
                nlayout.elements = new WinXYSDK.RecordLayoutElement[layout.elements.Length];
                for (int i = 0; i < layout.elements.Length; i++)
                {
                    WinXYSDK.RecordLayoutElement ne = new WinXYSDK.RecordLayoutElement();
                    WinXYSDK.VideoSourceInfo sourceInfo = new WinXYSDK.VideoSourceInfo();
                    SDKRecordLayoutElement e = layout.elements[i];

                    // Four source identifiers are copied: the source and channel ids and the
                    // content and local-source flags.
                    sourceInfo.sourceId = e.sourceInfo.sourceId;
                    sourceInfo.channelId = e.sourceInfo.channelId;
                    sourceInfo.bContent = e.sourceInfo.bContent;
                    sourceInfo.bLocalVideoSource = e.sourceInfo.bLocalVideoSource;
                    ne.sourceInfo = sourceInfo;
                    ne.displayName = e.displayName;
                    ne.isVideoReceived = e.isVideoReceived;
                    ne.isAudioMute = e.isAudioMute;
                    // Position and size (left, top, width, height) are copied unchanged with no
                    // scaling against the canvas aspect, so both sides must use the same
                    // coordinate convention.
                    ne.left = e.left;
                    ne.top = e.top;
                    ne.width = e.width;
                    ne.height = e.height;
                    ne.active = e.active;
                    nlayout.elements[i] = ne;
                }
            }

            return nlayout;
        }

      

        //converter from NemoFramework to SDK

        public static SDKLocalRecording[] NemoFramework2SDK(WinXYSDK.LocalRecording[] localRecordings)
        {
            // A null recording list yields null rather than an empty array. The fields copied here
            // must match the reverse conversion below, or a round trip loses data.
            SDKLocalRecording[] sdkLocalRecordings = null;

            if (localRecordings != null)
            {
                sdkLocalRecordings = new SDKLocalRecording[localRecordings.Length];
                for (int i = 0; i < localRecordings.Length; i++)
                {
                    SDKLocalRecording sdkLocalRecord = new SDKLocalRecording();
                    WinXYSDK.LocalRecording record = localRecordings[i];

                    // The same twelve fields are copied in both directions; a new recording field
                    // needs adding both here and in the SDK-to-framework overload below.
                    sdkLocalRecord.id = record.id;
                    sdkLocalRecord.fileSize = record.fileSize;
                    sdkLocalRecord.sequenceId = record.sequenceId;
                    sdkLocalRecord.needUpload = record.needUpload;
                    sdkLocalRecord.isLastFile = record.isLastFile;
                    sdkLocalRecord.eventId = record.eventId;
                    sdkLocalRecord.title = record.title;
                    sdkLocalRecord.speaker = record.speaker;
                    sdkLocalRecord.confNumber = record.confNumber;
                    sdkLocalRecord.recordingId = record.recordingId;
                    sdkLocalRecord.recordingFiles = record.recordingFiles;
                    sdkLocalRecord.timeStamp = record.timeStamp;
                    sdkLocalRecordings[i] = sdkLocalRecord;
                }
            }

            return sdkLocalRecordings;
        }

        public static WinXYSDK.LocalRecording[] SDK2NemoFramework(SDKLocalRecording[] sDKLocalRecordings)
        {
            // Reverse of the recording-list conversion above: null stays null, and each entry
            // becomes a new LocalRecording with the same fields in the same order.
            WinXYSDK.LocalRecording[] localRecordings = null;

            if (sDKLocalRecordings != null)
            {
                localRecordings = new WinXYSDK.LocalRecording[sDKLocalRecordings.Length];
                for (int i = 0; i < sDKLocalRecordings.Length; i++)
                {
                    WinXYSDK.LocalRecording localRecord= new WinXYSDK.LocalRecording();
                    SDKLocalRecording record = sDKLocalRecordings[i];

                    localRecord.id = record.id;
                    localRecord.fileSize = record.fileSize;
                    localRecord.sequenceId = record.sequenceId;
                    localRecord.needUpload = record.needUpload;
                    localRecord.isLastFile = record.isLastFile;
                    localRecord.eventId = record.eventId;
                    localRecord.title = record.title;
                    localRecord.speaker = record.speaker;
                    localRecord.confNumber = record.confNumber;
                    localRecord.recordingId = record.recordingId;
                    localRecord.recordingFiles = record.recordingFiles;
                    localRecord.timeStamp = record.timeStamp;
                    localRecordings[i] = localRecord;
                }
            }

            return localRecordings;
        }

        // Network Measurement //

        public static SDKRouteOptionsResponse NemoFramework2SDK(RouteOptionsResponse routeOptions)
        {
            // The SDK siteList is always a new list, empty when the response has none, so callers
            // can enumerate it without a null check. routeOptions itself must be non-null.
            SDKRouteOptionsResponse sdkrouteOptions = new SDKRouteOptionsResponse();
            sdkrouteOptions.currentSitePathId = routeOptions.currentSitePathId;
            sdkrouteOptions.siteList = new List<SDKSiteItem>();
            if (routeOptions.siteList != null)
            {
                for (int i = 0; i < routeOptions.siteList.Count; i++)
                {
                    SiteItem siteitem = routeOptions.siteList[i];
                    SDKSiteItem sdksiteitem = new SDKSiteItem();
                    sdksiteitem.currentSitePathId = siteitem.currentSitePathId;
                    sdksiteitem.displayName = siteitem.displayName;
                    sdksiteitem.enterpriseId = siteitem.enterpriseId;
                    sdksiteitem.enterpriseOfSiteCode = siteitem.enterpriseOfSiteCode;
                    sdksiteitem.locationOfSiteCode = siteitem.locationOfSiteCode;
                    sdksiteitem.sublocationOfSiteCode = siteitem.sublocationOfSiteCode;
                    // Each site gets its own new pathList; the inner loop expects
                    // siteitem.pathList to be non-null and copies network type, provider, path id
                    // and test server for each path.
                    sdksiteitem.pathList = new List<SDKPathItem>();
                    for (int j = 0; j < siteitem.pathList.Count; j++)
                    {
                        SDKPathItem pathitem = new SDKPathItem();
                        pathitem.networkType = siteitem.pathList[j].networkType;
                        pathitem.provider = siteitem.pathList[j].provider;
                        pathitem.sitePathId = siteitem.pathList[j].sitePathId;
                        pathitem.netToolServer = siteitem.pathList[j].netToolServer;
                        sdksiteitem.pathList.Add(pathitem);
                    }
                    sdkrouteOptions.siteList.Add(sdksiteitem);
                }
            }
            return sdkrouteOptions;
        }

        public static SDKBwTestResult  NemoFramework2SDK(WinXYSDK.BwTestResultManaged bwTestResult)
        {
            // A bandwidth test result is assembled from three parts: the summary, then the receive
            // details, then the send details. result, recvDetail and sendDetail must all be
            // non-null.
            SDKDetectResult sdkDetectResult = new SDKDetectResult();
            sdkDetectResult.sendQualityLevel = bwTestResult.result.sendQualityLevel;
            sdkDetectResult.recvQualityLevel = bwTestResult.result.recvQualityLevel;
            sdkDetectResult.userId = bwTestResult.result.userId;
            sdkDetectResult.networkId = bwTestResult.result.networkId;
            sdkDetectResult.endpointId = bwTestResult.result.endpointId;
            sdkDetectResult.runningTime = bwTestResult.result.runningTime;
            sdkDetectResult.remoteIp = bwTestResult.result.remoteIp;
            sdkDetectResult.isAutoTest = bwTestResult.result.isAutoTest;
            sdkDetectResult.serverIp = bwTestResult.result.serverIp;
            sdkDetectResult.serverPort = bwTestResult.result.serverPort;

            // Receive and send detail arrays are converted with identical loops, keeping each
            // array's length and order; the same seven-field detail copy appears again in the
            // state-info conversion below.
            int recvLength = bwTestResult.recvDetail.Length;
            SDKDetectResultDetail[] sdkRecvDetail = new SDKDetectResultDetail[recvLength];
            for (int i = 0; i < recvLength; i++)
            {
                sdkRecvDetail[i] = new SDKDetectResultDetail();
                sdkRecvDetail[i].setBandwidth = bwTestResult.recvDetail[i].setBandwidth;
                sdkRecvDetail[i].bandwidth = bwTestResult.recvDetail[i].bandwidth;
                sdkRecvDetail[i].lostRate = bwTestResult.recvDetail[i].lostRate;
                sdkRecvDetail[i].jitter = bwTestResult.recvDetail[i].jitter;
                sdkRecvDetail[i].rtt = bwTestResult.recvDetail[i].rtt;
                sdkRecvDetail[i].missorder = bwTestResult.recvDetail[i].missorder;
                sdkRecvDetail[i].pktNum = bwTestResult.recvDetail[i].pktNum;
            }
            int sendLength = bwTestResult.sendDetail.Length;
            SDKDetectResultDetail[] sdkSendDetail = new SDKDetectResultDetail[sendLength];
            for (int i = 0; i < sendLength; i++)
            {
                sdkSendDetail[i] = new SDKDetectResultDetail();
                sdkSendDetail[i].setBandwidth = bwTestResult.sendDetail[i].setBandwidth;
                sdkSendDetail[i].bandwidth = bwTestResult.sendDetail[i].bandwidth;
                sdkSendDetail[i].lostRate = bwTestResult.sendDetail[i].lostRate;
                sdkSendDetail[i].jitter = bwTestResult.sendDetail[i].jitter;
                sdkSendDetail[i].rtt = bwTestResult.sendDetail[i].rtt;
                sdkSendDetail[i].missorder = bwTestResult.sendDetail[i].missorder;
                sdkSendDetail[i].pktNum = bwTestResult.sendDetail[i].pktNum;
            }
            SDKBwTestResult sdkBwTestResult = new SDKBwTestResult();
            sdkBwTestResult.detectResult = sdkDetectResult;
            sdkBwTestResult.recvDetail = sdkRecvDetail;
            sdkBwTestResult.sendDetail = sdkSendDetail;
            return sdkBwTestResult;
        }

        public static SDKPingResult NemoFramework2SDK(WinXYSDK.PingResultManaged result)
        {
            // Ping results are a flat copy of target, interval, packet count, loss and the
            // round-trip statistics; result must be non-null.
            SDKPingResult sdkResult = new SDKPingResult();
            sdkResult.targetIp = result.targetIp;
            sdkResult.interval = result.interval;
            sdkResult.totalPktNum = result.totalPktNum;
            sdkResult.lostRate = result.lostRate;
            sdkResult.avrRtt = result.avrRtt;
            sdkResult.minRtt = result.minRtt;
            sdkResult.maxRtt = result.maxRtt;
            sdkResult.stdRtt = result.stdRtt;
            sdkResult.errorString = result.errorString;
            sdkResult.isPingGw = result.isPingGw;
            return sdkResult;
        }
        public static SDKDisplay NemoFramework2SDK(WinXYSDK.DisplayManaged display)
        {
            // Copies one display record of the network tool: remote IP, size, round-trip time,
            // both TTLs and sequence number.
            SDKDisplay sdkDisplay = new SDKDisplay();
            sdkDisplay.remoteIp = display.remoteIp;
            sdkDisplay.size = display.size;
            sdkDisplay.rtt = display.rtt;
            sdkDisplay.sendTTL = display.sendTTL;
            sdkDisplay.recvTTL = display.recvTTL;
            sdkDisplay.seq = display.seq;
            return sdkDisplay;
        }

        public static SDKTracerouteResult NemoFramework2SDK(WinXYSDK.TracerouteResultManaged result)
        {
            // hopVector is jagged: one inner array per hop, each holding that hop's probe records.
            // Lengths are preserved at both levels, so hop i probe j maps to sdkhopVector[i][j].
            int hopCount = result.hopVector.Length;
            SDKTracertRecoder[][] sdkhopVector = new SDKTracertRecoder[hopCount][];
            for (int i=0;i< hopCount;i++)
            {
                int innerlen = result.hopVector[i].Length;
                sdkhopVector[i] = new SDKTracertRecoder[innerlen];
                for (int j=0;j< innerlen;j++)
                {
                    // Fields are written directly into the freshly allocated inner array slots,
                    // with no per-element allocation.
                    sdkhopVector[i][j].hopIp = result.hopVector[i][j].hopIp;
                    sdkhopVector[i][j].time = result.hopVector[i][j].time;
                }
            }

            SDKTracerouteResult sdkResult = new SDKTracerouteResult();
            sdkResult.targetIp = result.targetIp;
            sdkResult.maxHop = result.maxHop;
            sdkResult.hopVector = sdkhopVector;
            return sdkResult;
        }

        public static SDKPingException NemoFramework2SDK(WinXYSDK.PingExceptionManaged exception)
        {
            // Only the ping error value is carried over.
            SDKPingException sdkException = new SDKPingException();
            sdkException.pingError = exception.pingError;
            return sdkException;
        }

        public static SDKBwTestException NemoFramework2SDK(WinXYSDK.BwTestExceptionManaged exception)
        {
            // The bandwidth test exception keeps user id, error code and server address, so the
            // SDK side can tell which test target failed.
            SDKBwTestException sdkException = new SDKBwTestException();
            sdkException.userId = exception.userId;
            sdkException.errorCode = exception.errorCode;
            sdkException.serverIp = exception.serverIp;
            sdkException.serverPort = exception.serverPort;
            return sdkException;
        }

        public static SDKStateInfo NemoFramework2SDK(WinXYSDK.StateInfoManaged stateInfo)
        {
            // State info wraps a single detail record that is rebuilt as a new
            // SDKDetectResultDetail. stateInfo.detailResult must be non-null.
            SDKStateInfo sdkStateInfo = new SDKStateInfo();
            sdkStateInfo.isSend = stateInfo.isSend;
            sdkStateInfo.endpointId = stateInfo.endpointId;
            SDKDetectResultDetail detailResult = new SDKDetectResultDetail();
            detailResult.setBandwidth = stateInfo.detailResult.setBandwidth;
            detailResult.bandwidth = stateInfo.detailResult.bandwidth;
            detailResult.lostRate = stateInfo.detailResult.lostRate;
            detailResult.jitter = stateInfo.detailResult.jitter;
            detailResult.rtt = stateInfo.detailResult.rtt;
            detailResult.missorder = stateInfo.detailResult.missorder;
            detailResult.pktNum = stateInfo.detailResult.pktNum;
            sdkStateInfo.detailResult = detailResult;
            return sdkStateInfo;
        }

        //Media
        public static SDKMediaFileEvent NemoFramework2SDK(WinXYSDK.MediaFileEventArgMananged fileEvent) {
            // Media file events are copied field by field: event type and error, playback position
            // and duration, video size and aspect, and audio and video presence flags.
            SDKMediaFileEvent sdkEvent = new SDKMediaFileEvent();
            sdkEvent.eventType = fileEvent.eventType;
            sdkEvent.errorCode = fileEvent.errorCode;
            sdkEvent.position = fileEvent.position;
            sdkEvent.duration = fileEvent.duration;
            sdkEvent.videoWidth = fileEvent.videoWidth;
            sdkEvent.videoHeight = fileEvent.videoHeight;
            sdkEvent.aspectRatioW = fileEvent.aspectRatioW;
            sdkEvent.aspectRatioH = fileEvent.aspectRatioH;
            sdkEvent.hasAudio = fileEvent.hasAudio;
            sdkEvent.hasVideo = fileEvent.hasVideo;

            return sdkEvent;
        }

        public static SDKCallUrlInfo NemoFramework2SDK(NemoFramework.Module.RestAPI.CallUrlInfoResponse info) {
            // Most call URL fields copy directly; deviceType and numberType are strings that are
            // mapped to SDK enums by the two lookup helpers below.
            SDKCallUrlInfo callUrlInfo = new SDKCallUrlInfo();
            callUrlInfo.alias = info.alias;
            callUrlInfo.avatar = info.avatar;
            callUrlInfo.callId = info.callId;
            callUrlInfo.callNumber = info.callNumber;
            callUrlInfo.callUrl = info.callUrl;
            callUrlInfo.deviceId = info.deviceId;
            callUrlInfo.deviceType = getDeviceType(info.deviceType);
            callUrlInfo.dialNumber = info.dialNumber;
            callUrlInfo.displayName = info.displayName;
            callUrlInfo.enablePwd = info.enablePwd;
            callUrlInfo.number = info.number;
            callUrlInfo.callNumberType = analysisDeviceTypeFromNumberType(info.numberType);
            callUrlInfo.pwdResult = info.pwdResult;
            // The `?.` operators yield null when config or displayConfig is missing, and null ==
            // true is false. AI captions are therefore supported only when both objects exist and
            // both subtitle flags are true. The non-short-circuit `&` evaluates both sides, which
            // is harmless here.
            callUrlInfo.supportAiCaption = (info.config?.subtitle == true & info.displayConfig?.subtitle == true);

            return callUrlInfo;
        }

        public static SDKCallNumberType analysisDeviceTypeFromNumberType(string numberType) { 
            // Maps the server's number type string to SDKCallNumberType by exact, case-sensitive
            // match; "CONFERENCE" becomes CloudMeetingRoom. Null or any unlisted string, such as
            // lowercase "app", stays Unknown.
            SDKCallNumberType ret = SDKCallNumberType.Unknown;

            if ("CONFERENCE".Equals(numberType)) {
                ret = SDKCallNumberType.CloudMeetingRoom;
            }
            else if ("H323".Equals(numberType)) {
                ret = SDKCallNumberType.H323;
            }
            else if ("APP".Equals(numberType)) {
                ret = SDKCallNumberType.APP;
            }
            else if ("TVBOX".Equals(numberType)) {
                ret = SDKCallNumberType.TVBOX;
            }
            else if ("NEMO".Equals(numberType)) {
                ret = SDKCallNumberType.Nemo;
            }
            else if ("BRUCE".Equals(numberType)) {
                ret = SDKCallNumberType.BRUCE;
            }

            return ret;
        }

        public static SDKDeviceType getDeviceType(string typeinfo) {
            // Maps the device type string to SDKDeviceType using case-sensitive string equality.
            // Some spellings differ from the enum names, such as "desk" to DT_DESKTOP, "h323" to
            // DT_H323GW and "shtl" to DT_SHUTTLE; null or unknown strings give DT_UNKNOWN.
            SDKDeviceType type = SDKDeviceType.DT_UNKNOWN;
            if (typeinfo == "soft")
            {
                type = SDKDeviceType.DT_SOFT;
            }
            else if (typeinfo == "hard")
            {
                type = SDKDeviceType.DT_HARD;
            }
            else if (typeinfo == "browser")
            {
                type = SDKDeviceType.DT_BROWSER;
            }
            else if (typeinfo == "tel")
            {
                type = SDKDeviceType.DT_TEL;
            }
            else if (typeinfo == "record")
            {
                type = SDKDeviceType.DT_RECORD;
            }
            else if (typeinfo == "desk")
            {
                type = SDKDeviceType.DT_DESKTOP;
            }
            else if (typeinfo == "h323")
            {
                type = SDKDeviceType.DT_H323GW;
            }
            else if (typeinfo == "bruce")
            {
                type = SDKDeviceType.DT_BRUCE;
            }
            else if (typeinfo == "tvbox")
            {
                type = SDKDeviceType.DT_TVBOX;
            }
            else if (typeinfo == "confno")
            {
                type = SDKDeviceType.DT_CONFNO;
            }
            else if (typeinfo == "shtl")
            {
                type = SDKDeviceType.DT_SHUTTLE;
            }
            return type;
        }

 

        private static string __decode_base64(string codedstr) {
            // Decodes a Base64 display name as UTF-8. A null input returns an empty string instead
            // of letting Convert.FromBase64String throw, but malformed Base64 still throws
            // FormatException.
            if (codedstr == null) {
                return "";
            }

            byte[] decodedBytes = Convert.FromBase64String(codedstr);
            UTF8Encoding utf8 = new UTF8Encoding(false);

            return utf8.GetString(decodedBytes);
        }


        /// <summary>
        /// Shared conference audio mute state, read by the conference-management conversion when an
        /// update omits its operation. It starts at UnKown, which that conversion treats as "no
        /// state to apply", and being public static it is visible to every caller.
        /// </summary>
        public static SDKConfAudioMuteState confAudioMuteState = SDKConfAudioMuteState.UnKown;

        private static void __statistics_copy_media_info(SDKStatistics.MediaInfo sdkinfo, StatisticsInfo.MediaInfo info) {
            // Each of the four stream arrays is copied only when non-null and non-empty; otherwise
            // the SDK array stays unset, so an empty input array becomes null on the SDK side, not
            // an empty array.
            int i = 0;
            if (info.audioRxInfo != null && info.audioRxInfo.Length != 0) {
                sdkinfo.audioRxInfo = new SDKStatistics.AudioInfo[info.audioRxInfo.Length];
                for (i = 0; i < info.audioRxInfo.Length; i++) {
                    sdkinfo.audioRxInfo[i] = new SDKStatistics.AudioInfo();
                    sdkinfo.audioRxInfo[i].actBw = info.audioRxInfo[i].actBw;
                    // Audio and received-video display names arrive Base64-encoded and are decoded
                    // here; transmitted-video entries below carry no display name and copy only
                    // bandwidth, codec, resolution and frame rate.
                    sdkinfo.audioRxInfo[i].disName = __decode_base64(info.audioRxInfo[i].disName);
                    sdkinfo.audioRxInfo[i].codecType = info.audioRxInfo[i].codecType;
                }
            }

            if (info.audioTxInfo != null && info.audioTxInfo.Length != 0)
            {
                sdkinfo.audioTxInfo = new SDKStatistics.AudioInfo[info.audioTxInfo.Length];
                for (i = 0; i < info.audioTxInfo.Length; i++)
                {
                    sdkinfo.audioTxInfo[i] = new SDKStatistics.AudioInfo();
                    sdkinfo.audioTxInfo[i].actBw = info.audioTxInfo[i].actBw;
                    sdkinfo.audioTxInfo[i].disName = __decode_base64(info.audioTxInfo[i].disName);
                    sdkinfo.audioTxInfo[i].codecType = info.audioTxInfo[i].codecType;
                }
            }

            if (info.videoRxInfo != null && info.videoRxInfo.Length != 0)
            {
                sdkinfo.videoRxInfo = new SDKStatistics.VideoRxInfo[info.videoRxInfo.Length];
                for (i = 0; i < info.videoRxInfo.Length; i++)
                {
                    sdkinfo.videoRxInfo[i] = new SDKStatistics.VideoRxInfo();
                    sdkinfo.videoRxInfo[i].actBw = info.videoRxInfo[i].actBw;
                    sdkinfo.videoRxInfo[i].codecType = info.videoRxInfo[i].codecType;
                    sdkinfo.videoRxInfo[i].frameRate = info.videoRxInfo[i].frameRate;
                    sdkinfo.videoRxInfo[i].resolution = info.videoRxInfo[i].resolution;
                    sdkinfo.videoRxInfo[i].disName = __decode_base64(info.videoRxInfo[i].disName);
                }
            }

            if (info.videoTxInfo != null && info.videoTxInfo.Length != 0)
            {
                sdkinfo.videoTxInfo = new SDKStatistics.VideoTxInfo[info.videoTxInfo.Length];
                for (i = 0; i < info.videoTxInfo.Length; i++)
                {
                    sdkinfo.videoTxInfo[i] = new SDKStatistics.VideoTxInfo();
                    sdkinfo.videoTxInfo[i].actBw = info.videoTxInfo[i].actBw;
                    sdkinfo.videoTxInfo[i].codecType = info.videoTxInfo[i].codecType;
                    sdkinfo.videoTxInfo[i].resolution = info.videoTxInfo[i].resolution;
                    sdkinfo.videoTxInfo[i].frameRate = info.videoTxInfo[i].frameRate;
                }
            }
        }

    }
}
