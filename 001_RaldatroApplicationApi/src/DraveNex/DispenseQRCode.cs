/*
 * Dispenses a range of QR code numbers to a named user on behalf of the logged-in user. Each
 * parameter is checked first. Every check failure is still sent through Response.Success, carrying
 * an InfoCheckDto with State 8, an empty FailList and SuccessCount 0, so callers must read State
 * rather than the outer success flag. Only when BNumber, ENumber and State all parse and the range
 * is ordered does QueryQRCodeBll run, and its result is returned unchanged.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using System;
using Raldatro.LocationService.Dtos.DraveNexDtos;

namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 二维码派发
    /// </summary>
    [VerifyAuth(true)]
    public class DispenseQRCode : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.DispenseQRCode;
            }
        }

        /// <summary>
        /// 业务方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            
            long BNumber = 0;
            // TryParse rejects values that are missing, non-numeric or outside the long range,
            // without throwing.
            if (!long.TryParse(GetParameters("BNumber"), out BNumber))
            {
                return Response.Success("Pram BNumber Err!", new InfoCheckDto()
                    {
                        State = 8,
                        FailList = new System.Collections.Generic.List<long>(),
                        SuccessCount = 0
                    });
            }
            long ENumber = 0;
            if (!long.TryParse(GetParameters("ENumber"), out ENumber))
            {
                return Response.Success("Pram ENumber Err!", new InfoCheckDto()
                    {
                        State = 8,
                        FailList = new System.Collections.Generic.List<long>(),
                        SuccessCount = 0
                    });
            }
            // Equal bounds pass this check, so BNumber 1000 with ENumber 1000 goes on as a
            // one-number range, while 1001 to 1000 is rejected.
            if (BNumber > ENumber)
            {
                return Response.Success("Pram ENumber > bNumber Err!", new InfoCheckDto()
                {
                    State = 8,
                    FailList = new System.Collections.Generic.List<long>(),
                    SuccessCount = 0
                });
            }

            int state = 0;
            // State is a caller-chosen integer that is passed straight to the business layer.
            if (!int.TryParse(GetParameters("State"), out state))
            {
                return Response.Success("Pram State Err!", new InfoCheckDto()
                {
                    State = 8,
                    FailList = new System.Collections.Generic.List<long>(),
                    SuccessCount = 0
                });
            }
            string userName = GetParameters("UserName");
            // The dispensing user is always the session user, never a request parameter.
            Guid pUser = LogingSession.id;
            var result = new QueryQRCodeBll().DispenseQRCode(BNumber,ENumber,state,userName,pUser);

            return Response.Success("", result);
        }
    }
}
