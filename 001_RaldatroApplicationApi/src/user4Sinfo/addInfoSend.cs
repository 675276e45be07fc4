/*
 * Sends a notice message. It copies request parameters into a new AddInfoSendDto, parsing custId
 * and noticeType, and passes it to AddInfoSendBll.AddInfoSend. The boolean result becomes an empty
 * success or failure code 500.
 */
using Raldatro.Application.Api.VerifyAttribute;
using System;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 消息发送
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class addInfoSend : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.addInfoSend; }
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        protected override object HandleRequest()
        {
            Raldatro.GpsBasicsBll.User4Sinfo.AddInfoSendBll bll = new Raldatro.GpsBasicsBll.User4Sinfo.AddInfoSendBll();
            Raldatro.LocationService.Dtos.GpsUser4SDtos.AddInfoSendDto dto = new Raldatro.LocationService.Dtos.GpsUser4SDtos.AddInfoSendDto();
            // The text fields are copied without trimming or checking.
            dto.title = GetParameters("title");
            dto.macid = GetParameters("macid");
            dto.context = GetParameters("context");
            dto.linktel = GetParameters("linktel");
            // new Guid(string) throws when custId is missing or malformed, before anything is
            // sent.
            dto.custId = new Guid(GetParameters("custId"));
            // An empty noticeType becomes 0, and a non-numeric value makes int.Parse throw.
            dto.noticeType = string.IsNullOrEmpty(GetParameters("noticeType")) ? 0 : int.Parse(GetParameters("noticeType"));
            // A false result from AddInfoSend is reported as code 500 with an empty message.
            if (bll.AddInfoSend(dto))
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
