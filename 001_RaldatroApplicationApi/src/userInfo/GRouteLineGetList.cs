namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using System;


    [VerifyAuthAttribute(true)]
    public class GRouteLineGetList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GRouteLineGetList; }
        }

        protected override object HandleRequest()
        {
            Guid sortid = Guid.Parse(GetParameters("sortid"));
            string mapType = GetParameters("mapType");
            string param = GetParameters("param");
            int total = 0;

            return Response.Success("", new GRouteLineBll().GetGpsRouteLineList(sortid, mapType, LogingSession.language, param, ref total));
        }
    }
}
