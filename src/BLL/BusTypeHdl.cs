/*
 * Builds a one-row "BussType" name/value pair. The value is either mapped from a page title or
 * read from the "BussType" property of a JSON argument string. A title containing 流量充值 maps to
 * FlowRchg, and any other title maps to an empty value.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace WeChatPamt_BLL
{
    /// <summary>
    /// 业务类型处理类
    /// </summary>
    public class BusTypeHdl
    {
        /// <summary>
        /// 取得业务类型方法
        /// </summary>
        /// <param name="str_Par_TitlCont">页面标题内容</param>
        /// <returns>业务类型的二维数组</returns>
        public string[,] Get_BussType(string str_Par_TitlCont)
        {
            //定义返回值的内容
            string[,] str_Arr_BussType = new string[1, 2]
            {
                {
                    "BussType", string.Empty
                }
            };
            //判断是否为流量充值，并赋值
            if (str_Par_TitlCont.Contains(@"流量充值"))
            {
                //重新赋值
                str_Arr_BussType[0, 1] = @"FlowRchg";
                //返回参数
                return str_Arr_BussType;
            }
            else
                return str_Arr_BussType;
        }
        /// <summary>
        /// Works like Obt_AgntName: a parse, cast or missing-key exception leaves the value empty,
        /// so callers cannot tell a bad argument string from an empty BussType.
        /// </summary>
        public string[,] Obt_BussType(string str_Par_ArgsCont)
        {
            string[,] str_Arr_BussTyp;
            JObject joNT_ParsArgs;
            try
            {
                joNT_ParsArgs = (JObject)JsonConvert.DeserializeObject(str_Par_ArgsCont);
                str_Arr_BussTyp = new string[1, 2]
                {
                    {
                        "BussType", joNT_ParsArgs["BussType"].ToString()
                    }
                };
            }
            catch (System.Exception)
            {
                // Also reached when the JSON has no BussType key, since indexing a missing key
                // gives null and ToString then throws.
                str_Arr_BussTyp = new string[1, 2]
                {
                    {
                        "BussType", string.Empty
                    }
                };
            }
            return str_Arr_BussTyp;
        }
    }
}
