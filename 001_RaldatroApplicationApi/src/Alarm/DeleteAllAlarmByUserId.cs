/*
 * Deletes every alarm belonging to one user through DeleteAllAlarmByUserIdBll and reports the
 * outcome as success or a 500 failure.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.Framework.ToolKit;
using Raldatro.Framework.Log;
using Raldatro.LocationService.Dtos;
using RaldatroKit.Lib.RenrinexException;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.AlarmDtos;
using Raldatro.GpsBasicsBll.Alarm;

namespace Raldatro.Application.Api.Alarm
{
    /// <summary>
    /// 清除终端报警接口
    /// -------------------------------------------------------------
    /// --   描述：清除终端报警接口
    /// --   日  期：2016-05-06
    /// -------------------------------------------------------------
    /// </summary>
    [VerifyAuth(true)]
    [VerifyExperience(true)]
    public class DeleteAllAlarmByUserId : ResponseOutput
    {
        /// <summary>
        /// 接口对应方法
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.DeleteAllAlarmByUserId; }
        }

        /// <summary>
        /// 处理业务
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            // A missing userId becomes Guid.Empty and is still passed on; a present but malformed
            // value makes new Guid throw.
            var userId = string.IsNullOrEmpty(GetParameters("userId")) ? Guid.Empty : new Guid(GetParameters("userId"));
            var bll = new DeleteAllAlarmByUserIdBll();

            var success = bll.DeleteAllAlarmByUserId(userId);

            // The BLL's boolean is the only result: false yields Fail with code 500 and an empty
            // message.
            if (success)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
