/*
 * Saves a company-style user record from request fields, after old-style authentication, a
 * coordinate conversion and checks on the name. The handler authenticates and converts lng/lat
 * through Revision.LatLongToMars. It then rejects an empty username and asks saveUserBll whether
 * the name is already taken. Finally it saves the record and returns the BLL's result as a string.
 * Messages come from XMLAPI.langs in the requested language, which defaults to cn.
 */
using Raldatro.Application.Api.Old;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll;
using Raldatro.GpsBasicsBll.AppBlue;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Dtos.AppBlue;
using Raldatro.LocationService.Infrastructure;
using RaldatroKit.Lib.RenrinexException;
using RaldatroKit.Lib.Json;
using DBAccess;
using System;
using System.Web;
using Raldatro.Framework.ToolKit;
using Gs.Top.FirstRoom;
using Raldatro.GpsModel;
using RaldatroKit.Lib;
using Microsoft.Win32;
using System.Security.Cryptography;
using Raldatro.EquipmentCommand;
using Raldatro.XMLSystem;
using Raldatro.Authe;
using Raldatro.GpsModel.User4s;
using Raldatro.GpsModel.States;

namespace Raldatro.Application.Api.AppBlue
{
    /// <summary>
    /// The Obsolete attribute is set with error false, so callers compile with a warning only.
    /// </summary>
    [VerifyAuth(false)]
    [System.Obsolete("未添加使用说明，业务不明确，放弃使用", false)]
    public class saveUser : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.saveUser; }
        }

        protected override object HandleRequest()
        {
            var id = GetParameters("id");
            var deptname = GetParameters("deptname");
            var password = GetParameters("password");
            var username = GetParameters("username");
            var tel = GetParameters("tel");
            var addrs = GetParameters("addrs");
            var contact = GetParameters("contact");
            var msn = GetParameters("msn");
            var lang = string.IsNullOrEmpty(GetParameters("language")) ? "cn" : GetParameters("language");
            // Authentication runs first, so a failed check throws before any coordinates are
            // parsed.
            if (!BusinessOldVerification.Authe(this, false))
            {
                throw new RenrinexException(XMLAPI.langs(lang, "userMessage2"));
            }//权限判断

            // lng and lat go through double.Parse, so missing or non-numeric values throw here,
            // before the username check.
            var gpsPoint = GpsBasicsBll.Revision.LatLongToMars(double.Parse(this.GetParameters("lng")), double.Parse(this.GetParameters("lat")), this.GetParameters("mapType"), lang);
            var bll = new GpsBasicsBll.AppBlue.saveUserBll();


            if (username == "")
            {
                throw new RenrinexException(XMLAPI.langs(lang, "userMessage12"));
            }

            //验证公司名字是否重复
            int deptnameCount = bll.CheckDeptname(username, id);
            // CheckDeptname is given username and id, and any count above zero rejects the save
            // with userMessage13.
            if (deptnameCount > 0)
            {
                throw new RenrinexException(XMLAPI.langs(lang, "userMessage13"));
            }

            // The return wraps SaveUser's result in the legacy shape, with the string flags
            // success "true" and status "0".
            var u = bll.SaveUser(id, lang, password, username, deptname, addrs, tel, contact, gpsPoint);
            return new
            {
                success = "true",
                info = XMLAPI.langs(lang, "userMessage15"),
                status = "0",
                result = u.ToString()
            };
        }
    }
}
