namespace NemoSDK
{
    /// <summary>
    /// The SDK as the host holds it; the engine and servers reach its handlers through the
    /// framework's callback interfaces.
    /// </summary>
    public interface INemoSDK
    {
    }
}
