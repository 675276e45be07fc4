/*
 * Answers a legacy monthly trip statistics request with a fixed successful reply holding an empty
 * list, after reading the paging parameters.
 */
using Raldatro.Application.Api.Old;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll;

using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Infrastructure;

using Raldatro.GpsBasicsBll.AppBlue;

using Raldatro.Framework.ToolKit;

using System;

using RaldatroKit.Lib.RenrinexException;
using Raldatro.XMLSystem;
using RaldatroKit.Lib.Json;
using System.Web;


namespace Raldatro.Application.Api.AppBlue
{
    /// <summary>
    /// 每月的行驶轨迹统计
    /// </summary>
    [VerifyAuth(false)]
    public class strokeStatic : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.strokeStatic; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            string pwd = GetParameters("pwd");
            // Convert.ToInt32 throws on non-numeric ppage or currentPage, so such a request fails
            // before the fixed reply is returned.
            int ppage = Convert.ToInt32(GetParameters("ppage"));//几月几号的数据条数
            int currentPage = Convert.ToInt32(GetParameters("currentPage"));
            //暂时客户没有这个需求


            return JsonHelper.simpleJsonOut(true, lang("successQuery"), 0, "[]");
        }//method
    }//class
}//namespace
