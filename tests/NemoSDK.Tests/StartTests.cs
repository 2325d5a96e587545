using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using NemoFramework.Module.RestAPI;
using NemoFramework.Module.RestAPI.Types;
using NemoFramework.Module.WebSocket;
using NemoFramework.Service;
using WinXYSDK;
using Xunit;

namespace NemoSDK.Tests
{
    /// <summary>
    /// The SDK as the host starts it, with the service stand-in playing the servers and the engine.
    /// </summary>
    public class StartTests
    {
        private readonly RecordingCallbacks callbacks = new RecordingCallbacks();
        private readonly INemoSDK sdk;
        private readonly NemoService service;

        public StartTests()
        {
            sdk = NemoSDKFactory.CreateNemoSDK(new SDKConfig(), callbacks);
            service = NemoService.Current;
        }

        [Fact]
        public void ServerConfigChangeReconnectsAndRefreshesTheServers()
        {
            ((IRestAPICallBacks)sdk).onRestServerConfigChanged(new ServerConfigResponse { whiteBoard = "https://wb.test/" }, RestAPIResults.E_Success);

            Assert.True(service.AccessServerConnected);
            Assert.Equal(1, service.LogServerUpdates);
            Assert.Equal("https://wb.test/", service.WhiteboardUrlPrefix);
        }

        [Fact]
        public void SignallingMessageIsRelayedToTheEngineAsNotSurv()
        {
            byte[] message = { 1, 2, 3 };
            ((IAccessMgrCallbacks)sdk).onAccessServerCallMsgReceived(message, true);

            var relayed = Assert.Single(service.CallMessages);
            Assert.Same(message, relayed.message);
            Assert.False(relayed.isSurv);
        }

        [Fact]
        public void FailedIntranetLookupIsReportedWithTheMappedError()
        {
            var rest = (IRestAPICallBacks)sdk;
            rest.onRestGetPrivateSrsDeploymentlnfoResult(null, RestAPIResults.E_NetError);
            rest.onRestGetPrivateSrsDeploymentlnfoResult(new DeploymentlnfoResponse { statusMsg = "FAIL" }, RestAPIResults.E_Success);

            var empty = new KeyValuePair<string, string>("", "");
            Assert.Equal(new[] { (empty, SDKError.XYSDK940501), (empty, SDKError.XYSDK940000) }, callbacks.IntraWatchResults);
        }

        [Fact]
        public void FailedIntranetLookupMapsOtherRestResults()
        {
            var rest = (IRestAPICallBacks)sdk;
            rest.onRestGetPrivateSrsDeploymentlnfoResult(null, RestAPIResults.E_ParmWrong);
            rest.onRestGetPrivateSrsDeploymentlnfoResult(null, RestAPIResults.E_serverError);
            rest.onRestGetPrivateSrsDeploymentlnfoResult(null, (RestAPIResults)999);

            Assert.Equal(new[] { SDKError.XYSDK940204, SDKError.XYSDK940210, SDKError.XYSDK940502 }, callbacks.IntraWatchResults.Select(r => r.error).ToArray());
        }

        [Fact]
        public void SpeakersLookupAsksOncePerCallUrlAndGoesOnAfterAnUnknownOne()
        {
            service.Users["sip:a"] = new CallUrlInfoResponse { callUrl = "sip:a", displayName = "Ann", number = "1001" };
            service.Users["sip:b"] = new CallUrlInfoResponse { callUrl = "sip:b", displayName = "Bob", number = "1002" };
            var engine = (IWinXYSDKCallbacks)sdk;

            engine.onCurrentSpeakers(new[] { Speaker(1, "sip:a"), Speaker(2, "sip:a") });
            engine.onCurrentSpeakers(new[] { Speaker(3, "sip:unknown") });
            engine.onCurrentSpeakers(new[] { Speaker(4, "sip:b") });

            Stopwatch waited = Stopwatch.StartNew();
            while (RequestedCallUrls().Length < 3 && waited.ElapsedMilliseconds < 5000)
                Thread.Sleep(10);
            Assert.Equal(new[] { "sip:a", "sip:unknown", "sip:b" }, RequestedCallUrls());
        }

        private string[] RequestedCallUrls()
        {
            lock (service.RequestedCallUrls)
            {
                return service.RequestedCallUrls.ToArray();
            }
        }

        private static SpeakersInfoPutManaged Speaker(uint participantId, string callUrl)
        {
            return new SpeakersInfoPutManaged { participantId = participantId, callUrl = callUrl, energyAverage = 10 };
        }
    }
}
