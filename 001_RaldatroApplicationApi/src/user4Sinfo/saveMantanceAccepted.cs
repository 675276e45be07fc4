/*
 * Records an accepted maintenance entry for a device and customer through SaveMantanceAcceptedBll.
 * A true result becomes Response.Success and false becomes Response.Fail with code 500.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;

namespace Raldatro.Application.Api.user4Sinfo
{
    [VerifyAuth(true)]
    public class saveMantanceAccepted : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.saveMantanceAccepted; }
        }

        protected override object HandleRequest()
        {
            var savemantan = new SaveMantanceAcceptedBll();
            var savemantance = new SaveMantanceAcceptedDto();
            // mantanceDefineId and custId are the only numeric fields. If either fails int.Parse,
            // the exception is raised before SaveMantanceAccepted is called, so no partly filled
            // DTO reaches the business layer.
            savemantance.mantanceDefineId = int.Parse(GetParameters("mantanceDefineId"));
            savemantance.macid = GetParameters("macid");
            savemantance.custId = int.Parse(GetParameters("custId"));
            // uid, worker, branch, ntype and notea are kept exactly as the strings received.
            savemantance.uid = GetParameters("uid");
            savemantance.worker = GetParameters("worker");
            savemantance.branch = GetParameters("branch");
            savemantance.ntype = GetParameters("ntype");
            savemantance.notea = GetParameters("notea");
            var result = savemantan.SaveMantanceAccepted(savemantance);
            if (result)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
