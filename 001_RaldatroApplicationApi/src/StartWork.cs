/*
 * Starts a work session for an employee. The EmployeeID and WorkTypeId parameters go to
 * CarScreenInfo.StartWork, and the Guid it returns is sent back in the Worked field of a success
 * response.
 */
using System;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Authe;
using Raldatro.GpsModel.Responses;
using Raldatro.GpsModel;
using Raldatro.GpsBasicsBll.UserInfo;
using RaldatroKit.Lib.StrLib;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.Framework.Log;
using Raldatro.LocationService.Dtos;
using System.Security.Cryptography;
using Raldatro.Application.Api.VerifyAttribute;


namespace Raldatro.Application.Api
{
    /// <summary>
    /// 此接口用于开始工作
    /// </summary>
    [VerifyAuth(true)]
    public class StartWork : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.StartWork;
            }
        }

        protected override object HandleRequest()
        {
            string EmployeeID = GetParameters("EmployeeID");
            // A missing or malformed WorkTypeId makes Guid.Parse throw before StartWork runs.
            Guid WorkTypeId =Guid.Parse( GetParameters("WorkTypeId"));
            var service = new Raldatro.GpsBasicsBll.CarScreen.CarScreenInfo();
            Guid Worked= service.StartWork(EmployeeID,WorkTypeId);
            // Whatever Guid StartWork returns is reported as success, because this handler has no
            // failure branch.
            return Response.Success("", new { Worked= Worked });
        }
    }
}
