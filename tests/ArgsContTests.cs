/*
 * Checks that each handler turns its input into a one-row array of key name and value. Agent names
 * come from a page namespace or ArgsCont JSON, business types from a page title or JSON, and trade
 * types and payment results from JSON. Input that is not JSON yields the key with an empty value
 * rather than an exception. The tests compare whole two-dimensional arrays, so the key name in
 * column 0 is checked as well as the value.
 */
using WeChatPamt_BLL;
using Xunit;
namespace WeChatPamt_Tests
{
    /// <summary>
    /// 从命名空间、页面标题和ArgsCont取得代理、业务类型、交易类型与支付结果
    /// </summary>
    public class ArgsContTests
    {
        [Fact]
        public void AgntName_FromNameSpacAndArgsCont()
        {
            AgtNameHdl aNH = new AgtNameHdl();
            // The agent is the segment after the last dot of the namespace.
            Assert.Equal(new string[,] { { "AgntName", "Unicom" } }, aNH.Get_AgntName("WeChatPamt_Pages.Unicom"));
            Assert.Equal("Unicom", aNH.Obt_AgntName(@"{""AgntName"":""Unicom""}")[0, 1]);
            // Malformed input still keeps the key name in column 0.
            Assert.Equal(new string[,] { { "AgntName", "" } }, aNH.Obt_AgntName("not json"));
        }

        [Fact]
        public void BussType_FromTitlAndArgsCont()
        {
            BusTypeHdl bTH = new BusTypeHdl();
            Assert.Equal(new string[,] { { "BussType", "FlowRchg" } }, bTH.Get_BussType("联通流量充值"));
            // A title that is not recognised gives an empty business type rather than failing.
            Assert.Equal("", bTH.Get_BussType("话费充值")[0, 1]);
            Assert.Equal("FlowRchg", bTH.Obt_BussType(@"{""BussType"":""FlowRchg""}")[0, 1]);
            Assert.Equal(new string[,] { { "BussType", "" } }, bTH.Obt_BussType("not json"));
        }

        [Fact]
        public void TadeType_FromArgsCont()
        {
            Assert.Equal(new string[,] { { "TadeType", "JSAPI" } }, new TadTypeHdl().Obt_TadeType(@"{""TadeType"":""JSAPI""}"));
        }

        [Fact]
        public void PamtRest_FromArgsCont()
        {
            PayRestHdl pRH = new PayRestHdl();
            // Extra keys in the JSON, here AgntName, are ignored when only PamtRest is asked for.
            Assert.Equal(new string[,] { { "PamtRest", "PamtSces" } }, pRH.Obt_PamtRest(@"{""PamtRest"":""PamtSces"",""AgntName"":""Unicom""}"));
            Assert.Equal(new string[,] { { "PamtRest", "" } }, pRH.Obt_PamtRest("not json"));
        }
    }
}
