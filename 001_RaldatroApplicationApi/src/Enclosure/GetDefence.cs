/*
 * Reads the anti-theft setting stored for a user_id through GetDefenceBll.GetDefence and returns
 * it wrapped in an object with a single defence property. new Guid throws on a missing or
 * malformed user_id.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Enclosure;

namespace Raldatro.Application.Api.Enclosure
{
    /// <summary>
    /// 获取手机端防盗开启情况
    /// </summary>
    [VerifyAuth(true)]
    public class GetDefence : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.GetDefence;

        protected override object HandleRequest()
        {
            GetDefenceBll getDefenceBll = new GetDefenceBll();

            Guid user_id= new Guid(GetParameters("user_id"));

            return Response.Success(new { defence= getDefenceBll.GetDefence(user_id)});
        }
    }
}
