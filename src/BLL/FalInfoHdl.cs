/// <summary>
/// 返回前端WEB响应状态的处理页面
/// </summary>
using WeChatPamt_DAL;
using System.Web.UI.WebControls;
namespace WeChatPamt_BLL
{
    /// <summary>
    /// Prn_FailInfoOrNot only ever makes the image visible and never hides it; the early return
    /// just skips an assignment that changes nothing.
    /// </summary>
    public class FalInfoHdl
    {
        /// <summary>
        /// 加载失败提示图片
        /// </summary>
        /// <param name="img_Par_ImgeCtrl">预留的图片显示控件</param>
        /// <param name="str_Par_ImgeName">图片名称</param>
        public void Lod_FailImge(Image img_Par_ImgeCtrl, string str_Par_ImgeName)
        {
            //图片显示
            img_Par_ImgeCtrl.ImageUrl = str_Par_ImgeName;
        }
        /// <summary>
        /// 判断失败标识是否需要显示
        /// </summary>
        /// <param name="img_Par_ImgeCtrl">图片显示控件</param>
        public void Prn_FailInfoOrNot(Image img_Par_ImgeCtrl)
        {
            //判断页面上图片是否显示
            if(img_Par_ImgeCtrl.Visible)
                return;
            //设置图片控件
            img_Par_ImgeCtrl.Visible = true;
        }
    }
}
