/*
 * Lists all work types from CarScreenInfo.GetWorkType, reduces each one to its Id and TypeName,
 * and returns them as an array in a success response.
 */
using System.Collections.Generic;
using System.Linq;
using Raldatro.Authe;
using Raldatro.Application.Api.VerifyAttribute;
using RaldatroKit.Lib.StrLib;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.Framework.FileStore;

using Raldatro.GpsModel.User4s;
using Raldatro.LocationService.Wechat;
using Raldatro.GpsModel.Responses;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel.States;
using Raldatro.Framework.Log;
using Raldatro.XMLSystem;
using Raldatro.LocationService.Dtos;
using Raldatro.GpsBasicsBll.CarScreen;
using Raldatro.GpsModel.CarScreen;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 此接口用于获取工作类型
    /// </summary>
    [VerifyAuth(true)]
    public class GetWorkType : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetWorkType;
            }
        }

        protected override object HandleRequest()
        {
            // A new CarScreenInfo is created for each request.
            var service = new Raldatro.GpsBasicsBll.CarScreen.CarScreenInfo();
            // Each WorkType is projected to an anonymous object so only these two fields reach the
            // client. An empty list gives a success with an empty array.
            List<WorkType> WorkTypeList = service.GetWorkType();
            List<object> list = new List<object>();
            foreach (var item in WorkTypeList)
            {
                list.Add(new
                {
                    Id = item.Id,
                    TypeName = item.TypeName
                });
            }
            return Response.Success("", list.ToArray());
        }
    }
}
