/*
 * Flattens three name/value arrays into one JSON object string: trade-type pairs first, then agent
 * pairs, then business-type pairs. It hands that string to AuthRequestHandler.Get_AuthAddr and
 * returns whatever that call produces. Each array is read row by row, with column 0 as the key and
 * column 1 as the value.
 */
using WeChatPamt_DAL;
using System.Text;
namespace WeChatPamt_BLL
{
    /// <summary>
    /// 支付按钮控制类
    /// </summary>
    public class ButtonControlHandler
    {
        /// <summary>
        /// 识别调用流程方法
        /// </summary>
        /// <param name="str_Par_AgntName">代理实体类型名</param>
        /// <param name="str_Par_BussType">业务类型枚举</param>
        /// <param name="str_Par_TadeType">交易类型枚举</param>
        /// <returns>调用字符串值</returns>
        public string Rcg_PhneFlow(string[,] str_Par_AgntName, string[,] str_Par_BussType, string[,] str_Par_TadeType)
        {
            //实例化字符串连接对象
            System.Text.StringBuilder sTB_RcgFlow = new StringBuilder();
            //实例化返回值
            string str_Loc_PaymAuth = string.Empty;
            //实例化网关请求授权业务类
            AuthRequestHandler aRH_AuthAddr = new AuthRequestHandler();
            //字符串连接对象进行连接
            sTB_RcgFlow.Append("{");
            //循环传入参数
            for (int i_Loc_Index = 0; i_Loc_Index < str_Par_TadeType.GetLength(0); i_Loc_Index++)
            {
                //字符串连接
                sTB_RcgFlow.Append("\"");
                // Each pair is written as "key":"value" followed by a comma, because the agent and
                // business-type groups always come after it.
                sTB_RcgFlow.Append(str_Par_TadeType[i_Loc_Index, 0]);
                sTB_RcgFlow.Append("\":\"");
                sTB_RcgFlow.Append(str_Par_TadeType[i_Loc_Index, 1]);
                sTB_RcgFlow.Append("\",");
            }
            //循环传入参数
            for (int i_Loc_Index = 0; i_Loc_Index < str_Par_AgntName.GetLength(0); i_Loc_Index++)
            {
                //字符串连接
                sTB_RcgFlow.Append("\"");
                // Agent pairs sit between the trade-type and business-type groups, so they also
                // end with a comma.
                sTB_RcgFlow.Append(str_Par_AgntName[i_Loc_Index, 0]);
                sTB_RcgFlow.Append("\":\"");
                sTB_RcgFlow.Append(str_Par_AgntName[i_Loc_Index, 1]);
                sTB_RcgFlow.Append("\",");
            }
            //循环传入参数
            for (int i_Loc_Index = 0; i_Loc_Index < str_Par_BussType.GetLength(0); i_Loc_Index++)
            {
                //字符串连接
                sTB_RcgFlow.Append("\"");
                sTB_RcgFlow.Append(str_Par_BussType[i_Loc_Index, 0]);
                sTB_RcgFlow.Append("\":\"");
                sTB_RcgFlow.Append(str_Par_BussType[i_Loc_Index, 1]);
                // The last group omits the comma so the closing brace follows directly. With one
                // row in each array the result is {"TadeType":"t","AgntName":"a","BussType":"b"}.
                sTB_RcgFlow.Append("\"");
            }
            //字符串连接
            sTB_RcgFlow.Append("}");
            //执行方法进行返回
            str_Loc_PaymAuth = aRH_AuthAddr.Get_AuthAddr(sTB_RcgFlow.ToString());
            //返回值
            return str_Loc_PaymAuth;
        }
    }
}
