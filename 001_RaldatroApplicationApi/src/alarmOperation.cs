/*
 * Answers an authenticated alarm query from request parameters: a time window, an enterprise, an
 * optional user, search text and a list of alarm types. It first checks that the given user may
 * use equipment, then asks AlarmSpecificationsBll for the matching device identifiers and passes
 * them with the window, time zone and type set to fetch the alarm records. The list is returned
 * inside a success response.
 */
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsBasicsBll.Alarm;
using Raldatro.LocationService.Dtos.AlarmDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 报警信息操作
    /// </summary>
    [VerifyAttribute.VerifyAuth]
    public class alarmOperation : ResponseOutput
    {
        /// <summary>
        /// 方法类型
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.alarmOperation; }
        }

        /// <summary>
        /// 接口主方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            // When beginTime or endTime is blank, the window falls back to now through now plus
            // one day, both converted by Extend.GetTime before GetDateTime parses them back at the
            // query.
            string beginTime = string.IsNullOrEmpty(GetParameters("beginTime")) ? Extend.GetTime(DateTime.Now).ToString() : GetParameters("beginTime");
            string endTime = string.IsNullOrEmpty(GetParameters("endTime")) ? Extend.GetTime(DateTime.Now.AddDays(1)).ToString() : GetParameters("endTime");
            // The Guid constructor throws when enterprise_id is absent or not a valid GUID, so
            // this parameter is effectively required.
            Guid enterprise_id = new Guid(GetParameters("enterprise_id"));
            Guid userid = string.IsNullOrEmpty(GetParameters("userid")) ? Guid.Empty : new Guid(GetParameters("userid"));
            // The permission check runs only for an explicit userid; a NoPower result ends the
            // request with error code 50019 before any alarm lookup.
            if (userid != Guid.Empty && new Raldatro.GpsBasicsBll.Authe.BusinessVerification().IsUseEquipment(LogingSession, userid) == Raldatro.GpsBasicsBll.Authe.VerificationEnum.NoPower)
                return Response.Fail(lang("loginCk"), 50019);

            //查询文本
            string searchinput = GetParameters("searchinput");
            //报警类型
            string[] alarmTypes = GetParameters("alarmType").Split(',');
            HashSet<int> alarmtypearr = new HashSet<int>();


            // Entries that are not integers are skipped and repeats are dropped, so "1,2,x,2"
            // yields {1,2}; an empty alarmType gives an empty set.
            foreach (string alarmType in alarmTypes)
            {
                int iarmType;
                if (!int.TryParse(alarmType, out iarmType))
                {
                    continue;
                }
                if (alarmtypearr.Contains(iarmType))
                {
                    continue;
                }
                alarmtypearr.Add(iarmType);
            }
            // A LoginType parameter overrides the session value only for device resolution; the
            // alarm list call below still passes the session's LoginType.
            string LoginType = string.IsNullOrEmpty(GetParameters("LoginType"))
                                 ? LogingSession.LoginType.ToString()
                                 : GetParameters("LoginType");
            AlarmSpecificationsBll alarmspecbll = new AlarmSpecificationsBll();
            var macs=alarmspecbll.GetMacs(enterprise_id, userid, LoginType, searchinput);
            var alarmspeclist= alarmspecbll.GetAlarmSpecificationsList(macs, beginTime.GetDateTime(), endTime.GetDateTime(), LogingSession.timeZone, alarmtypearr, enterprise_id, userid, LogingSession.LoginType);

            return Response.Success(alarmspeclist);
        }
    }
}
