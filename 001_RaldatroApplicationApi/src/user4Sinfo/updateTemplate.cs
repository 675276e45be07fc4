/*
 * Updates a customer's maintenance template with mileage and rate values through UpdateTemplateBll
 * and returns its result unwrapped.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;

namespace Raldatro.Application.Api.user4Sinfo
{
    [VerifyAuth(true)]
    public class updateTemplate : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.updateTemplate; }
        }

        protected override object HandleRequest()
        {
            var id = int.Parse(GetParameters("custid"));
            // Only custid is converted; mantancemil and mantanceRate reach UpDataTemplateIfio as
            // the raw strings received.
            var mil = GetParameters("mantancemil");
            var rate = GetParameters("mantanceRate");
            var temp = new UpdateTemplateBll();
            var getTemp = temp.UpDataTemplateIfio(id, mil, rate);
            return getTemp;
        }
    }
}
