/*
 * Returns details for a list of QR code numbers, passing the logged-in id along to
 * GetQRCodeInfoBll. A non-null result is returned as an array, and null is answered with code 500.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using Raldatro.LocationService.Dtos.DraveNexDtos;
using System.Collections.Generic;
namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 获得二维码详细信息
    /// </summary
    [VerifyAuth(true)]
    public class GetQRCodeInfo : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.GetQRCodeInfo; } }
        protected override object HandleRequest()
        {
            // Parsing is lenient: empty entries are dropped, non-numeric ones are skipped, and
            // repeats are collapsed. For example, "12,abc,12,,7" yields {12, 7}.
            string[] number = GetParameters("number").Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            HashSet<long> numberL = new HashSet<long>();
            foreach (var item in number)
            {
                long num = 0;
                if (!long.TryParse(item, out num))
                {
                    continue;
                }
                if (!numberL.Contains(num))
                {
                    numberL.Add(num);
                }
            }
            GetQRCodeInfoBll bll = new GetQRCodeInfoBll();
            // Input with no valid numbers still reaches the business layer, as an empty set.
            List<GetQRCodeInfoDto> result = bll.GetQRCodeInfo(numberL, LogingSession.id);
            if (result != null)
            {
                return Response.Success("", result.ToArray());
            }
            return Response.Fail("", 500);
        }
    }
}
