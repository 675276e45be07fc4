/*
 * Splits deletePoiStr on commas and hands the pieces to ClosesFencesSortBll.ClosesFencesSort. It
 * answers with status "true" or "false" as a plain anonymous object rather than a Response.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.UserInfo;
using System;
using System.Collections.Concurrent;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 围栏排序
    /// </summary>
    [VerifyAuthAttribute(true)]
    [VerifyExperienceAttribute(true)]
    public class closesFencesSort : ResponseOutput
    {
        /// <summary>
        /// 枚举
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.closesFencesSort; }
        }
        /// <summary>
        /// 方法
        /// </summary>
        protected override object HandleRequest()
        {
            ClosesFencesSortBll bll = new ClosesFencesSortBll();
            // Split keeps empty entries, so "a,,b" gives three elements, one of them empty.
            string[] data = GetParameters("deletePoiStr").Split(',');
            if (bll.ClosesFencesSort(data))
            {
                return new { status = "true" };
            }
            return new { status = "false" };
        }
    }
}
