/*
 * Deletes the supplier with the requested id and maps DeleteSupplierBll's boolean result to
 * success or a 500 failure.
 */
using System;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsBasicsBll.SIM;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.SIM
{
    /// <summary>
    /// 删除供应商
    /// </summary>
    [VerifyAuth]
    public class DeleteSupplier : ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.DeleteSupplier; } }

        protected override object HandleRequest()
        {
            // A missing id becomes Guid.Empty and is still passed to the BLL; a malformed id makes
            // new Guid throw.
            Guid id = string.IsNullOrEmpty(GetParameters("id")) ?
                Guid.Empty : new Guid(GetParameters("id"));
            bool contex = new DeleteSupplierBll().DeleteSupplier(id);

            if (contex)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
