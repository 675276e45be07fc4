/*
 * Looks up the owner file held for one piece of equipment through OwnerFileBll.GetOwnerFile and
 * returns it in a success response.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 获取车机档案信息
    /// </summary>
    [VerifyAuth(true)]
    public class GetOwnerFile:ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetOwnerFile; }
        }
        protected override object HandleRequest()
        {
            // equipmentId must be a well-formed GUID; otherwise Guid.Parse throws and no lookup is
            // made.
            Guid equipmentId = Guid.Parse(GetParameters("equipmentId"));

            return Response.Success("", new OwnerFileBll().GetOwnerFile(equipmentId));
        }
    }
}
