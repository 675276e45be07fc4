/*
 * Returns whatever GetModelsTemplateBll.GetModelsInfo yields for an integer models parameter, with
 * no null check or wrapping.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;

namespace Raldatro.Application.Api.user4Sinfo
{
    [VerifyAuth(true)]
    public class getModelsTemplate : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getModelsTemplate; }
        }

        protected override object HandleRequest()
        {
            // An empty, non-numeric or out-of-range models value makes int.Parse throw before the
            // business layer is reached.
            int models = int.Parse(GetParameters("models"));
            var modelTemp = new GetModelsTemplateBll();
            return modelTemp.GetModelsInfo(models);
        }
    }
}
