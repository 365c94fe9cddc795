/// <summary>
/// 处理商户订单号
/// </summary>
using System;
namespace WeChatPamt_BLL
{
    /// <summary>
    /// Builds an order number as agent_type_time_random, for example A_FlowRchg_ then twelve
    /// local-time digits (yyMMddHHmmss), then _ and four digits. The Random is seeded from a new
    /// Guid's hash, and Next(1000, 10000) yields 1000 to 9999.
    /// </summary>
    public class MerchantOrderNoHandler
    {
        /// <summary>
        /// 产生商户订单号
        /// </summary>
        /// <param name="str_Par_AgntName">代理实体类型名</param>
        /// <param name="str_Par_BussType">业务类型枚举</param>
        /// <returns>商户订单号</returns>
        public string Gen_MchOdeNo(string str_Par_AgntName, string str_Par_BussType)
        {
            //实例化商户订单号并定义商户订单号依次规则：代理商+业务类型+年月日时分秒+四位随机数
            string str_Loc_MchOdeNo = str_Par_AgntName + @"_" + str_Par_BussType + @"_"+ DateTime.Now.ToString(@"yyMMddHHmmss") + @"_"+ new Random(Guid.NewGuid().GetHashCode()).Next(1000, 10000);
            //返回参数
            return str_Loc_MchOdeNo;
        }
    }
}
