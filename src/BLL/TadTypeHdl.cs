/*
 * Reads the "TadeType" property from a JSON argument string into a one-row name/value pair, which
 * is the first group ButtonControlHandler writes.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace WeChatPamt_BLL
{
    /// <summary>
    /// Unlike the other Obt_ readers, this one has no try/catch, so bad JSON, a root that is not an
    /// object or a missing TadeType key throws to the caller.
    /// </summary>
    public class TadTypeHdl
    {
        /// <summary>
        /// 取得无参数列表返回金额的交易类型
        /// </summary>
        /// <param name="str_Par_ArgsCont">参数列表</param>
        /// <returns>交易类型的二维数组</returns>
        public string[,] Obt_TadeType(string str_Par_ArgsCont)
        {
            //解析JSON字符串为不完全的数据集
            JObject joNT_ParsArgs = (JObject)JsonConvert.DeserializeObject(str_Par_ArgsCont);
            //实例化并获取交易类型
            string[,] str_Arr_TadeType = new string[1, 2]
                {
                    {
                        "TadeType", joNT_ParsArgs["TadeType"].ToString()
                    }
                };
            //返回参数
            return str_Arr_TadeType;
        }
    }
}
