/*
 * Sets the fence radius for the device named by macid. It parses defenceRad as a double, then
 * loads that device's server configuration through LoadOrAdd. If the configuration has no
 * Protection object, one is created. The parsed radius is written into it, and the configuration
 * update is committed through the repository factory's unit of work.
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
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api
{
    [VerifyAuth(true)]
    public class SetFenceRange : ResponseOutput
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

            GpsUserServerConfigBll gpsUserServerConfigBll = new GpsUserServerConfigBll();


            string macid = GetParameters("macid");

            string defenceRad = GetParameters("defenceRad");

            double radNumber = 0;
            // A missing or non-numeric defenceRad fails with 500 before any configuration is
            // loaded or changed.
            if (!Double.TryParse(defenceRad, out radNumber))
                return Response.Fail("defenceRad Parameters Fail", 500);

            Dictionary<string, string> set_defenceRad = new Dictionary<string, string>();

            GpsUserServerConfig gpsUserServerConfig = gpsUserServerConfigBll.LoadOrAdd(macid);
            // Protec can be null on a loaded configuration, so a new Protection is created before
            // the radius is set on it.
            if (gpsUserServerConfig.Protec == null)
            {
                gpsUserServerConfig.Protec = new Protection();
            }
            set_defenceRad.Add("defenceRad", defenceRad);
            GpsUser gpsUser  = new GpsUserBll().LoadByMacid(macid);
             
            // The parsed number is stored, not the raw string; "150.5" becomes 150.5.
            gpsUserServerConfig.Protec.Radius = radNumber;
            var rep = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            // The update becomes persistent only with the Commit that follows.
            rep.CreateGpsUserServerConfig().Update(gpsUserServerConfig);
            rep.GetUnitOfWork().Commit();
            return Response.Success("Success");
        }
    }
}
