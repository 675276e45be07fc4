/*
 * Saves one maintenance item for a customer through SaveMantanceItemBll. A true result becomes
 * Response.Success and false becomes Response.Fail with code 500.
 */
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;

namespace Raldatro.Application.Api.user4Sinfo
{
    public class saveMantanceItem : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.saveMantanceItem; }
        }

        protected override object HandleRequest()
        {
            var save = new SaveMantanceItemDto();
            var saveItem = new SaveMantanceItemBll();
            // Six of the seven fields use int.Parse, so each must be present and a whole Int32.
            // For example, mil=abc throws FormatException and nothing is saved. Only mantanceObj
            // is taken as text.
            save.custId = int.Parse(GetParameters("custId"));
            save.itemType = int.Parse(GetParameters("itemType"));
            save.mantanceId = int.Parse(GetParameters("mantanceId"));
            save.mantanceMil = int.Parse(GetParameters("mantanceMil"));
            save.mantanceObj = GetParameters("mantanceObj");
            save.itemid = int.Parse(GetParameters("itemid"));
            save.mil = int.Parse(GetParameters("mil"));
            var result = saveItem.SaveMantanceItem(save);
            if (result)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
