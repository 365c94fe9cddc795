/*
 * Exercises the payment flow end to end through its strings. The order number format and time are
 * checked, then the authorization address and its nested redirect carrying ArgsCont back to the
 * payment page. The payment script must send success and failure to the result page with the
 * payment result added, and the result images must be shown after loading. Expected addresses and
 * AppID come from the test host's appSettings, read through WeChatAttributeHandler.
 */
using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI.WebControls;
using WeChatPamt_BLL;
using Xunit;
namespace WeChatPamt_Tests
{
    /// <summary>
    /// 支付页面与支付结果页面的订单号、授权地址、脚本和提示图片
    /// </summary>
    public class PamtPageTests
    {
        /// <summary>
        /// Shared one-row fixtures in the shape the handlers return, reused as both inputs and
        /// expected values.
        /// </summary>
        static readonly string[,] str_AgntName = { { "AgntName", "Unicom" } };
        static readonly string[,] str_BussType = { { "BussType", "FlowRchg" } };

        [Fact]
        public void MchOdeNo_AgntBussTimeRand()
        {
            string str_MchOdeNo = new MerchantOrderNoHandler().Gen_MchOdeNo("Unicom", "FlowRchg");
            // The format is agent_business_12-digit time_4 more digits, for example
            // Unicom_FlowRchg_240101120000_0042.
            Match mat = Regex.Match(str_MchOdeNo, @"^Unicom_FlowRchg_(\d{12})_\d{4}$");
            Assert.True(mat.Success, str_MchOdeNo);
            DateTime dte = DateTime.ParseExact(mat.Groups[1].Value, "yyMMddHHmmss", null);
            // The range 0 to 1 minute means the stamp is neither in the future nor stale. It also
            // means the stamp uses local time, since it is compared with DateTime.Now.
            Assert.InRange((DateTime.Now - dte).TotalMinutes, 0, 1);
        }

        [Fact]
        public void PhneFlow_AuthAddrCarriesArgsContToPamtPg()
        {
            string str_AuthAddr = new ButtonControlHandler().Rcg_PhneFlow(str_AgntName, str_BussType, new TadTypeHdl().Obt_TadeType(@"{""TadeType"":""JSAPI""}"));
            Assert.StartsWith("https://open.weixin.qq.com/connect/oauth2/authorize?", str_AuthAddr);
            Assert.EndsWith("#wechat_redirect", str_AuthAddr);
            NameValueCollection nvc = HttpUtility.ParseQueryString(new Uri(str_AuthAddr).Query);
            Assert.Equal("wx0123456789abcdef", nvc["appid"]);
            Assert.Equal("code", nvc["response_type"]);
            Assert.Equal("snsapi_base", nvc["scope"]);
            // ParseQueryString has already decoded one layer, so redirect_uri is a plain absolute
            // address with its own query.
            Uri uri_Rdct = new Uri(nvc["redirect_uri"]);
            // GetLeftPart(UriPartial.Path) drops the query, so only the configured payment page
            // address is compared.
            Assert.Equal("http://localhost/WeChatPamt/Pamt.aspx", uri_Rdct.GetLeftPart(UriPartial.Path));
            string str_ArgsCont = HttpUtility.ParseQueryString(uri_Rdct.Query)["ArgsCont"];
            // After the second decode, the ArgsCont still carries the trade type, agent and
            // business type given to Rcg_PhneFlow.
            Assert.Equal("JSAPI", new TadTypeHdl().Obt_TadeType(str_ArgsCont)[0, 1]);
            Assert.Equal(str_AgntName, new AgtNameHdl().Obt_AgntName(str_ArgsCont));
            Assert.Equal(str_BussType, new BusTypeHdl().Obt_BussType(str_ArgsCont));
        }

        [Fact]
        public void PamtRqst_SendsSucesAndFailToPRRPg()
        {
            ScriptGeneratorHandler sGH = new ScriptGeneratorHandler();
            string str_PamtOder = @"{""appId"":""wx0123456789abcdef"",""package"":""prepay_id=wx1""}";
            string str_Scrp = sGH.Set_PamtRqst(str_AgntName, str_BussType, str_PamtOder);
            // The order JSON must appear verbatim as the second argument to getBrandWCPayRequest.
            Assert.Contains("'getBrandWCPayRequest'," + str_PamtOder + ",", str_Scrp);
            MatchCollection mtc = Regex.Matches(str_Scrp, @"window\.location\.href=""([^""]+)""");
            // Exactly two redirects are expected: the first for success, the second for failure,
            // as indexed below.
            Assert.Equal(2, mtc.Count);
            string[] str_ArgsCont = new string[2];
            for (int i = 0; i < 2; i++)
            {
                Uri uri_Rest = new Uri(mtc[i].Groups[1].Value);
                Assert.Equal("http://localhost/WeChatPamt/PamtRest.aspx", uri_Rest.GetLeftPart(UriPartial.Path));
                str_ArgsCont[i] = HttpUtility.ParseQueryString(uri_Rest.Query)["ArgsCont"];
            }
            // Only the success redirect is checked for agent and business type; the failure one is
            // checked for its result alone.
            Assert.Equal("PamtSces", new PayRestHdl().Obt_PamtRest(str_ArgsCont[0])[0, 1]);
            Assert.Equal(str_AgntName, new AgtNameHdl().Obt_AgntName(str_ArgsCont[0]));
            Assert.Equal(str_BussType, new BusTypeHdl().Obt_BussType(str_ArgsCont[0]));
            Assert.Equal("PamtFail", new PayRestHdl().Obt_PamtRest(str_ArgsCont[1])[0, 1]);
            Assert.Contains("window.close();", sGH.Cls_WebPages());
        }

        [Fact]
        public void RestImge_ShownOnceLoaded()
        {
            // All three images start hidden, as in the result page.
            Image img_Sces = new Image { Visible = false }, img_Fail = new Image { Visible = false }, img_Eror = new Image { Visible = false };
            new SucInfoHdl().Lod_ScesImge(img_Sces, "Sces.png");
            new SucInfoHdl().Prn_ScesInfoOrNot(img_Sces);
            new FalInfoHdl().Lod_FailImge(img_Fail, "Fail.png");
            new FalInfoHdl().Prn_FailInfoOrNot(img_Fail);
            // No URL is loaded here, yet the error image is still expected to become visible.
            new SysErorHdl().Prn_StemErorOrNot(img_Eror);
            // Packing the values into object arrays lets a single element-wise Assert.Equal check
            // all five results.
            Assert.Equal(new object[] { "Sces.png", true, "Fail.png", true, true }, new object[] { img_Sces.ImageUrl, img_Sces.Visible, img_Fail.ImageUrl, img_Fail.Visible, img_Eror.Visible });
        }
    }
}
