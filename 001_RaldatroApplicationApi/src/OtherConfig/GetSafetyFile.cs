/*
 * Returns the form information of one safety file record, looked up by SafetyFileBll.GetFormInfo
 * with the Guid from the id parameter, under VerifyAuth(false). A malformed id throws at
 * Guid.Parse.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll;
using System;
using System.Web;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.OtherConfig
{
    [VerifyAuth(false)]
    /// <summary>
    /// 根据真伪表获取表格信息，用户网站平台
    /// </summary>
    public class GetSafetyFile : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetSafetyFile; }
        }
        protected override object HandleRequest()
        {
            Guid id = Guid.Parse(GetParameters("id"));
            var obj = new SafetyFileBll().GetFormInfo(id);
            return Response.Success("", obj);
        }
    }
}
