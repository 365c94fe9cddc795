/// <summary>
/// 返回前端WEB响应状态的处理页面
/// </summary>
using System.Web.UI.WebControls;
namespace WeChatPamt_BLL
{
    /// <summary>
    /// Only ever makes the error image visible; an image that is already visible is left as it is.
    /// </summary>
    public class SysErorHdl
    {
        /// <summary>
        /// 判断系统错误标识是否需要显示
        /// </summary>
        /// <param name="img_Par_ImgeCtrl">图片显示控件</param>
        public void Prn_StemErorOrNot(Image img_Par_ImgeCtrl)
        {
            //判断页面上图片是否显示
            if (img_Par_ImgeCtrl.Visible)
                return;
            //设置图片控件
            img_Par_ImgeCtrl.Visible = true;
        }
    }
}
