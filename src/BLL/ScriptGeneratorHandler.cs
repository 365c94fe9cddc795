/// <summary>
/// 产生页面脚本
/// </summary>
using System;
using System.Text;
using System.Web;
using WeChatPamt_DAL;
namespace WeChatPamt_BLL
{
    /// <summary>
    /// Emits inline script blocks for the payment page. One script closes the window. The other
    /// invokes the WeChat in-app JSAPI payment and then redirects to the result page, passing a
    /// URL-encoded JSON ArgsCont that marks success or failure.
    /// </summary>
    public class ScriptGeneratorHandler
    {
        /// <summary>
        /// 关闭WEBPAGE方式的支付网关脚本
        /// </summary>
        /// <returns>脚本代码</returns>
        public string Cls_WebPages()
        {
            //实例化字符串连接类
            System.Text.StringBuilder sTB_ClsPages = new StringBuilder();
            //定义脚本代码
            sTB_ClsPages.Append("<script language='javascript' type='text/javascript'>" + System.Environment.NewLine);
            // Only window.close() runs; a platform newline follows every line except the closing
            // tag.
            sTB_ClsPages.Append(@"window.close();" + System.Environment.NewLine);
            sTB_ClsPages.Append(@"</script>");
            // 返回脚本字符串
            return sTB_ClsPages.ToString();
        }
        /// <summary>
        /// 设置支付请求脚本
        /// </summary>
        /// <param name="str_Par_AgntName">代理实体类型名</param>
        /// <param name="str_Par_BussType">业务类型枚举</param>
        /// <param name="str_Par_PamtOder">支付订单参数</param>
        /// <returns>脚本代码</returns>
        public string Set_PamtRqst( string[,] str_Par_AgntName, string[,] str_Par_BussType, string str_Par_PamtOder)
        {
            //实例化代理连接对象
            System.Text.StringBuilder sTB_CocnStrY = new StringBuilder();
            //实例化部分输入参数
            string[,] asz_Loc_PamtSets;
            // sTB_CocnStrF collects the final script text and sTB_CocnStrS the success JSON, while
            // sTB_CocnStrY, created earlier, holds the failure JSON.
            StringBuilder sTB_CocnStrF, sTB_CocnStrS;
            int int_Loc_Count;
            //实例化字符串连接类
            sTB_CocnStrF = new StringBuilder();
            sTB_CocnStrS = new StringBuilder();
            //赋值部分输入参数
            string[,] str_Loc_PamtSets = new string[1, 2]
                {
                    {
                        "PamtRest", "PamtFail"
                    }
                };
            //赋值部分输入参数
            asz_Loc_PamtSets = str_Loc_PamtSets;
            //字符串连接对象进行连接处理
            sTB_CocnStrY.Append(@"{");
            //循环传入参数
            for (int_Loc_Count = 0; int_Loc_Count < asz_Loc_PamtSets.GetLength(0); int_Loc_Count++)
            {
                //字符串连接
                sTB_CocnStrY.Append(@"""");
                // The failure object carries only {"PamtRest":"PamtFail"} with no agent or
                // business type, so Obt_AgntName or Obt_BussType applied to it would return empty
                // values.
                sTB_CocnStrY.Append(asz_Loc_PamtSets[int_Loc_Count, 0]);
                sTB_CocnStrY.Append(@""":""");
                sTB_CocnStrY.Append(asz_Loc_PamtSets[int_Loc_Count, 1]);
                sTB_CocnStrY.Append(@"""");
            }
            // The failure object is complete before the success object is begun, and both reuse
            // the same counter.
            sTB_CocnStrY.Append(@"}");
            //赋值部分输入参数
            str_Loc_PamtSets = new string[1, 2]
                {
                    {
                        "PamtRest", "PamtSces"
                    }
                };
            //赋值部分输入参数
            asz_Loc_PamtSets = str_Loc_PamtSets;
            //字符串连接对象进行连接处理
            sTB_CocnStrS.Append(@"{");
            //循环传入参数
            for (int_Loc_Count = 0; int_Loc_Count < asz_Loc_PamtSets.GetLength(0); int_Loc_Count++)
            {
                //字符串连接
                sTB_CocnStrS.Append(@"""");
                // The success pair ends with a comma because the agent and business-type pairs
                // follow in the same object.
                sTB_CocnStrS.Append(asz_Loc_PamtSets[int_Loc_Count, 0]);
                sTB_CocnStrS.Append(@""":""");
                sTB_CocnStrS.Append(asz_Loc_PamtSets[int_Loc_Count, 1]);
                sTB_CocnStrS.Append(@""",");
            }
            //循环传入参数
            for (int_Loc_Count = 0; int_Loc_Count < str_Par_AgntName.GetLength(0); int_Loc_Count++)
            {
                //字符串连接
                sTB_CocnStrS.Append(@"""");
                // Agent rows each end with a comma; business-type rows come last.
                sTB_CocnStrS.Append(str_Par_AgntName[int_Loc_Count,0]);
                sTB_CocnStrS.Append(@""":""");
                sTB_CocnStrS.Append(str_Par_AgntName[int_Loc_Count, 1]);
                sTB_CocnStrS.Append(@""",");
            }
            //循环传入参数
            for (int_Loc_Count = 0; int_Loc_Count < str_Par_BussType.GetLength(0); int_Loc_Count++)
            {
                //字符串连接
                sTB_CocnStrS.Append(@"""");
                sTB_CocnStrS.Append(str_Par_BussType[int_Loc_Count,0]);
                sTB_CocnStrS.Append(@""":""");
                sTB_CocnStrS.Append(str_Par_BussType[int_Loc_Count, 1]);
                // The last group has no comma, so with one row each the success JSON is
                // {"PamtRest":"PamtSces","AgntName":"a","BussType":"b"}.
                sTB_CocnStrS.Append(@"""");
            }
            sTB_CocnStrS.Append(@"}");
            //定义脚本代码
            sTB_CocnStrF.Append("<script language='javascript' type='text/javascript'>" + System.Environment.NewLine);
            sTB_CocnStrF.Append(@"function onBridgeReady(){" + System.Environment.NewLine);
            sTB_CocnStrF.Append(@"WeixinJSBridge.invoke(" + System.Environment.NewLine);
            // str_Par_PamtOder is spliced in verbatim as the second argument of
            // getBrandWCPayRequest, so it must already be a JavaScript object literal of payment
            // parameters. Only err_msg get_brand_wcpay_request:ok counts as success, and any other
            // outcome, cancellation included, takes the else branch.
            sTB_CocnStrF.Append(@"'getBrandWCPayRequest'," + str_Par_PamtOder + @",function(res){if(res.err_msg==""get_brand_wcpay_request:ok""){" + System.Environment.NewLine);
            // Both redirects target WeChatAttributeHandler.WCPPRRPg with the JSON UTF-8
            // URL-encoded into ArgsCont. For example, {"PamtRest":"PamtFail"} becomes
            // %7b%22PamtRest%22%3a%22PamtFail%22%7d.
            sTB_CocnStrF.Append(@"window.location.href=""" + WeChatAttributeHandler.WCPPRRPg + @"?ArgsCont=" + HttpUtility.UrlEncode(sTB_CocnStrS.ToString(), Encoding.UTF8) + @""";" + System.Environment.NewLine);
            sTB_CocnStrF.Append(@"}else{" + System.Environment.NewLine);
            sTB_CocnStrF.Append(@"window.location.href=""" + WeChatAttributeHandler.WCPPRRPg + @"?ArgsCont=" + HttpUtility.UrlEncode(sTB_CocnStrY.ToString(), Encoding.UTF8) + @""";" + System.Environment.NewLine);
            // Closes, in order, the callback body, the callback function and the invoke call.
            sTB_CocnStrF.Append(@"}" + System.Environment.NewLine + @"}" + System.Environment.NewLine + @");" + System.Environment.NewLine);
            sTB_CocnStrF.Append(@"}" + System.Environment.NewLine);
            // If the bridge has not been injected yet, onBridgeReady waits for the
            // WeixinJSBridgeReady event. addEventListener covers standard browsers, while
            // attachEvent covers the older IE-style model and is registered under both event
            // names.
            sTB_CocnStrF.Append(@"if(typeof WeixinJSBridge==""undefined""){" + System.Environment.NewLine);
            sTB_CocnStrF.Append(@"if(document.addEventListener){" + System.Environment.NewLine);
            sTB_CocnStrF.Append(@"document.addEventListener('WeixinJSBridgeReady',onBridgeReady,false);" + System.Environment.NewLine);
            sTB_CocnStrF.Append(@"}else if(document.attachEvent){" + System.Environment.NewLine);
            sTB_CocnStrF.Append(@"document.attachEvent('WeixinJSBridgeReady',onBridgeReady);" + System.Environment.NewLine);
            sTB_CocnStrF.Append(@"document.attachEvent('onWeixinJSBridgeReady',onBridgeReady);" + System.Environment.NewLine);
            sTB_CocnStrF.Append(@"}" + System.Environment.NewLine);
            // When WeixinJSBridge already exists, payment starts immediately.
            sTB_CocnStrF.Append(@"}else{" + System.Environment.NewLine);
            sTB_CocnStrF.Append(@"onBridgeReady();" + System.Environment.NewLine);
            sTB_CocnStrF.Append(@"}" + System.Environment.NewLine);
            sTB_CocnStrF.Append(@"</script>");
            // 返回脚本字符串
            return sTB_CocnStrF.ToString();
        }
    }
}
