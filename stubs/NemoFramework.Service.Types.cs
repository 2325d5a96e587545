// Stand-in for the framework's service data types (NemoFramework.Service.Types): the caption and
// call statistics that SDKTypeConverter converts, with only the members it uses.
namespace NemoFramework.Service.Types
{
    public class CaptionNotify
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

    public class StatisticsInfo
    {
        public MediaInfo people;
        public MediaInfo content;
        public NetworkInfo networkInfo;

        public class AudioInfo
        {
            public string codecType;
            public string disName;
            public int actBw;
        }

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

        public class MediaInfo
        {
            public AudioInfo[] audioRxInfo;
            public AudioInfo[] audioTxInfo;
            public VideoRxInfo[] videoRxInfo;
            public VideoTxInfo[] videoTxInfo;
        }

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
}
