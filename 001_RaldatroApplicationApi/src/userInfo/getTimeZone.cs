/*
 * Returns the time zone stored for an object id, wrapped with a boolean success flag.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using System;
using System.Web;

namespace Raldatro.Application.Api.userInfo
{
    [VerifyAttribute.VerifyAuth]
    public class getTimeZone : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getTimeZone; }
        }

        protected override object HandleRequest()
        {
            GetTimeZoneBll bll = new GetTimeZoneBll();

            // Throws unless objectid parses as a GUID.
            Guid objectid = new Guid(GetParameters("objectid"));

            // success here is the boolean true, while several sibling endpoints send the string
            // "true".
            return new
            {
                success = true,
                timeZone = bll.GetTimeZone(objectid)
            };
        }
    }
}
