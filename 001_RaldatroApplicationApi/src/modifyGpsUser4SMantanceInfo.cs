/*
 * Sets a device's next maintenance date and next maintenance mileage in one call to
 * User4sConfigBll.UpdateMaintainAndMilInfo. A false result becomes a 500 failure response.
 */
using System;
using System.Web;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsBasicsBll.User4Sinfo;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 修改下次保养日期和下次保养里程
    /// </summary>
    [VerifyAuth(true)]
    public class modifyGpsUser4SMantanceInfo : ResponseOutput
    {

        #region 属性
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.modifyGpsUser4SMantanceInfo;
            }
        }
        #endregion
        protected override object HandleRequest()
        {

            string macid = GetParameters("macid");
            // The date text is converted by Extend.GetDateTime before the mileage is read.
            DateTime nextMantanceDate = LocationService.Infrastructure.Extend.GetDateTime(GetParameters("nextMantanceDate"));
            // Int32.Parse throws on a missing or non-numeric mileage, so nothing is updated in
            // that case.
            int nextMantanceMil = Int32.Parse(GetParameters("nextMantanceMil"));
            User4sConfigBll obj = new User4sConfigBll();

            bool warehousingFlag = obj.UpdateMaintainAndMilInfo(macid, nextMantanceDate, nextMantanceMil);
            if (!warehousingFlag) { return Response.Fail("修改保养信息失败", 500); }

            return Response.Success("修改保养信息成功");
        }
    }
}
