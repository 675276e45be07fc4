/*
 * Stores a lease file's dossier number and area code for an id through LeaseMangeBll.SetInfo,
 * answering with an empty success or a 500.
 */
using System;
using System.Net;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 设置租赁档案编号与服务区域码
    /// </summary>
     [VerifyAuth(true)]
    public class SetLeaseMange : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SetLeaseMange; }
        }
        protected override object HandleRequest()
        {
            Guid Id= Guid.Empty;
            // A missing or malformed id is not rejected: TryParse leaves Id as Guid.Empty and
            // SetInfo is still called with it.
            Guid.TryParse(GetParameters("id"),out Id);
            string dossierNumber = GetParameters("dossierNumber");
            // SetInfo takes the area code before the dossier number, the reverse of the order in
            // which the parameters are read.
            bool IsTrue = new LeaseMangeBll().SetInfo(Id,GetParameters("areaCode"), dossierNumber);
            if (!IsTrue) return Response.Fail("", System.Net.HttpStatusCode.InternalServerError);
            return Response.Success("");
        }
    }
}
