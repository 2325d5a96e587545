/*
 * Checks three small SDK helpers: building a URI from a device number and type, the default sort
 * order of CurrentSpeakersInfo, and the JSON text of SDKWhiteboardPoint.
 */
using System.Collections.Generic;
using System.Linq;
using WinXYSDK;
using Xunit;

namespace NemoSDK.Tests
{
    public class SDKTypesTests
    {
        [Fact]
        public void UriFromDeviceNamesTheKindOrIsEmpty()
        {
            Assert.Equal("1001@HARD", SDKUtils.GetUriFromDevice("1001", (int)DevType.TYPE_HARD));
            // A type value that matches no known kind gives an empty string.
            Assert.Equal("", SDKUtils.GetUriFromDevice("1001", 99));
        }

        [Fact]
        public void SpeakersSortLoudestFirst()
        {
            var speakers = new List<CurrentSpeakersInfo>
            {
                new CurrentSpeakersInfo { ParticipantId = 1, EnergyAverage = 30 },
                new CurrentSpeakersInfo { ParticipantId = 2, EnergyAverage = 80 },
                new CurrentSpeakersInfo { ParticipantId = 3, EnergyAverage = 55 },
            };

            // List.Sort uses CurrentSpeakersInfo's own comparison. Energies 30, 80 and 55 should
            // come out as 80, 55, 30, which gives ids 2, 3, 1.
            speakers.Sort();

            Assert.Equal(new uint[] { 2, 3, 1 }, speakers.Select(s => s.ParticipantId));
        }

        [Fact]
        public void WhiteboardPointJsonOmitsWhatIsAbsent()
        {
            // Fields that are not set are left out, and the keys that remain keep the order x, y,
            // c, w.
            Assert.Equal("{\"x\":3,\"y\":4}", new SDKWhiteboardPoint(3, 4).ToJsonString());
            Assert.Equal("{\"x\":3,\"y\":4,\"w\":2}", new SDKWhiteboardPoint(3, 4, 2).ToJsonString());
            Assert.Equal("{\"x\":3,\"y\":4,\"c\":\"red\",\"w\":2}", new SDKWhiteboardPoint(3, 4, "red", 2).ToJsonString());
            Assert.Equal("{\"x\":3,\"y\":4,\"c\":\"red\"}", new SDKWhiteboardPoint { x = 3, y = 4, c = "red" }.ToJsonString());
        }
    }
}
