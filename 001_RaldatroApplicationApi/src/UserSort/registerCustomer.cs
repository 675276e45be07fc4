/*
 * Creates a customer account under the company given by schoolID. It first checks that pwd and
 * repwd agree, then maps the request into a RegisterCustomerDto.
 * AboutUserSort.RegisterCustomerInfo creates the account for the logged-in account, and its result
 * is returned as is.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Dtos.UserSort;
using System;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(IsExperienceAccount = true)]
    [VerifyExperience(IsFilter = true)]
    [VerifyCompanyOperation("schoolID")]
    public class registerCustomer : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.registerCustomer; }
        }

        protected override object HandleRequest()
        {
            string pwd = GetParameters("pwd");
            string repwd = GetParameters("repwd");
            // A mismatch throws an exception with the message badpassword rather than returning a
            // failure response, so no DTO is built and nothing is saved.
            if (pwd != repwd)
            {
                throw new Exception("badpassword");
            }

            // Blank optional contact fields become null. schoolID must be a valid Guid or new Guid
            // throws. Convert.ToInt32 turns a null grade into 0 but throws on empty or non-numeric
            // text.
            RegisterCustomerDto reg = new RegisterCustomerDto
            {
                name = string.IsNullOrEmpty(GetParameters("name")) ? null : GetParameters("name"),
                schoolId = new Guid(GetParameters("schoolID")),
                loginName = GetParameters("loginName"),
                pwd = GetParameters("pwd"),
                grade = Convert.ToInt32(GetParameters("grade")),
                phohe = string.IsNullOrEmpty(GetParameters("phone")) ? null : GetParameters("phone"),
                email = string.IsNullOrEmpty(GetParameters("email")) ? null : GetParameters("email"),
                qq = string.IsNullOrEmpty(GetParameters("qq")) ? null : GetParameters("qq"),
                icq = string.IsNullOrEmpty(GetParameters("icq")) ? null : GetParameters("icq"),
                msn = string.IsNullOrEmpty(GetParameters("msn")) ? null : GetParameters("msn"),
                skype = string.IsNullOrEmpty(GetParameters("skype")) ? null : GetParameters("skype"),
                sms = string.IsNullOrEmpty(GetParameters("sms")) ? null : GetParameters("sms"),
                addr = string.IsNullOrEmpty(GetParameters("addr")) ? null : GetParameters("addr"),
                contact = string.IsNullOrEmpty(GetParameters("contact")) ? null : GetParameters("contact"),
            };
            AboutUserSort regInfo = new AboutUserSort();


            // The logged-in account id is passed as the account under which the customer is
            // created.
            return regInfo.RegisterCustomerInfo(LogingSession.id, reg);
        }
    }
}
