/*
 * Moves a set of QR codes, identified by number, to the target movedId on behalf of the logged-in
 * account. MoveQRCodeBll's result is returned directly as the response.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 移动二维码
    /// </summary
    [VerifyAuth(true)]
    public class MoveQRCode : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.MoveQRCode; } }
        protected override object HandleRequest()
        {
            // Uses the same parsing as GetQRCodeInfo: empty and non-numeric entries are dropped
            // and duplicates are kept once. For example, "5,5,x,9" gives {5, 9}.
            string[] number = GetParameters("numbers").Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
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
            // A missing movedId becomes Guid.Empty and is still passed on, while a malformed one
            // throws.
            Guid movedId = string.IsNullOrEmpty(GetParameters("movedId")) ? Guid.Empty : new Guid(GetParameters("movedId"));
            Guid sortId = LogingSession.id;
            var result = new MoveQRCodeBll().MoveQRCode(numberL, movedId, sortId);
            // No Response wrapper is applied here.
            return result;
        }
    }
}
