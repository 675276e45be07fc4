/*
 * Looks up terminal information for the given macids under a school_id and the session id through
 * SearchMACSBll.SearchMACSInfoMax, and returns the objects as an array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 查询终端信息
    /// </summary>
    [VerifyAuth(true)]
    public class searchMACSMax : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.searchMACSMax; }
        }
        protected override object HandleRequest()
        {
            // school_id must be a well-formed GUID, or the constructor throws; macids is passed on
            // as one unsplit string.
            Guid school_id = new Guid(GetParameters("school_id"));
            string macids = GetParameters("macids");

            SearchMACSBll SMCbll = new SearchMACSBll();
            List<object> dic = SMCbll.SearchMACSInfoMax(school_id, macids, LogingSession.id);

            // success is always the string "true" here; an empty list still reports success, with
            // an empty data array.
            return new
            {
                success = "true",
                data = dic.ToArray()
            };
        }
    }
}
