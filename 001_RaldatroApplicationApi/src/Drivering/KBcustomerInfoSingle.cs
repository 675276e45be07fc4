/*
 * Returns the single customer record that KBallServerbll.KBcustomerInfoSingle finds for the Guid
 * id in the request. A missing or malformed id makes Guid.Parse throw.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;
using System;

namespace Raldatro.Application.Api.Drivering
{
    [VerifyAuth(true)]
    public class KBcustomerInfoSingle : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.KBcustomerInfoSingle;

        protected override object HandleRequest()
        {
            Guid id = Guid.Parse(GetParameters("id"));

            return Response.Success("", new KBallServerbll().KBcustomerInfoSingle(id));
        }
    }
}
