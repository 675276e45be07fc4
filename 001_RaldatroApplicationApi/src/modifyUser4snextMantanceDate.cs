/*
 * Sets only a device's next maintenance date. Mileage is handled separately by
 * modifyGpsUser4SMantanceInfo. The date is parsed with Extend.GetDateTime and passed to
 * User4sConfigBll.UpdateMaintainInfo.
 */
using System;
using System.Web;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.LocationService.Infrastructure;
namespace Raldatro.Application.Api
{
    /// <summary>
    /// 修改下次保养时间
    /// </summary>
    [VerifyAuth(true)]
    public class modifyUser4snextMantanceDate : ResponseOutput
    {

        #region 属性
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.modifyUser4snextMantanceDate;
            }
        }
        #endregion
        protected override object HandleRequest()
        {
 
            string macid = GetParameters("macid");
            DateTime dt = LocationService.Infrastructure.Extend.GetDateTime(GetParameters("nextMantanceDate"));
            User4sConfigBll obj = new User4sConfigBll();

            // A false result is returned as a 500 failure. True returns a success message.
            bool warehousingFlag = obj.UpdateMaintainInfo(macid, dt);
            if (!warehousingFlag) { return Response.Fail("修改下次保养时间失败", 500); }

            return Response.Success("修改下次保养时间成功");
        }
    }
}
