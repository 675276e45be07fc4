/*
 * Fetches one supplier by id and returns it in a success response, or a 500 failure when
 * GetSupplierBll returns null.
 */
using System;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsBasicsBll.SIM;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.SIM
{
    /// <summary>
    /// 获取供应商
    /// </summary>
    [VerifyAuth]
    public class GetSupplier : ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.GetSupplier; } }

        protected override object HandleRequest()
        {
            GetSupplierBll _GetSupplierBll = new GetSupplierBll();
            // A missing id becomes Guid.Empty before the lookup; a malformed one makes new Guid
            // throw FormatException.
            Guid id = string.IsNullOrEmpty(GetParameters("id")) ?
                Guid.Empty : new Guid(GetParameters("id"));
            var contex = _GetSupplierBll.GetSupplier(id);

            if (contex != null)
                return Response.Success("",contex);
            else
                return Response.Fail("", 500);
        }
    }
}
