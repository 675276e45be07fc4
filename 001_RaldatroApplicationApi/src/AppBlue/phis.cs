/*
 * Returns the track history of one device between two times. Once BusinessOldVerification.Authe
 * accepts the request, stime and ttime are parsed and shifted, and phisBll.GetHistoryInfo loads
 * phisDto records for the macid, range, map type and language. The records are returned as an
 * array with success "true" and code "0".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.Enclosure;
using RaldatroKit.Lib.Json;
using Raldatro.Framework.ToolKit;
using Raldatro.LocationService.Dtos.AppBlue;
using Raldatro.Application.Api.Old;
using Raldatro.GpsBasicsBll.AppBlue;

namespace Raldatro.Application.Api.AppBlue
{
    [VerifyAuth(false)]
    public class phis : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.phis; }
        }

        protected override object HandleRequest()
        {
            string MACID = GetParameters("macid");
            string LANG = (string.IsNullOrEmpty(GetParameters("language")) ? "cn" : GetParameters("language"));
            if (!BusinessOldVerification.Authe(this, false))
            {
                throw new RaldatroKit.Lib.DsnException.DsnException(XMLAPI.langs(LANG, "userMessage2"));
            }

            // Both bounds move back eight hours before the query: an stime of 09:30 is passed on
            // as 01:30, and 05:00 rolls back to 21:00 on the day before. Convert.ToDateTime throws
            // a FormatException on text it cannot parse, and this happens after authentication has
            // already passed.
            DateTime STIME = Convert.ToDateTime(GetParameters("stime")).AddHours(-8);//08:00-8 
            DateTime TTIME = Convert.ToDateTime(GetParameters("ttime")).AddHours(-8);//08:00-8 

            string maptype = GetParameters("mapType");

            phisBll bll = new phisBll();

            List<phisDto> data = bll.GetHistoryInfo(MACID, STIME, TTIME, maptype, LANG);
            return new
            {
                success = "true",
                code = "0",
                msg = "",
                data = data.ToArray()
            };



        }
    }
}
