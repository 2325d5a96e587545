namespace NemoSDK
{
    /// <summary>
    /// 降噪模式
    /// </summary>
    public enum SDKDenoiseAE
    {
        /// <summary>
        /// 关闭降噪
        /// </summary>
        CLOSE_AE = 0,

        /// <summary>
        /// 自动降噪
        /// </summary>
        AUTO_AE = 1,

        /// <summary>
        /// 低级降噪模式
        /// </summary>
        LOW_AE = 2,

        /// <summary>
        /// 中级降噪模式
        /// </summary>
        MID_AE = 3,

        /// <summary>
        /// 高级降噪模式
        /// </summary>
        HIGH_AE = 4
    }

    // 消除回声模式
    public enum SDKEchoAE
    {
        /// <summary>
        /// 关闭回声
        /// </summary>
        CLOSE_AE = 0,

        /// <summary>
        /// 自动消除回声（支持 PC 系统）
        /// </summary>
        AUTO_AE = 1,

        /// <summary>
        /// 深度消除回声（仅支持系统:MAC、IOS）
        /// </summary>
        ENHANCE_AE = 2
    }
}
