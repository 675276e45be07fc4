/*
 * Combines two calls on one GetUser4sInfoBll: the info for a custid and a second, parameterless
 * result. They are returned together in a bq<GetUser4sInfoDto, string[][]>.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.LocationService.Dtos.User4Sinfo;
using System;
using System.Linq;

namespace Raldatro.Application.Api.user4Sinfo
{
    [VerifyAuth(true)]
    public class getUser4sInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getUser4sInfo; }
        }

        protected override object HandleRequest()
        {
            // Convert.ToInt32 maps a null custid to 0 instead of throwing, while an empty or
            // non-numeric string still throws FormatException.
            var custid = Convert.ToInt32(GetParameters("custid"));
            var user4s = new GetUser4sInfoBll();
            var getUse = user4s.GetUser4SInfo(custid);
            var second = user4s.SecondGetUser4SInfo();
            return new bq<GetUser4sInfoDto, string[][]>(getUse, second.ToArray());
        }
    }
}
