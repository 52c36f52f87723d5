namespace ALVELIO.DataProvider
{
    /// <summary>
    /// 网络数据的全局参数
    /// </summary>
    public static class NetworkData
    {
        /// <summary>
        /// 客户端名称，新建的数据代理以之作为账户名与用户名
        /// </summary>
        public static string GClientName { get; set; }
    }
}
