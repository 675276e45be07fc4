/*
 * Saves a resident location. The request is bound into AddResidentDto and the userid parameter is
 * parsed separately. Both go, with the session language, to ResidentServerBll.AddResident, and a
 * false result becomes a 500 failure.
 */
using Raldatro.GpsModel;
using Raldatro.Framework.Log;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Application.Api.VerifyAttribute;
using System;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 增加常驻地
    /// </summary>
    [VerifyAuth(true)]
    [VerifyModularOperation(OperationAuthorityType.Resident)]
    public class AddResident : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.AddResident; }
        }

        protected override object HandleRequest()
        {
            AddResidentDto dto = this.GetParameters<AddResidentDto>();
            Guid userid = new Guid(GetParameters("userid"));
            // The bound DTO is logged as JSON at debug level before saving, so the log shows
            // exactly what the BLL receives.
            Logger.DebugFormat("保存常驻点:{0}", dto.ToJson());
            if (!new ResidentServerBll().AddResident(dto, userid, LogingSession.language))
            {

                return Response.Fail("", 500);
            }
            else
            {

                return Response.Success("");
            }
        }
    }
}
