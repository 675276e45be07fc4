/*
 * Lists up to Count videos of one device from MinTime onward, shifting upload times by the session
 * time zone. For sessions whose apply value is APP, each filename becomes a download link on this
 * service. Other sessions get the stored video name.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Multimedia;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Raldatro.Application.Api.Multimedia
{
  [VerifyAuth(true)]
    public class GetVideoList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetVideoList; }
        }

        protected override object HandleRequest()
        {
            String macid = GetParameters("macid");
            double timeZone = this.LogingSession.timeZone;
            int Count = int.Parse(GetParameters("Count"));
            DateTime MinTime = GetParameters("MinTime").GetDateTime();
            GpsVideoListBll GetVideo = new GpsVideoListBll(); 
            var list = GetVideo.GetList(macid, MinTime, Count);
            if (list == null)
                return Response.Fail("", 500);
            var newlist = new List<object>();
            var req = HttpContext.Current;
            // The base URL uses only the scheme and host of the current request.
            var url = string.Format("{0}://{1}", req.Request.Url.Scheme, req.Request.Url.Host);
            foreach (var p in list)
            {
                // Example: for an APP session the filename becomes the base URL, then
                // /GetDateServices.asmx/GetDate?method=DownLoadPicOrVideo&video=, the video name,
                // &mds=, and finally the session's mds value.
                newlist.Add(new
                {
                    Id = p.Id,
                    macid = p.Macid,
                    filename = LogingSession.apply == "APP" ? url + "/GetDateServices.asmx/GetDate?method=DownLoadPicOrVideo&video=" + p.VideoName + "&mds=" + LogingSession.mds : p.VideoName,
                    uploadTime = p.Addtime.AddHours(timeZone),
                    lat = p.Lat,
                    lon = p.Lon,
                    timestamp = p.Addtime.GetTime()
                });
            }
            return Response.Success("",newlist.ToArray());
        }
    }
}
