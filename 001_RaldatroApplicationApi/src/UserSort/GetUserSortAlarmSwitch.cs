/*
 * Returns the alarm and feature settings of the user sort named by the sortid parameter. A
 * non-null result is wrapped in a success response. A null result gives failure code 500.
 * VerifyAuth(true) is applied to the class.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// //获取用户报警及功能的设置
    /// </summary>
    [VerifyAuth(true)]
    public class GetUserSortAlarmSwitch : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetUserSortAlarmSwitch; }
        }

        protected override object HandleRequest()
        {
            GetUserSortAlarmSwitchBll GetUserSortAlarmSwitchdto = new GetUserSortAlarmSwitchBll();
            // The Guid constructor throws on a missing or malformed sortid before any lookup, and
            // nothing here catches it.
            Guid Id =new Guid(GetParameters("sortid"));

            var result = GetUserSortAlarmSwitchdto.GetUserSortAlarmSwitch(Id);
            if(result!=null)
                return Response.Success(result);
            else
                return Response.Fail("", 500);
        }
    }
}
