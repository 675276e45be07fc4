/*
 * Returns the quiet-time entries of a baby's device. BabyId is resolved to a Macid, and
 * QuietPeriodBll.QueryByMacid lists the entries, which are returned as an array.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using Raldatro.GpsModel.States;
using System;
using System.Linq;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 获取指定宝贝静音区域
    /// </summary>
    [Raldatro.Application.Api.VerifyAttribute.VerifyAuth(true)]
    public class GetQuietTimeList : ResponseOutput
    {
        /// <summary>
        /// method name
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetQuietTimeList;
            }
        }

        /// <summary>
        /// Handle Request
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            // Guid.Parse throws FormatException on a malformed BabyId.
            var babyId = Guid.Parse(GetParameters("BabyId"));
            var baby = new BabyInfo();
            var Macid = baby.Get(babyId).Macid;
            // Here the check returns null instead of a Response object, unlike the other handlers,
            // which answer success with an empty payload.
            if (string.IsNullOrEmpty(Macid) || baby.GetUserByMacid(Macid) == null) { return null; }
            var bll = new QuietPeriodBll();
            var list = bll.QueryByMacid(Macid);
            return Response.Success("", list.ToArray());
        }
    }
}
