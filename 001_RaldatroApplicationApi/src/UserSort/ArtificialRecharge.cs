/*
 * Runs a manual recharge for the record named by "Id" through ArtificialRechargeBll and answers
 * with success or a 500 that carries the message the call wrote back.
 */
using Raldatro.GpsBasicsBll.UserSort;
using System;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 人工充值
    /// </summary>
    [VerifyAuth(true)]
    public class ArtificialRecharge : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.ArtificialRecharge; }
        }

        protected override object HandleRequest()
        {
            string Message = "";
            // An empty or missing Id becomes Guid.Empty; a non-empty value that is not a GUID
            // makes the Guid constructor throw.
            Guid Id = string.IsNullOrEmpty(GetParameters("Id")) ? Guid.Empty : new Guid(GetParameters("Id"));
            // Message starts empty and is filled only through the ref argument.
            bool IsTrue = new ArtificialRechargeBll().ArtificialRecharge(Id,ref Message);
            if (IsTrue) return Response.Success("");
            return Response.Fail(Message, System.Net.HttpStatusCode.InternalServerError);
        }
    }
}
