/*
 * Saves a text for an info model, identified by modelsId and infoModelsType, through
 * SetInfoModelsBll. A true result becomes Response.Success and false becomes Response.Fail with
 * code 500.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;

namespace Raldatro.Application.Api.user4Sinfo
{
    [VerifyAuth(true)]
    public class setInfoModels : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.setInfoModels; }
        }

        protected override object HandleRequest()
        {
            var modelInfo = new SetInfoModelsDto();
            var setModel = new SetInfoModelsBll();
            // modelsId is stored in the DTO's id field. It and infoModelsType must parse as Int32
            // or int.Parse throws. custId is kept as a string here, not parsed.
            modelInfo.id = int.Parse(GetParameters("modelsId"));
            modelInfo.infoModelsType = int.Parse(GetParameters("infoModelsType"));
            modelInfo.text = GetParameters("text");
            modelInfo.custId = GetParameters("custId");
            modelInfo.callback = GetParameters("callback");
            var result = setModel.SetInfoModel(modelInfo);
            if (result)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
