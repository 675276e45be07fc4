/*
 * Returns one validation record: the required id is parsed with Guid.Parse, which throws on empty
 * or malformed text, and the record from ValidationVehicleInfoBll is wrapped in a success
 * response.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserInfo;

namespace Raldatro.Application.Api.Report
{
    ///<summary>得到单条泥头车验证数据</summary>
    [VerifyAuth(true)]
    public class CementTransSingle : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.CementTransSingle; }
        }

        protected override object HandleRequest()
        {
            Guid id = Guid.Parse(GetParameters("id"));
            return Response.Success("",new ValidationVehicleInfoBll().CementTransSingle(id));
        }
    }
}
