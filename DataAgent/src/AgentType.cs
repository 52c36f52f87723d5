using System.Data.Entity;
using Entity;
using Newtonsoft.Json;
using CommHepler;
using ALVELIO.DataProvider;
using System.ComponentModel;
namespace DataAgent
{
    /// <summary>
    /// 数据代理的类型
    /// </summary>
    public enum AgentType
    {
        /// <summary>
        /// 数据代理为单机方式的数据代理
        /// </summary>
        [Description("单机版")]
        Localhost = 0,
        /// <summary>
        /// 数据代理为网络方式的数据代理
        /// </summary>
        [Description("网络版")]
        Network
    }
}
