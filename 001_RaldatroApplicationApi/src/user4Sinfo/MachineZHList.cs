/*
 * Returns one page of case records for a customer. It reads paging, customer and search
 * parameters, with defaults for the search ones, and calls MechanicsDocumentBll.MachineZHList.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.MechanicsDocument;
using Raldatro.GpsModel;
using System;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 机主综合服务--技术档案->案件管理
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class MachineZHList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.MachineZHList; }
        }
        /// <summary>
        /// 机主综合服务--技术档案->案件管理
        /// </summary>
        protected override object HandleRequest()
        {
            // page and limit have no defaults: int.Parse throws if either is missing or not a
            // number.
            int page = int.Parse(GetParameters("page"));
            int limit = int.Parse(GetParameters("limit"));
            Guid custid = Guid.Parse(GetParameters("custid"));
            // An empty searchT becomes 0 and an empty searchInput becomes "". That way the Trim
            // call below always receives a string.
            int searchT = string.IsNullOrEmpty(GetParameters("searchT"))?0: int.Parse(GetParameters("searchT"));
            string searchInput = string.IsNullOrEmpty(GetParameters("searchInput")) ? "" : GetParameters("searchInput");
            // The search text is trimmed before the query, so " abc " searches for "abc".
            return Response.Success(new MechanicsDocumentBll().MachineZHList(custid,page, limit, searchInput.Trim(), searchT));
        }
    }
}
