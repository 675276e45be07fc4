/*
 * Creates an authorization from the bound EmpowerAddDto through EmpowerServerBll.Save. OK gives
 * success, and any other ApiErrDto value is returned as a numeric failure code.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.LocationService.Dtos.ErrEnumDto;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 增加授权
    /// </summary>
            [VerifyAuth(true)]
    public class EmpowerAdd : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.EmpowerAdd; }
        }

        protected override object HandleRequest()
        {
            EmpowerAddDto dto = this.GetParameters<EmpowerAddDto>();
            // The session id replaces any CustId in the request, so the grant is always saved
            // under the logged-in account.
            dto.CustId = LogingSession.id;
            EmpowerServerBll bll = new EmpowerServerBll();
            ApiErrDto result = bll.Save(dto);
            if (result == ApiErrDto.OK)
            {
                return Response.Success("");
            }
            else
            {
                return Response.Fail("",(int)result);
            }
        }
    }
}
