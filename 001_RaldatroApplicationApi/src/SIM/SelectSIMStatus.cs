/*
 * Queries a SIM card's status by ICCID. SelectSIMStatusBll fills strMessage through ref, and that
 * text becomes the response message for both success and the 500 failure.
 */
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsBasicsBll.SIM;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.SIM
{
    /// <summary>
    /// 查询SIM卡状态
    /// </summary>
    [VerifyAuth]
    public class SelectSIMStatus : ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.SelectSIMStatus; } }

        protected override object HandleRequest()
        {
            string strMessage = "";
           var ICCID=GetParameters("ICCID");
            var messageList = new SelectSIMStatusBll().SelectSIMStatus(ICCID, ref strMessage);

            // Failure is decided only by a null result, not by the message content.
            if (messageList != null)
                return Response.Success(strMessage, messageList);
            else
                return Response.Fail(strMessage, 500);
        }


    }
}
