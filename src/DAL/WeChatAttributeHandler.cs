/// <summary>
/// 微信公众号属性：取自宿主网站配置文件的appSettings
/// </summary>
using System.Configuration;
namespace WeChatPamt_DAL
{
    /// <summary>
    /// Each value is read once, on first use of the class. A missing key yields null, and later
    /// config changes are not seen.
    /// </summary>
    public class WeChatAttributeHandler
    {
        /// <summary>
        /// 公众号AppID
        /// </summary>
        public static readonly string WCPAppId = ConfigurationManager.AppSettings["WCPAppId"];
        /// <summary>
        /// 支付页面地址
        /// </summary>
        public static readonly string WCPPamtPg = ConfigurationManager.AppSettings["WCPPamtPg"];
        /// <summary>
        /// 支付结果返回页面地址
        /// </summary>
        public static readonly string WCPPRRPg = ConfigurationManager.AppSettings["WCPPRRPg"];
    }
}
