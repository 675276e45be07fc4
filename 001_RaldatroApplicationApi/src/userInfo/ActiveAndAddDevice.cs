/*
 * Reads login_id, FullName and Macid from the request and packs them into a MoveDeviceDtoSimple,
 * with login_id used as sortid. It hands that model to RegisteredAccount.MoveDeviceSimple. A
 * result whose integer value is 200 becomes a success with an empty message. Any other result is
 * returned as a failure carrying its string form and its integer code.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Registers;
using Raldatro.LocationService.Dtos.RegistereDtos;
using Raldatro.LocationService.Dtos.UserInfo;
using System;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 激活并添加设备
    /// </summary>
    [VerifyAuthAttribute(true)]
    [VerifyExperienceAttribute(true)]
    [VerifyCompanyOperationAttribute("login_id")]
    public class ActiveAndAddDevice : ResponseOutput
    {
        /// <summary>
        /// 枚举
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.ActiveAndAddDevice; }
        }
        /// <summary>
        /// 方法
        /// </summary>
        protected override object HandleRequest()
        {


            // Guid.Parse throws on a missing or malformed login_id, so the request fails before
            // any account call is made.
            Guid login_id = Guid.Parse(GetParameters("login_id"));
            string FullName = GetParameters("FullName");
            string Macid = GetParameters("Macid");
            MoveDeviceDtoSimple model = new MoveDeviceDtoSimple()
            {
                macid = Macid,
                fullName = FullName,
                sortid = login_id
            };
            RegisteredAccount account = new RegisteredAccount();
            var result = account.MoveDeviceSimple(model);
            if ((int)result == 200)
            {
                return Response.Success("");
            }
            return Response.Fail(result.ToString(), (int)result);
        }
    }
}
