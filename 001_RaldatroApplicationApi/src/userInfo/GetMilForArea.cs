/*
 * Computes mileage within an area for devices through GetMilForAreaBll.GetMil. It passes userID,
 * macid, the from and to strings, an area code and a level as received, without parsing the dates
 * here.
 */
using Raldatro.GpsBasicsBll.GpsTracks;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 获取区域中的里程
    /// </summary>
    [VerifyAuth(true)]
    public class GetMilForArea : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetMilForArea; }
        }

        protected override object HandleRequest()
        {
            string userID = this.GetParameters("userID");
            string macids = this.GetParameters("macid");
            string from = this.GetParameters("from");
            string to = this.GetParameters("to");
            // level defaults to -1 when missing or empty; otherwise Int32.Parse throws on
            // non-numeric text.
            int level = string.IsNullOrEmpty(this.GetParameters("level")) ? -1 : Int32.Parse(this.GetParameters("level"));
            string code = this.GetParameters("code");
            
            // The BLL takes code before level, a different order from how they are read.
            return Response.Success("", new GetMilForAreaBll().GetMil(userID, macids, from, to, code, level));
        }
    }
}
