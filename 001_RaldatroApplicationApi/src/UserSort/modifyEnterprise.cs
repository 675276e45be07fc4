/*
 * Updates the profile of the enterprise named by id on behalf of the logged-in user, whose session
 * id goes to ModifyEnterpriseInfo first. Text fields that are absent become empty strings, and
 * status becomes 0. A positive count from the business layer returns res_state true. Zero or less
 * returns false with updateFali.
 */
using System;
using System.Web.UI;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 企业资料信息
    /// </summary>
    [VerifyAuth(true)]
    [VerifyCompanyOperation("id")]
    [VerifyExperience(true)]
    public class modifyEnterprise : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.modifyEnterprise; }
        }
        protected override object HandleRequest()
        {
            // A missing or malformed id throws in the Guid constructor before any field is read.
            Guid id = new Guid(GetParameters("id"));//要修改企业的id
            // Missing and empty values are treated alike, so the business layer receives "" in
            // both cases and cannot tell a cleared field from one left out.
            string loginName = string.IsNullOrEmpty(GetParameters("loginName")) ? "" : GetParameters("loginName");
            string contact = string.IsNullOrEmpty(GetParameters("contact")) ? "" : GetParameters("contact");
            string phone = string.IsNullOrEmpty(GetParameters("phone")) ? "" : GetParameters("phone");
            string addr = string.IsNullOrEmpty(GetParameters("addr")) ? "" : GetParameters("addr");
            string company = string.IsNullOrEmpty(GetParameters("company")) ? "" : GetParameters("company");
            string grade = string.IsNullOrEmpty(GetParameters("grade")) ? "" : GetParameters("grade");
            string helpTel = string.IsNullOrEmpty(GetParameters("helpTel")) ? "" : GetParameters("helpTel");
            // Only a missing or empty status gives 0. A non-numeric value such as "x" makes
            // int.Parse throw.
            int status = string.IsNullOrEmpty(GetParameters("status")) ? 0 : int.Parse(GetParameters("status"));
            AboutUserSort aboutUserSortdto = new AboutUserSort();
            //企业资料的修改
            int num = aboutUserSortdto.ModifyEnterpriseInfo(LogingSession.id, id, status, loginName, contact, phone, addr, company, grade);
            // A count of 0 means nothing was changed and is reported as a failure.
            if (num>0)
                return new
                {
                    res_state = true
                };
            else
                return new
                {
                    res_state = false,
                    res_result = "updateFali"
                };
            
        }
    }
}
