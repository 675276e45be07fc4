/*
 * Sets models and their type under a brand for a customer through SetModelsBll and returns the
 * resulting sequence as an array.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using System.Linq;

namespace Raldatro.Application.Api.user4Sinfo
{
    public class setModels : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.setModels; }
        }

        protected override object HandleRequest()
        {
            var custid = int.Parse(GetParameters("custid"));
            // brand falls back to 0 when null or empty. custid has no fallback, so an empty custid
            // throws while an empty brand queries brand 0.
            var brand = string.IsNullOrEmpty(GetParameters("brand")) ? 0 : int.Parse(GetParameters("brand"));
            var models = GetParameters("models");
            var modelsType = GetParameters("modelsType");
            var model = new SetModelsBll();
            var setModel = model.SetModelsInfo(custid, brand, models, modelsType);
            return setModel.ToArray();
        }
    }
}
