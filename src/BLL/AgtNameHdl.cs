/*
 * Produces a one-row name/value pair keyed "AgntName". The value comes either from the last
 * dot-separated segment of a namespace-like string or from the "AgntName" property of a JSON
 * argument string. That one-row shape is what ButtonControlHandler and ScriptGeneratorHandler loop
 * over when they build JSON.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace WeChatPamt_BLL
{
    public class AgtNameHdl
    {
        /// <summary>
        /// 取得参数列表代理名称的字符串数组
        /// </summary>
        /// <param name="str_Par_NameSpac">初始化对象的命名空间名</param>
        /// <returns>参数列表中代理名称的字符串数组</returns>
        public string[,] Get_AgntName(string str_Par_NameSpac)
        {
            //实例化并定义代理名称
            string[,] str_Arr_AgntName = new string[1, 2]
                {
                    {
                        "AgntName", str_Par_NameSpac.Substring(str_Par_NameSpac.LastIndexOf(".", System.StringComparison.Ordinal) + 1)
                    }
                };
            //返回参数
            return str_Arr_AgntName;
        }
        /// <summary>
        /// Parses the JSON argument text and returns its AgntName value as a string. Any exception
        /// gives an empty value instead: malformed JSON, a root that is not an object, or a missing
        /// key whose null value then fails on ToString.
        /// </summary>
        public string[,] Obt_AgntName(string str_Par_ArgsCont)
        {
            string[,] str_Arr_AgntName;
            JObject joNT_ParsArgs;
            try
            {
                joNT_ParsArgs = (JObject)JsonConvert.DeserializeObject(str_Par_ArgsCont);
                str_Arr_AgntName = new string[1, 2]
                {
                    {
                        "AgntName", joNT_ParsArgs["AgntName"].ToString()
                    }
                };
            }
            catch (System.Exception)
            {
                str_Arr_AgntName = new string[1, 2]
                {
                    {
                        "AgntName", string.Empty
                    }
                };
            }
            return str_Arr_AgntName;
        }
    }
}
