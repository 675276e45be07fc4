/*
 * Returns one page of a customer's supplementary insurance entries, filtered by state, search type
 * and search text. It parses the query parameters with defaults for the optional ones and calls
 * VehiclePolicyBll.PolicyTTList.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsModel;
using System;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 补充保险信息-查看图筒信息
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class VehiclePolicyTTList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.VehiclePolicyTTList; }
        }
        /// <summary>
        /// 补充保险信息-查看图筒信息
        /// </summary>
        protected override object HandleRequest()
        {
            int type = string.IsNullOrEmpty(GetParameters("type")) ? 0 : int.Parse(GetParameters("type"));//5-VIN码；6-车架号
            // state has no default: int.Parse throws when it is missing or not a number.
            int state = int.Parse(GetParameters("state"));//1待提交审核 2.接单中 3.已入图
            string info = GetParameters("info");
            // custid is required; Guid.Parse throws on a missing or malformed value.
            Guid custid = Guid.Parse(GetParameters("custid"));
            // Optional paging defaults to 20 rows and page 1, and type defaults to 0.
            int PPage = string.IsNullOrEmpty(GetParameters("ppage")) ? 20 : int.Parse(GetParameters("ppage"));
            int CurrentPage = string.IsNullOrEmpty(GetParameters("currentPage")) ? 1 : int.Parse(GetParameters("currentPage"));
            // CurrentPage is passed before PPage, and state comes last, after type and info.
            return Response.Success(new VehiclePolicyBll().PolicyTTList(custid,CurrentPage,PPage,type, info, state));
        }
    }
}
