/*
 * Takes an uploaded file from the cardFile form field plus a userName. It hands both to
 * ImportEquipmentExcelBll.ImportEquipment and returns that call's result as a success.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel.Responses;
using Raldatro.LocationService.Infrastructure;
using System.Collections.Concurrent;

namespace Raldatro.Application.Api.userInfo
{
    [VerifyAuthAttribute(true)]
    public class ImportEquipmentExcel : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.ImportEquipmentExcel;
            }
        }

        protected override object HandleRequest()
        {
            string username = GetParameters("userName");
            // The file is not inspected here; it goes to the import call as received.
            ParametFileData file = GetFile("cardFile");


            return Response.Success(new ImportEquipmentExcelBll().ImportEquipment(username, file));
        }
    }
}
