/*
 * Drives an SDK built by NemoSDKFactory through the callback interfaces it implements, calling
 * them as the framework would. The tests then check what reached NemoService.Current and
 * RecordingCallbacks. xUnit builds a new StartTests for each test, so each one gets its own SDK
 * and its own empty callback record. Handlers that end in a dispatch to the UI thread run through
 * OutsideMonosDispatcher, so only the work before that dispatch is checked.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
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
            // The object returned here is also cast to IRestAPICallBacks, IAccessMgrCallbacks and
            // IWinXYSDKCallbacks in the tests below.
            sdk = NemoSDKFactory.CreateNemoSDK(new SDKConfig(), callbacks);
            service = NemoService.Current;
        }

        [Fact]
        public void ServerConfigChangeReconnectsAndRefreshesTheServers()
        {
            ((IRestAPICallBacks)sdk).onRestServerConfigChanged(new ServerConfigResponse { whiteBoard = "https://wb.test/" }, RestAPIResults.E_Success);

            // One config change is expected to connect the access server, update the log servers
            // exactly once and take the whiteboard prefix from the response.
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
            // Same checks that the engine gets the very array passed in, not a copy.
            Assert.Same(message, relayed.message);
            // The message arrives with isSurv true but is expected to reach the engine with false.
            Assert.False(relayed.isSurv);
        }

        [Fact]
        public void FailedIntranetLookupIsReportedWithTheMappedError()
        {
            var rest = (IRestAPICallBacks)sdk;
            // From a REST worker thread the result is posted to the UI thread, not called there.
            Thread worker = new Thread(() => OutsideMonosDispatcher(() => rest.onRestGetPrivateSrsDeploymentlnfoResult(null, RestAPIResults.E_NetError)));
            // The worker is joined before the calls on this thread so its call finishes first.
            worker.Start();
            worker.Join();
            // There are three calls but only two expected results: the worker's result is posted
            // and never lands in the list, while the two calls made on this thread report
            // directly.
            rest.onRestGetPrivateSrsDeploymentlnfoResult(null, RestAPIResults.E_NetError);
            // A response marked "FAIL" counts as a failure even when the REST result is E_Success.
            rest.onRestGetPrivateSrsDeploymentlnfoResult(new DeploymentlnfoResponse { statusMsg = "FAIL" }, RestAPIResults.E_Success);

            // Every failure is reported with an empty address and an empty site code.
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

            // The mapping: E_ParmWrong gives 940204, E_serverError gives 940210, and an unlisted
            // value such as 999 falls back to 940502.
            Assert.Equal(new[] { SDKError.XYSDK940204, SDKError.XYSDK940210, SDKError.XYSDK940502 }, callbacks.IntraWatchResults.Select(r => r.error).ToArray());
        }

        [Fact]
        public void IntranetServersAreProbedBeforeTheDispatchWithOrWithoutAScheme()
        {
            // Port 0 lets the operating system pick a free port, which is then read back from
            // LocalEndpoint to build the server keys.
            TcpListener plain = new TcpListener(IPAddress.Loopback, 0);
            TcpListener withScheme = new TcpListener(IPAddress.Loopback, 0);
            plain.Start();
            withScheme.Start();
            try
            {
                var response = new DeploymentlnfoResponse
                {
                    statusMsg = "OK",
                    srsServerSitecode = new Dictionary<string, string>
                    {
                        { IPAddress.Loopback + ":" + ((IPEndPoint)plain.LocalEndpoint).Port, "site-a" },
                        { "tcp://" + IPAddress.Loopback + ":" + ((IPEndPoint)withScheme.LocalEndpoint).Port, "site-b" },
                    },
                    srsServerList = new Dictionary<string, List<int>>(),
                };

                // Under Mono the dispatch throws and is swallowed, so only the probing before it
                // runs.
                OutsideMonosDispatcher(() => ((IRestAPICallBacks)sdk).onRestGetPrivateSrsDeploymentlnfoResult(response, RestAPIResults.E_Success));

                Assert.True(plain.Pending());
                Assert.True(withScheme.Pending());
            }
            finally
            {
                // Stopped in finally so the ports are released even when an assertion fails.
                plain.Stop();
                withScheme.Stop();
            }
        }

        [Fact]
        public void EndMeetingFailureWithNoResponseIsHandled()
        {
            // Record.Exception returns null when nothing is thrown, so a null response with a
            // failure result must be handled without throwing.
            Assert.Null(Record.Exception(() => ((IRestAPICallBacks)sdk).onRestEndMeeting(null, RestAPIResults.E_NetError)));
        }

        [Fact]
        public void SpeakersLookupAsksOncePerCallUrlAndGoesOnAfterAnUnknownOne()
        {
            // sip:unknown is left out of Users on purpose, so its lookup finds no one.
            service.Users["sip:a"] = new CallUrlInfoResponse { callUrl = "sip:a", displayName = "Ann", number = "1001" };
            service.Users["sip:b"] = new CallUrlInfoResponse { callUrl = "sip:b", displayName = "Bob", number = "1002" };
            var engine = (IWinXYSDKCallbacks)sdk;

            // Two speakers share sip:a in one batch, yet only one request for it is expected.
            engine.onCurrentSpeakers(new[] { Speaker(1, "sip:a"), Speaker(2, "sip:a") });
            engine.onCurrentSpeakers(new[] { Speaker(3, "sip:unknown") });
            engine.onCurrentSpeakers(new[] { Speaker(4, "sip:b") });

            Stopwatch waited = Stopwatch.StartNew();
            // The lookups finish off the test thread, so this polls every 10 ms for up to 5 s. The
            // assertion then checks the exact order and count, which shows that an unknown URL
            // does not stop the later lookup of sip:b.
            while (RequestedCallUrls().Length < 3 && waited.ElapsedMilliseconds < 5000)
                Thread.Sleep(10);
            Assert.Equal(new[] { "sip:a", "sip:unknown", "sip:b" }, RequestedCallUrls());
        }

        /// <summary>
        /// Runs a handler up to its dispatch: Mono's Dispatcher.BeginInvoke(Delegate, object[])
        /// throws NotImplementedException, where WPF's queues the callback for the UI thread.
        /// </summary>
        private static void OutsideMonosDispatcher(Action handler)
        {
            // Only NotImplementedException is swallowed; any other exception from the handler
            // still fails the test.
            try
            {
                handler();
            }
            catch (NotImplementedException)
            {
            }
        }

        private string[] RequestedCallUrls()
        {
            // The copy is taken under a lock on the list, so the poll loop gets a snapshot rather
            // than enumerating the list while it may change.
            lock (service.RequestedCallUrls)
            {
                return service.RequestedCallUrls.ToArray();
            }
        }

        private static SpeakersInfoPutManaged Speaker(uint participantId, string callUrl)
        {
            // The energy is fixed at 10 because only the participant id and call URL matter to
            // these tests.
            return new SpeakersInfoPutManaged { participantId = participantId, callUrl = callUrl, energyAverage = 10 };
        }
    }
}
