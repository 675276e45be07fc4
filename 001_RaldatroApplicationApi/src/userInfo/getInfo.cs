/*
 * Looks up device information by macid and flattens it into a response object in which every text
 * field is a string. Null or empty strings become "", date strings and nullable dates become short
 * date text, and a null lookup gives a 500 failure.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using System;
using System.Web;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 标准版查询设备信息
    /// </summary>
    [VerifyAttribute.VerifyAuth]
    public class getInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getInfo; }
        }

        protected override object HandleRequest()
        {
            GetInfoBll getInfo = new GetInfoBll();
            var macid = GetParameters("macid");

            var info = getInfo.GetInfo(macid);

            if (info != null)
            {

                // The object is returned directly with success set to the string "true", not
                // wrapped by Response.Success.
                return new
                {
                    success = "true",
                    platenumber = string.IsNullOrEmpty(info.platenumber) ? "" : info.platenumber,//车牌
                    annualAuditDate = !string.IsNullOrEmpty(info.annualAuditDate) ? DateTime.Parse(info.annualAuditDate).ToShortDateString() : "",//年审时间
                    insuranceDate = !string.IsNullOrEmpty(info.insuranceDate) ? DateTime.Parse(info.insuranceDate).ToShortDateString() : "",//保险时间
                    fullName = string.IsNullOrEmpty(info.fullName) ? "" : info.fullName,//设备名称
                    username = string.IsNullOrEmpty(info.username) ? "" : info.username,
                    engineNumber = string.IsNullOrEmpty(info.engineNumber) ? "" : info.engineNumber,
                    frameno = string.IsNullOrEmpty(info.frameno) ? "" : info.frameno,
                    aTime = info.aTime.HasValue ? info.aTime.Value.ToShortDateString() : "",
                    iTime = info.iTime.HasValue ? info.iTime.Value.ToShortDateString() : "",
                    bname = string.IsNullOrEmpty(info.bname) ? "" : info.bname,
                    brandmodel = string.IsNullOrEmpty(info.brandmodel) ? "" : info.brandmodel,
                    bid = info.bid,
                    modelid = info.modelid,
                    warnPhone = string.IsNullOrEmpty(info.warnPhone) ? "" : info.warnPhone,
                    year = "",
                    power = "",
                    sim = info.sim,
                    macid = info.macid
                };
            }
            else
                return Response.Fail("", 500);
        }
    }
}
