// Stand-in for the framework's REST client module (NemoFramework.Module.RestAPI and its Types),
// which cannot be had here: the results, the responses the servers send and the callbacks the
// SDK handles, with only the members that the SDK's files use.
using System.Collections.Generic;
using NemoFramework.Module.RestAPI.Types;

namespace NemoFramework.Module.RestAPI
{
    /// <summary>REST replies that the SDK handles.</summary>
    public interface IRestAPICallBacks
    {
        void onRestServerConfigChanged(ServerConfigResponse serverConfig, RestAPIResults result);
        void onRestMeetingUserUrlInfo(CallUrlInfoResponse callUrlData, RestAPIResults result);
        void onRestGetRouteOptions(RouteOptionsResponse routeOptions);
        void onRestSetRouteSelectedOption(string _sitePathId);
        void onRestGetNetTestServer(NetToolServerResponse netTestServerResp);
        void onRestGetPrivateSrsDeploymentlnfoResult(DeploymentlnfoResponse deploymentInfoResponse, RestAPIResults result);
        void onRestCallHistoryResult(object response, RestAPIResults result);
        void onRestEndMeeting(EndMeetingResponse response, RestAPIResults results);
        void onRestMultiConfig(MultiConfig config, RestAPIResults results);
        void onRefreshTokenResult(object resp, RestAPIResults result);
    }

    public enum RestAPIResults
    {
        E_Success,
        E_NetError,
        E_ParmWrong,
        E_serverError,
        E_SystemError,
        E_ProductAuthLimited,
        E_ServerNotAllowed,
        E_VerificationCodeWrong,
        E_GroupMemberExtUserIdRepeat,
        E_GroupNameRepeat,
        E_GroupSiteNameRepeat,
        E_GroupMemberExtUserIdInvalid,
        E_GroupInterDisplayName,
        E_GroupExternalDisplayName,
        E_GroupBeyondToken,
        E_GroupNotToken,
        E_SameFeatureCreation,
        E_PhoneNumberExist,
        E_PhoneNumberNotExist,
        E_InvalidDepartment,
        E_DepartmentExceedMax,
        E_PositionExceedMax,
    }

    public class CallUrlConfig
    {
        public bool subtitle;
    }

    public class CallUrlInfoResponse
    {
        public string callUrl;
        public string callId;
        public string displayName;
        public string number;
        public string numberType;
        public string deviceType;
        public long deviceId;
        public string dialNumber;
        public string callNumber;
        public string[] alias;
        public string avatar;
        public bool enablePwd;
        public int pwdResult;
        public CallUrlConfig config;
        public CallUrlConfig displayConfig;
    }

    public class ServerConfigResponse
    {
        public string whiteBoard;
    }

    public class PathItem
    {
        public string networkType;
        public string provider;
        public string sitePathId;
        public string netToolServer;
    }

    public class SiteItem
    {
        public string currentSitePathId;
        public string displayName;
        public string enterpriseId;
        public string enterpriseOfSiteCode;
        public string locationOfSiteCode;
        public string sublocationOfSiteCode;
        public List<PathItem> pathList;
    }

    public class RouteOptionsResponse
    {
        public string currentSitePathId;
        public List<SiteItem> siteList;
    }

    // Types that only appear in the signatures of handlers with an empty body.
    public class ConfMgmtVoteSignature { }
    public class MakeCallBaseInfo { }
    public class VersionResponse { }
}

namespace NemoFramework.Module.RestAPI.Types
{
    public class DeploymentlnfoResponse
    {
        public string statusMsg;
        /// <summary>"host:port" of each server, with or without a scheme before it -> its sitecode.</summary>
        public Dictionary<string, string> srsServerSitecode;
        public Dictionary<string, List<int>> srsServerList;
    }

    public class NetToolServerResponse
    {
        public string netTestServer;
    }

    public class EndMeetingResponse
    {
        public int code;
    }

    public class UICustomization
    {
        /// <summary>A JSON text holding a VirtualBlackListConfig.</summary>
        public string virtualBlackList;
    }

    public class MultiConfig
    {
        public UICustomization uicustomization;
    }

    public class VirtualBlackListWindows
    {
        public string[] disableGPUs;
    }

    public class VirtualBlackListConfig
    {
        public VirtualBlackListWindows windows;
    }

    public class Token
    {
        public string access_token;
        public string signSecret;
        public long expires_in;
    }

    // Types that only appear in the signatures of handlers with an empty body.
    public class AiUserProfileResponse { }
    public class ContactOnlineResponse { }
    public class ScheduleResponse { }
    public class ThirdAppUrlResponse { }
    public class UICustomizationConfigs { }
    public class UserDevice { }
    public class UserProfile { }
}
