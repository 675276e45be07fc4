/*
 * Returns a device's historical track for a time range as a single quoted string, built by the
 * business layer from the request values and the session language.
 */
using Raldatro.GpsBasicsBll.GpsTracks;
using System;
using System.Linq;
using System.Web;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 获取历史轨迹
    /// </summary>
    [VerifyAttribute.VerifyAuth]
    public class getHistoryMByMUtc : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getHistoryMByMUtc; }
        }

        protected override object HandleRequest()
        {
            string userID = GetParameters("userID");
            string macid = GetParameters("macid");
            string from = GetParameters("from");
            string to = GetParameters("to");
            string mapType = GetParameters("mapType");
            string option = GetParameters("option");
            bool playLBS = false;
            // A missing level becomes -1; a non-numeric level makes int.Parse throw.
            int level1 = string.IsNullOrEmpty(GetParameters("level")) ? -1 : int.Parse(GetParameters("level"));
            string code = GetParameters("code");
            // TryParse leaves playLBS false when the value is missing or not a boolean, so track
            // playback without LBS points is the default.
            Boolean.TryParse(GetParameters("playLBS"), out playLBS);
            GetHistoryMByMUtcBll handleBll = new GetHistoryMByMUtcBll();
            string result = handleBll.GetHistoryInfo(userID, macid, from, to, mapType, LogingSession.language, playLBS, code, level1);
            // The result is wrapped in literal double quotes, so abc is sent back as "abc".
            return string.Format("\"{0}\"", result);
        }
    }
}
