/*
 * Returns the assist information for the logged-in user. AssistApiBll reads it by session id and
 * it comes back as an AssistApiDto, with no failure branch.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using System;
using Raldatro.LocationService.Dtos.DraveNexDtos;

namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 获取司机助手信息
    /// </summary>
    [VerifyAuth(true)]
    public class GetAssistInfo : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetAssistInfo;
            }
        }

        /// <summary>
        /// 业务方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            // Only the session id selects the record, so no request parameter can point at another
            // user.
            Guid id = LogingSession.id;
            AssistApiDto result = new AssistApiBll().GetAssistInfo(id);
            return Response.Success("",result);
        }
    }
}
