namespace NemoSDK
{
    /// <summary>
    /// The host's start: call it on the UI thread, whose dispatcher then receives the callbacks.
    /// </summary>
    public static class NemoSDKFactory
    {
        public static INemoSDK CreateNemoSDK(SDKConfig config, INemoSDKCallbacks callbacks)
        {
            return new NemoSDK(config, callbacks);
        }
    }
}
