/*
 * Lists the vehicles of one user: once BusinessOldVerification.Authe, called with true, accepts
 * the request, getUserVehicleListBll.GetList gets the username, map type and language. The list is
 * returned as an array with its count, in a response that uses returnCode and returnMessage fields
 * instead of code and msg.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.Alarm;
using Raldatro.LocationService.Dtos.AppBlue;
using Raldatro.Application.Api.Old;
using Raldatro.GpsBasicsBll.AppBlue;
namespace Raldatro.Application.Api.AppBlue
{
    [VerifyAuth(false)]
    public class getUserVehicleList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getUserVehicleList; }
        }

        protected override object HandleRequest()
        {
            string USERNAME = GetParameters("username");
            string PASSWORD = GetParameters("password");
            string LANG = (string.IsNullOrEmpty(GetParameters("language")) ? "cn" : GetParameters("language"));
            if (!BusinessOldVerification.Authe(this, true))
            {
                throw new RaldatroKit.Lib.DsnException.DsnException(XMLAPI.langs(LANG, "userMessage2"));
            }
            // mapType is read only after authentication and falls back to "BAIDU" when it is null
            // or empty.
            string MapType = (string.IsNullOrEmpty(GetParameters("mapType")) ? "BAIDU" : GetParameters("mapType"));

            List<getUserVehicleListDtos> data = new getUserVehicleListBll().GetList(USERNAME, MapType, LANG);




            // totalRow is the number of items in the list, so three vehicles give a data array of
            // length 3 and totalRow 3.
            return new
            {
                success = "true",
                returnCode = "200",
                returnMessage = "操作成功",
                data = data.ToArray<getUserVehicleListDtos>(),
                totalRow = data.Count()
            };
        }
    }
}
