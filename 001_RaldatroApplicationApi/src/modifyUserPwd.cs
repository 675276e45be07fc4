/*
 * Changes a password after ModifyEnterprisePwdBll checks the old one. The target user comes from
 * the user_id parameter, is replaced by the session id for app user logins, and falls back to a
 * lookup by macid. The endpoint also carries VerifyExperience(true).
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using System;

namespace Raldatro.Application.Api
{
    [VerifyAttribute.VerifyAuth(true)]
    [VerifyAttribute.VerifyExperience(true)]
    public class modifyUserPwd : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.modifyUserPwd; }
        }
        protected override object HandleRequest()
        {
            Guid userid = Guid.Empty;
            string macid = "";
            // A missing or malformed user_id leaves userid as Guid.Empty.
            Guid.TryParse(GetParameters("user_id"), out userid);
            // For an APP session whose login type is USER, the session id replaces any user_id
            // given.
            if (LogingSession.apply.ToUpper() == "APP" && LogingSession.LoginType.ToString().ToUpper() == "USER")
                userid = LogingSession.id;
            // When no user id has been resolved, the user is looked up by the device's macid
            // instead.
            if (userid == Guid.Empty)
            {

                macid = GetParameters("macid");
                GpsUserBll gpsUserBll = new GpsUserBll();
                GpsUser gpsUser = gpsUserBll.LoadByMacid(macid);
                userid = gpsUser.Id;
            }

            string Pwd = GetParameters("pwd");
            string OldPwd = GetParameters("oldPwd");
            
            ModifyEnterprisePwdBll bll = new ModifyEnterprisePwdBll();
            var macInfo = bll.ModfyUserWord(Pwd, OldPwd, userid);
            // Only 已操作 is success. 用户已锁定 is returned with that enum's numeric value as the code,
            // and every other result gets 500.
            if (macInfo != LocationService.Dtos.ErrEnumDto.ErrMessgeDto.已操作)
            {
                if (macInfo == LocationService.Dtos.ErrEnumDto.ErrMessgeDto.用户已锁定)
                    return Response.Fail("", (int)macInfo);
                else
                    return Response.Fail("", 500);
            }

            return Response.Success("修改成功");
        }
    }
}
