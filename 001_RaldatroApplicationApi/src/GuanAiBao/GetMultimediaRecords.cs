/*
 * Fetches multimedia records for a target and user up to a given time. The session's login type is
 * passed along to GetMultimediaRecordsBll, and its result is returned in a success response.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.GuanAiBao;
using System;

namespace Raldatro.Application.Api.GuanAiBao
{
    /// <summary>
    ///查询定位信息及获取多媒体记录
    /// </summary>
    [VerifyAuth(true)]
    public class GetMultimediaRecords : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetMultimediaRecords; }
        }

        protected override object HandleRequest()
        {
            var target = GetParameters("target"); 
            var userId = System.Guid.Parse(GetParameters("userId"));
            // maxTime must be a 64-bit integer string, because Int64.Parse throws on anything
            // else, as Guid.Parse does for userId.
            var maxTime = Int64.Parse(GetParameters("maxTime"));

            var res= new GetMultimediaRecordsBll().GetRecords(target, userId, maxTime, base.LogingSession.LoginType);

            return Response.Success( res);
        }
    }
}
