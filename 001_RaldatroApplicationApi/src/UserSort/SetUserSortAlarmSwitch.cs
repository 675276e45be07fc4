/*
 * Sets the alarm switch value for a sort record: sortid and alarmSwitch are parsed from the
 * request and handed to SetUserSortAlarmSwitchBll, whose boolean becomes success or a 500 failure.
 */
using Raldatro.GpsBasicsBll.UserSort;
using System;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 设置alarmswitch
    /// </summary>
    [VerifyAuth(true)]
    [VerifyCompanyOperation("sortid")]
    public class SetUserSortAlarmSwitch : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SetUserSortAlarmSwitch; }
        }

        protected override object HandleRequest()
        {
           SetUserSortAlarmSwitchBll bll = new SetUserSortAlarmSwitchBll();
           // VerifyCompanyOperation names this same "sortid" parameter; a non-Guid sortid or a
           // non-integer alarmSwitch throws here.
           Guid sortid = new Guid(GetParameters("sortid"));
           int alarmSwitch = int.Parse(GetParameters("alarmSwitch"));

            var isTrue = bll.SetUserSort(sortid, alarmSwitch);
            if (isTrue)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
