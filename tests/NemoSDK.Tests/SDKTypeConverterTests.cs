/*
 * Exercises the NemoSDKFactory2SDK-style conversion overloads of SDKTypeConverter, which turn
 * framework route options, local recordings and traceroute results into SDK types. The tests check
 * three things: nested lists keep their order and shape, fields are copied item by item, and null
 * and empty input come back as the tests expect.
 */
using System.Collections.Generic;
using System.Linq;
using NemoFramework.Module.RestAPI;
using WinXYSDK;
using Xunit;

namespace NemoSDK.Tests
{
    /// <summary>The conversions as the handlers call them before they dispatch.</summary>
    public class SDKTypeConverterTests
    {
        [Fact]
        public void RouteOptionsCarrySitesAndPathsInOrder()
        {
            // A response whose siteList is never set converts to an empty list, not null.
            Assert.Empty(SDKTypeConverter.NemoFramework2SDK(new RouteOptionsResponse { currentSitePathId = "p1" }).siteList);

            var routeOptions = new RouteOptionsResponse
            {
                currentSitePathId = "p2",
                siteList = new List<SiteItem>
                {
                    new SiteItem { displayName = "north", pathList = new List<PathItem> { new PathItem { sitePathId = "p1" }, new PathItem { sitePathId = "p2", provider = "isp" } } },
                    new SiteItem { displayName = "south", pathList = new List<PathItem>() },
                },
            };

            // The input has two sites: "north" with paths p1 and p2, and "south" with none.
            SDKRouteOptionsResponse sdk = SDKTypeConverter.NemoFramework2SDK(routeOptions);

            Assert.Equal("p2", sdk.currentSitePathId);
            Assert.Equal(new[] { "north", "south" }, sdk.siteList.Select(s => s.displayName));
            Assert.Equal(new[] { "p1", "p2" }, sdk.siteList[0].pathList.Select(p => p.sitePathId));
            // Only the second path sets provider, so this checks that each path's fields are
            // copied to the matching item.
            Assert.Equal("isp", sdk.siteList[0].pathList[1].provider);
            Assert.Empty(sdk.siteList[1].pathList);
        }

        [Fact]
        public void LocalRecordingsKeepNullAndEmpty()
        {
            // The cast picks the LocalRecording[] overload. Null input comes back as null, while
            // an empty array comes back empty.
            Assert.Null(SDKTypeConverter.NemoFramework2SDK((LocalRecording[])null));
            Assert.Empty(SDKTypeConverter.NemoFramework2SDK(new LocalRecording[0]));
        }

        [Fact]
        public void TracerouteCarriesUnevenHopRowsHopByHop()
        {
            // A jagged array whose rows hold 1, 2 and 0 hops.
            var result = new TracerouteResultManaged
            {
                targetIp = "target.test",
                maxHop = 30,
                hopVector = new[]
                {
                    new[] { new TracertRecoderManaged { hopIp = "a", time = 1 } },
                    new[] { new TracertRecoderManaged { hopIp = "b", time = 2 }, new TracertRecoderManaged { hopIp = "c", time = 3 } },
                    new TracertRecoderManaged[0],
                },
            };

            SDKTracerouteResult sdk = SDKTypeConverter.NemoFramework2SDK(result);

            Assert.Equal(("target.test", 30), (sdk.targetIp, sdk.maxHop));
            // Row lengths of 1, 2 and 0 show that the jagged shape is kept and the empty last row
            // is not dropped.
            Assert.Equal(new[] { 1, 2, 0 }, sdk.hopVector.Select(row => row.Length));
            // Flattened, the hops read a,1 then b,2 then c,3, so order is kept within and across
            // rows.
            Assert.Equal(new[] { ("a", 1), ("b", 2), ("c", 3) }, sdk.hopVector.SelectMany(row => row).Select(h => (h.hopIp, h.time)));
        }
    }
}
