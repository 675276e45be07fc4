/*
 * Sets or clears a circular electronic fence for a device through SetDefenceBll after a legacy
 * authorization check. Position, radius and status are read leniently, so unparsable values become
 * 0, and the reply uses the legacy success/info/status/result shape.
 */
using Raldatro.Application.Api.Old;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll;
using Raldatro.GpsBasicsBll.AppBlue;
using Raldatro.GpsModel.User4s;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Infrastructure;
using RaldatroKit.Lib.RenrinexException;
using System;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.Enclosure;

namespace Raldatro.Application.Api.AppBlue
{
    /// <summary>
    /// 设置电子围栏
    /// </summary>
    [VerifyAuth(false)]
    public class setFence : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.setFence; }
        }

        protected override object HandleRequest()
        {
            //基础参数
            var macid = GetParameters("macid");
            var mapType = GetParameters("mapType");
            var language = GetParameters("language");
            var timeZone = 0.0;
            double.TryParse(GetParameters("timezone"), out timeZone);

            //围栏参数
            double defenceLat = 0;
            double defenceLon = 0;
            int defenceRad = 0;
            // TryParse leaves 0 for a missing or unparsable value, so a bad input yields a fence
            // at 0,0 or with radius 0 instead of an error.
            double.TryParse(GetParameters("defenceLat"), out defenceLat);
            double.TryParse(GetParameters("defenceLon"), out defenceLon);
            int.TryParse(GetParameters("defenceRad"), out defenceRad);
            int status;
            // status also falls back to 0 when unparsable.
            int.TryParse(GetParameters("status"), out status);

            // Authorization runs only after every parameter has been parsed; on failure the
            // localized userMessage1 text is thrown.
            if (!BusinessOldVerification.Authe(this, false)) //权限判断
            {
                throw new RenrinexException(lang("userMessage1"));
            }//权限判断

            // The raw language parameter is passed here, not a defaulted value, so an empty
            // language reaches the BLL as is.
            var result = new SetDefenceBll().SetDefence(macid, status, mapType, language, defenceLat, defenceLon, defenceRad);

            // Success answers status "0" with an empty array result; failure answers status "-1"
            // with the localized unknownError text and an empty string result.
            if (result)
                return new
                {
                    success = "true",
                    info = "提交成功",
                    status = "0",
                    result = new Object[] { }
                };
            else
                return new
                {
                    success = "false",
                    info = lang("unknownError"),
                    status = "-1",
                    result = ""
                };


        }
    }
}
