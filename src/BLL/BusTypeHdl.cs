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
            //实例化返回值
            string[,] str_Arr_BussType;
            //定义返回值的内容
            string[,] str_Arr_BusType = new string[1, 2]
            {
                {
                    "BussType", string.Empty
                }
            };
            //赋值返回值
            str_Arr_BussType = str_Arr_BusType;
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
        public string[,] Obt_BussType(string str_Par_ArgsCont)
        {
            string[,] str_Arr_BussTyp;
            JObject joNT_ParsArgs;
            try
            {
                joNT_ParsArgs = (JObject)JsonConvert.DeserializeObject(str_Par_ArgsCont);
                string[,] str_Loc_BussTyp = new string[1, 2]
                {
                    {
                        "BussType", joNT_ParsArgs["BussType"].ToString()
                    }
                };
                str_Arr_BussTyp = str_Loc_BussTyp;
            }
            catch (System.Exception)
            {
                string[,] str_Loc_BussTyp = new string[1, 2]
                {
                    {
                        "BussType", string.Empty
                    }
                };
                str_Arr_BussTyp = str_Loc_BussTyp; ;
            }
            return str_Arr_BussTyp;
        }
    }
}
