/*
 * Lists the other companies of one classification from GetSelectOtherCompanyBll, returned as an
 * array.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using System;
using System.Linq;

namespace Raldatro.Application.Api.user4Sinfo
{
    [VerifyAuth(true)]
    public class getSelectOtherCompany : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getSelectOtherCompany; }
        }

        protected override object HandleRequest()
        {
            // Convert.ToInt32 turns a null classify into 0 and so queries classification 0. An
            // empty or non-numeric string still throws FormatException.
            var classif = Convert.ToInt32(GetParameters("classify"));
            var getOthersele = new GetSelectOtherCompanyBll();
            var getSelect = getOthersele.GetSelectOtherInfo(classif);
            return getSelect.ToArray();
        }
    }
}
