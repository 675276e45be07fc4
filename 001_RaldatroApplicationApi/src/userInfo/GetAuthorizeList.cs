/*
 * Returns one page of authorizations for a customer, filtered by the info text, through
 * AuthorizeBll.GetList.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Application.Api.VerifyAttribute;
using System;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 查询授权列表
    /// </summary>
    [VerifyAuth(true)]
    public class GetAuthorizeList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetAuthorizeList; }
        }

        protected override object HandleRequest()
        {
            string info = GetParameters("info");

            // Page size defaults to 10 and page number to 1, so a request with neither asks for
            // page 1 of size 10; non-numeric values throw.
            int ppage = string.IsNullOrEmpty(GetParameters("ppage")) ? 10 : int.Parse(GetParameters("ppage"));
            int currentPage = string.IsNullOrEmpty(GetParameters("currentPage")) ? 1 : int.Parse(GetParameters("currentPage"));
            // custid must be a valid Guid or Guid.Parse throws.
            Guid custid = Guid.Parse(GetParameters("custid"));
            return Response.Success(new AuthorizeBll().GetList(custid, currentPage, ppage, info));
        }
    }
}
