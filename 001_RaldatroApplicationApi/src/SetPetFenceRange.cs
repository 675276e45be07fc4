/*
 * Sets a device's circular fence from request parameters: radius, centre latitude and longitude,
 * and an on/off status. Each value must parse, or the request fails. The parsed values are turned
 * back into strings in a dictionary and passed, with macid, mapType and the session language, to
 * SetPetFenceRangeBll. The boolean that call returns picks the response.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.Framework.Log;
using RaldatroKit.Lib.StrLib;
using Raldatro.Framework.FileStore;
using System.Security.Cryptography;
using Raldatro.LocationService.Dtos;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Framework.ToolKit;
using Raldatro.GpsModel.Responses;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.GuanAiBao;

namespace Raldatro.Application.Api
{
    [VerifyAuth(true)]
    public class SetPetFenceRange : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.SetPetFenceRange;
            }
        }

        protected override object HandleRequest()
        {
            string language = LogingSession.language;
            string mapType = GetParameters("mapType");
            string macid = GetParameters("macid");

            double radNumber = 0;
            double lat = 0;
            double lon = 0;
            int State = 0;
            // The four checks run in order and stop at the first bad value. All of them return the
            // same defenceRad message, so the message does not show which field failed.
            if (!Double.TryParse(GetParameters("defenceRad"), out radNumber))
                return Response.Fail("defenceRad Parameters Fail", 500);

            if (!Double.TryParse(GetParameters("defenceLat"), out lat))
                return Response.Fail("defenceRad Parameters Fail", 500);

            if (!Double.TryParse(GetParameters("defenceLon"), out lon))
                return Response.Fail("defenceRad Parameters Fail", 500);

            // defenceStatus must be a whole number, so "1" passes and "1.0" fails.
            if (!int.TryParse(GetParameters("defenceStatus"), out State))
                return Response.Fail("defenceRad Parameters Fail", 500);



            Dictionary<string, string> set_defenceData = new Dictionary<string, string>();
            set_defenceData.Add("defenceRad", radNumber.ToString());
            set_defenceData.Add("defenceStatus", State.ToString());
            set_defenceData.Add("defenceLat", lat.ToString());
            set_defenceData.Add("defenceLon", lon.ToString());

            // A false result from the business layer ends the request with a failure with code
            // 500.
            bool f = new SetPetFenceRangeBll().SetPetFenceRange(macid, mapType, language, set_defenceData);
            if (!f)
                return Response.Fail("失败", 500);
            return Response.Success("成功");
        }
    }
}
