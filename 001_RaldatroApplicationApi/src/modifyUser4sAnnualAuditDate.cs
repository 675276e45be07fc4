/*
 * Sets a device's annual inspection expiry date. It parses the date with Extend.GetDateTime and
 * passes it to User4sConfigBll.UpdateLimitedInfo.
 */
using System;
using System.Web;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsModel.User4s;
using Raldatro.GpsBasicsBll.User4Sinfo;
namespace Raldatro.Application.Api
{
    /// <summary>
    /// 修改年审到期时间
    /// </summary>
    [VerifyAuth(true)]
    public class modifyUser4sAnnualAuditDate : ResponseOutput
    {

        #region 属性
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.modifyUser4sAnnualAuditDate;
            }
        }
        #endregion
        protected override object HandleRequest()
        {
            User4sConfigBll obj = new User4sConfigBll();

            string macid = GetParameters("macid");
            string AnnualAuditDateStr = GetParameters("AnnualAuditDate");
            DateTime dt = LocationService.Infrastructure.Extend.GetDateTime(AnnualAuditDateStr);
            // A false result from the update is reported as a 500 failure. Otherwise a success
            // message is returned.
            bool warehousingFlag = obj.UpdateLimitedInfo(macid, dt);
            if (!warehousingFlag) { return Response.Fail("修改年审到期时间失败", 500); }

            return Response.Success("修改年审到期时间成功");
        }
    }
}
