/*
 * Returns the alarm list for one device. Once BusinessOldVerification.Authe accepts the request,
 * the handler builds localized alarm-type name tables and passes them to palBll.GetWarningList,
 * together with the macid, classify text, map type, count and language. The resulting palDto list
 * is returned as an array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.Alarm;
using RaldatroKit.Lib.Json;
using Raldatro.Framework.ToolKit;
using Raldatro.LocationService.Dtos.AppBlue;
using Raldatro.Application.Api.Old;
using Raldatro.GpsBasicsBll.AppBlue;

namespace Raldatro.Application.Api.AppBlue
{
    /// <summary>
    /// 获取GPS平台报警信息
    /// </summary>
    [VerifyAuth(false)]
    public class pal : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.pal; }
        }

        protected override object HandleRequest()
        {
            string MACID = GetParameters("macid");
            string MAPTYPE = GetParameters("mapType");
            string ARRALARM = GetParameters("classify");
            // cnt is converted before authentication, so non-numeric text throws a FormatException
            // even for callers that would be rejected.
            int cnt = Convert.ToInt32(GetParameters("cnt"));
            string LANG = (string.IsNullOrEmpty(GetParameters("language")) ? "cn" : GetParameters("language"));
            if (!BusinessOldVerification.Authe(this, false))
            {
                throw new RaldatroKit.Lib.DsnException.DsnException(XMLAPI.langs(LANG, "userMessage2"));

            }
            // The table holds 32 names in index order: index 0 comes from key a00 and index n from
            // key "a" followed by n for n from 1 to 31, so index 7 holds the a7 text. All names
            // are resolved with the inherited lang helper, not with the language parameter.
            string[] Alarm_TYPE = { lang("a00"), lang("a1"), lang("a2"), lang("a3"), lang("a4"), lang("a5"), lang("a6"), lang("a7"), lang("a8"), lang("a9"), lang("a10"), lang("a11"), lang("a12"), lang("a13"), lang("a14"), lang("a15"), lang("a16"), lang("a17"), lang("a18"), lang("a19"), lang("a20"), lang("a21"), lang("a22"), lang("a23"), lang("a24"), lang("a25"), lang("a26"), lang("a27"), lang("a28"), lang("a29"),lang("a30"), lang("a31") };
            // This single-entry second table holds the a30_1 text and is passed to the BLL
            // separately.
            string[] Alarm_TYPE2 = { lang("a30_1") };
            // classify goes in as the unsplit comma text, unlike getalarmcountOld, which splits it
            // into an array first.
            List<palDto> list = new palBll().GetWarningList(MACID, ARRALARM, MAPTYPE, cnt, LANG, Alarm_TYPE, Alarm_TYPE2);
            return new
            {
                  success="true", 
                  code="0",
                  msg="", 
                  data=list.ToArray()
            };
        }

        
    }
}
