/// <summary>
/// 示例：代替支付页面与支付结果页面调用业务逻辑层
/// </summary>
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using WeChatPamt_BLL;
using WeChatPamt_DAL;
namespace WeChatPamt_Example
{
    class Program
    {
        /// <summary>
        /// 参数：ArgsCont内容；支付页面另加页面标题与页面类的命名空间
        /// </summary>
        static void Main(string[] str_Par_Args)
        {
            string str_Loc_ArgsCont = str_Par_Args[0];
            // The handlers return a one-row array of key name and value, so [0, 1] is the value.
            // An empty result result means ArgsCont carries no PamtRest and is taken as a request
            // for the payment page.
            string str_Loc_PamtRest = new PayRestHdl().Obt_PamtRest(str_Loc_ArgsCont)[0, 1];
            if (str_Loc_PamtRest == string.Empty)
            {
                //支付按钮的授权地址
                string str_Loc_AuthAddr = new ButtonControlHandler().Rcg_PhneFlow(new AgtNameHdl().Get_AgntName(str_Par_Args[2]), new BusTypeHdl().Get_BussType(str_Par_Args[1]), new TadTypeHdl().Obt_TadeType(str_Loc_ArgsCont));
                Console.WriteLine(str_Loc_AuthAddr);
                //授权地址回调的支付页面读回参数内容
                string str_Loc_RdctUri = HttpUtility.ParseQueryString(new Uri(str_Loc_AuthAddr).Query)["redirect_uri"];
                string str_Loc_PamtArgs = HttpUtility.ParseQueryString(new Uri(str_Loc_RdctUri).Query)["ArgsCont"];
                string[,] str_Loc_AgntName = new AgtNameHdl().Obt_AgntName(str_Loc_PamtArgs);
                string[,] str_Loc_BussType = new BusTypeHdl().Obt_BussType(str_Loc_PamtArgs);
                // Agent and business type come from the round-tripped ArgsCont, not from the
                // command line, which checks that they survive the redirect.
                string str_Loc_MchOdeNo = new MerchantOrderNoHandler().Gen_MchOdeNo(str_Loc_AgntName[0, 1], str_Loc_BussType[0, 1]);
                Console.WriteLine(str_Loc_MchOdeNo);
                //支付订单参数
                string str_Loc_PamtOder = @"{""appId"":""" + WeChatAttributeHandler.WCPAppId + @""",""out_trade_no"":""" + str_Loc_MchOdeNo + @"""}";
                Console.WriteLine(new ScriptGeneratorHandler().Set_PamtRqst(str_Loc_AgntName, str_Loc_BussType, str_Loc_PamtOder));
                return;
            }
            //支付结果页面
            Console.WriteLine(str_Loc_PamtRest + " " + new AgtNameHdl().Obt_AgntName(str_Loc_ArgsCont)[0, 1] + " " + new BusTypeHdl().Obt_BussType(str_Loc_ArgsCont)[0, 1]);
            // The control starts hidden; the Prn_ handlers decide whether it is shown.
            Image img_Loc_ImgeCtrl = new Image { Visible = false };
            // Any non-empty value other than PamtSces or PamtFail, including an unknown one, falls
            // to the system error image.
            if (str_Loc_PamtRest == "PamtSces")
            {
                new SucInfoHdl().Lod_ScesImge(img_Loc_ImgeCtrl, "Images/PamtSces.png");
                new SucInfoHdl().Prn_ScesInfoOrNot(img_Loc_ImgeCtrl);
            }
            else if (str_Loc_PamtRest == "PamtFail")
            {
                new FalInfoHdl().Lod_FailImge(img_Loc_ImgeCtrl, "Images/PamtFail.png");
                new FalInfoHdl().Prn_FailInfoOrNot(img_Loc_ImgeCtrl);
            }
            else
            {
                //系统错误图片由页面预置
                img_Loc_ImgeCtrl.ImageUrl = "Images/SysEror.png";
                new SysErorHdl().Prn_StemErorOrNot(img_Loc_ImgeCtrl);
            }
            StringWriter sTW_ImgeHtml = new StringWriter();
            // Rendering into a StringWriter turns the control into HTML text for the console. A
            // control still hidden renders nothing.
            img_Loc_ImgeCtrl.RenderControl(new HtmlTextWriter(sTW_ImgeHtml));
            Console.WriteLine(sTW_ImgeHtml);
            Console.WriteLine(new ScriptGeneratorHandler().Cls_WebPages());
        }
    }
}
