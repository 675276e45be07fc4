/*
 * Ends a work record for an authenticated caller. The WorkedId parameter is parsed as a Guid and
 * passed to CarScreenInfo.UpdateHis, and the integer that call returns decides between a success
 * and a failure response.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel.Responses;
using Raldatro.GpsModel;
using Raldatro.Authe;
using RaldatroKit.Lib.StrLib;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsBasicsBll.Report;
using Raldatro.Framework.Infrastructure;
using System.Net.Mail;
using System.Net.Mime;
using Raldatro.LocationService.Dtos;
using System.Data.Linq;
using Raldatro.GpsBasicsBll;
using Raldatro.XMLSystem;
using Raldatro.Framework.ToolKit.GpsRepair;

using Raldatro.Framework.FileStore;
using Raldatro.Framework.ToolKit;
using Raldatro.GpsModel.States;
namespace Raldatro.Application.Api
{
    /// <summary>
    /// 此接口用于结束工作
    /// </summary>
    [VerifyAuth(true)]
    public class EndWork : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.EndWork;
            }
        }

        protected override object HandleRequest()
        {
            string mds = LogingSession.mds;
            Guid login_userid = LogingSession.id;

            // A missing or malformed WorkedId makes Guid.Parse throw before UpdateHis is called,
            // so no update happens.
            Guid workedId = Guid.Parse(GetParameters("WorkedId"));
            var service = new Raldatro.GpsBasicsBll.CarScreen.CarScreenInfo();
            int i = service.UpdateHis(workedId);
            // Only a positive result counts as success. Zero or less returns a failure with code
            // 500 and an empty message.
            if (i > 0)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
