/*
 * Sets the next insurance date and unit for a customer through SetInsuranceBll and returns its
 * result unwrapped.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using System;

namespace Raldatro.Application.Api.user4Sinfo
{
    [VerifyAuth(true)]
    public class setInsurance : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.setInsurance; }
        }

        protected override object HandleRequest()
        {
            // DateTime.Parse follows the server's current culture and throws FormatException on
            // text it cannot read, so no update runs for it.
            var insDate = DateTime.Parse(GetParameters("nextInsuranceDate"));
            var insUnit = GetParameters("insuranceUnit");
            // Convert.ToInt32 turns a null custid into 0, while an empty string throws.
            var id = Convert.ToInt32(GetParameters("custid"));
            var insurance = new SetInsuranceBll();
            var getISnsu = insurance.SetInsuranceInfo(id, insUnit, insDate);
            return getISnsu;
        }
    }
}
