/// <summary>
/// 网关请求授权业务类
/// </summary>
using System.Text;
using System.Web;
namespace WeChatPamt_DAL
{
    /// <summary>
    /// Builds the OAuth authorize address. The parameter content is URL-encoded into the payment
    /// page address, and that whole address is encoded again as redirect_uri, so its inner query
    /// survives as one value. The trailing #wechat_redirect fragment comes after the query.
    /// </summary>
    public class AuthRequestHandler
    {
        /// <summary>
        /// 取得网页授权（snsapi_base）地址
        /// </summary>
        /// <param name="str_Par_RcgFlow">调用流程的参数内容</param>
        /// <returns>支付授权地址，回调支付页面并以ArgsCont带回参数内容</returns>
        public string Get_AuthAddr(string str_Par_RcgFlow)
        {
            //定义回调地址：支付页面地址+参数内容
            string str_Loc_RdctUri = WeChatAttributeHandler.WCPPamtPg + @"?ArgsCont=" + HttpUtility.UrlEncode(str_Par_RcgFlow, Encoding.UTF8);
            //返回授权地址
            return @"https://open.weixin.qq.com/connect/oauth2/authorize?appid=" + WeChatAttributeHandler.WCPAppId + @"&redirect_uri=" + HttpUtility.UrlEncode(str_Loc_RdctUri, Encoding.UTF8) + @"&response_type=code&scope=snsapi_base&state=STATE#wechat_redirect";
        }
    }
}
