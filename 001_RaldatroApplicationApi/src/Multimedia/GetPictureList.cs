/*
 * Lists a device's pictures for a session allowed to operate that device, passing macid, MinTime
 * and Count to the picture business layer. Each record becomes an object with a file URL, an
 * upload time shifted into the session's time zone, its position and a timestamp.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll.Multimedia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.Web;
using Raldatro.XMLSystem.rf.model;
using Raldatro.LocationService.Infrastructure;
using Raldatro.XMLSystem;

namespace Raldatro.Application.Api.Multimedia
{
    [VerifyAuth(true)]
    [VerifyDeviceOperation("macid")]
    public class GetPictureList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetPictureList; }
        }

        protected override object HandleRequest()
        {
            String macid = GetParameters("macid");
            double timeZone = this.LogingSession.timeZone;
            // int.Parse throws when Count is missing or not a number, unlike the TryParse paging
            // used for login logs.
            int Count = int.Parse(GetParameters("Count"));
            DateTime MinTime = GetParameters("MinTime").GetDateTime();
            Logger.DebugFormat("macid={0},Count={1},MinTime={2}", macid, Count, MinTime);
            GpsPictureListBll GetPicture = new GpsPictureListBll();
            var list = GetPicture.GetList(macid, MinTime, Count);
            // A null list gives 500, while an empty list succeeds with an empty array.
            if (list == null)
                return Response.Fail("", 500);
            var newlist = new List<object>();
            var req = HttpContext.Current;
            string urlFile = System.Configuration.ConfigurationManager.AppSettings["FdfsUrl"];
            string httpLogin = XMLAPI.confings("LOGIN_SITE");
            foreach (var p in list)
            {
                String PicName = httpLogin + "/Files/" + p.PicName;
                // Names containing "group" switch to the FdfsUrl setting only when it is
                // non-empty; with FdfsUrl F, group1/a.jpg becomes F followed directly by
                // group1/a.jpg, with no slash added.
                if (p.PicName.IndexOf("group") > -1&&urlFile!="")
                {
                    PicName = urlFile + p.PicName;
                }
                newlist.Add(new
                {
                    Id = p.Id,
                    macid = p.Macid,
                    filename = PicName,
                    uploadTime = p.Addtime.AddHours(timeZone),
                    lat = p.Lat,
                    lon = p.Lon,
                    timestamp = p.Addtime.GetTime()
                });
            }
            return Response.Success("", newlist.ToArray());
        }
    }
}
