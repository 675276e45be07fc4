/*
 * Returns the whole app password level list from AppLevelBll.GetList, using the one-argument
 * Success overload instead of the message-plus-data form used elsewhere.
 */
using Raldatro.GpsBasicsBll.OtherConfig;
using System.Web;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.OtherConfig
{
    [VerifyAuth(true)]
    /// <summary>
    /// 获取App密码等级列表
    /// </summary>
    public class AppLevelList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.AppLevelList; }
        }
        protected override object HandleRequest()
        {
            return Raldatro.Application.Api.Response.Success(new AppLevelBll().GetList());
        }
    }
}
