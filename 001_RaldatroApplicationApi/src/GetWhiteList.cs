/*
 * Lists the white-list entries for a baby's device. The baby is found by BabyId and checked
 * against the session user. The entries are then queried by the baby's Macid, and an empty array
 * is returned when no usable Macid exists.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using Raldatro.GpsModel.States;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 获取白名单列表
    /// </summary>
    [Raldatro.Application.Api.VerifyAttribute.VerifyAuth(true)]
    public class GetWhiteList : ResponseOutput
    {
        /// <summary>
        /// method name
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetWhiteList;
            }
        }

        /// <summary>
        /// Handle Request
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            // Guid.Parse throws on a missing or malformed BabyId before any lookup runs.
            var babyId = Guid.Parse(GetParameters("BabyId"));
            var baby = new BabyInfo();
            if (baby.IsOthersBaby(babyId, LogingSession.id))
                return Response.Fail(lang("loginCk"), 50019);
            var macid = baby.Get(babyId).Macid;
            // A baby without a Macid, or a Macid with no user, gets an empty array instead of an
            // error. This keeps the response shape the same as on the normal path.
            if (string.IsNullOrEmpty(macid) || baby.GetUserByMacid(macid) == null)
            { return Response.Success("", new List<WhiteList>().ToArray()); }
            WhiteListBll bll = new WhiteListBll();
            List<WhiteList> list = bll.QueryListByMacid(macid);
            return Response.Success("", list.ToArray());
        }
    }
}
