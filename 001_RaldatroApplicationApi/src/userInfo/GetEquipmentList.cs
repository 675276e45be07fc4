/*
 * Lists the devices of the logged-in account through GetEquipmentListBll.GetCarList. It returns
 * them as an array on success, or a failure with code 500 when the list is null.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using System;
    using System.Linq;

    //获取设备列表
    [VerifyAuth(true)]
    public class GetEquipmentList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetEquipmentList; }
        }

        protected override object HandleRequest()
        {

            Guid sortId = LogingSession.id;
            var list = new GetEquipmentListBll().GetCarList(sortId);

            // An empty list still counts as a success.
            if (list != null)
                return Response.Success("", list.ToArray());
            return Response.Fail("", 500);
        }
    }
}
