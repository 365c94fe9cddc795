/// <summary>
/// 支付结果处理类
/// </summary>
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace WeChatPamt_BLL
{
    /// <summary>
    /// Reads the "PamtRest" value from a JSON argument string into a one-row name/value pair.
    /// ScriptGeneratorHandler puts either PamtSces or PamtFail under that key in the redirect it
    /// builds.
    /// </summary>
    public class PayRestHdl
    {
        /// <summary>
        /// 取得支付结果
        /// </summary>
        /// <param name="str_Par_ArgsCont">参数内容</param>
        /// <returns>支付结果</returns>
        public string[,] Obt_PamtRest(string str_Par_ArgsCont)
        {
            string[,] str_Arr_PamtRest;
            JObject joNT_ParsArgs;
            try
            {
                // Any exception here falls to the catch and yields an empty value, including a
                // missing PamtRest key whose null value makes ToString throw.
                joNT_ParsArgs = (JObject)JsonConvert.DeserializeObject(str_Par_ArgsCont);
                str_Arr_PamtRest = new string[1, 2]
                {
                    {
                        "PamtRest", joNT_ParsArgs["PamtRest"].ToString()
                    }
                };
            }
            catch (System.Exception)
            {
                str_Arr_PamtRest = new string[1, 2]
                {
                    {
                        "PamtRest", string.Empty
                    }
                };
            }
            return str_Arr_PamtRest;
        }
    }
}
