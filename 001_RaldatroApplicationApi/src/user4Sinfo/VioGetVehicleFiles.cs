/*
 * Returns one page of a customer's vehicle files, filtered by a search type and text. It reads
 * query parameters with defaults and calls VioQueryServerBll.GetVehicleFiles.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsModel;
using System;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 添加车辆以及查看车辆
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class VioGetVehicleFiles : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.VioGetVehicleFiles; }
        }
        /// <summary>
        /// 添加车辆以及查看车辆
        /// </summary>
        protected override object HandleRequest()
        {
            // An empty type becomes 0, while a non-numeric value makes int.Parse throw.
            int type = string.IsNullOrEmpty(GetParameters("type")) ? 0 : int.Parse(GetParameters("type"));//5-VIN码；6-车架号
            string info = GetParameters("info");
            // custid must be a valid Guid; Guid.Parse throws otherwise.
            Guid custid = Guid.Parse(GetParameters("custid"));
            // Defaults are 20 rows per page and page 1. CurrentPage is passed before PPage in the
            // call below.
            int PPage = string.IsNullOrEmpty(GetParameters("ppage")) ? 20 : int.Parse(GetParameters("ppage"));
            int CurrentPage = string.IsNullOrEmpty(GetParameters("currentPage")) ? 1 : int.Parse(GetParameters("currentPage"));
            return Response.Success(new VioQueryServerBll().GetVehicleFiles(custid, CurrentPage, PPage, type, info));
        }
    }
}
