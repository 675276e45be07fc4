using System;
using System.Linq;
using Raldatro.GpsModel.FileStore;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel.User4s;
using Raldatro.GpsBasicsBll.UserInfoSay;
using Raldatro.GpsBasicsBll.User;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.DbContext;
using Raldatro.GpsBasicsBll.Admin;
using Raldatro.GpsModel.Cars.DataEntity;
using Raldatro.GpsBasicsBll.Driving;
using Raldatro.GpsBasicsBll.Warn;
using Raldatro.GpsModel.Responses;
using Raldatro.GpsBasicsBll;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsMessage.BZ;
using Raldatro.GpsModel.BZModels;
using Raldatro.Framework.Extend;
using Newtonsoft.Json.Linq;
using Raldatro.Framework.Infrastructure.Mongodb;
using MongoDB.Driver;
using MongoDB.Bson;
using Raldatro.GpsMessage.GPS;
using Raldatro.GpsMessage.Protocol;
using Raldatro.Framework.Log;
using Raldatro.XMLSystem;
using Nariit.Pts.Gps.Protocol;
using Raldatro.GpsMessage.PushBeiZi;
using Raldatro.GpsMessage.GuanAiBao;
using Raldatro.Framework.ToolKit;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos;
using Raldatro.GpsModel.Cars;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 此接口用于删除模板
    /// </summary>
    [VerifyAuth(true)]
    public class DeleteTemplates : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.DeleteTemplates;
            }
        }
        protected override object HandleRequest()
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var templeteRepo = factory.CreateTemplate();
            string Guids = GetParameters("Guids");
            string []guids_array = Guids.Split(',');
            foreach (string guids_Id in guids_array)
            {
                Guid Id =  Guid.Parse(guids_Id);
                Template template = templeteRepo.Query().Where(o => o.Id == Id).SingleOrDefault();
                if (template == null)
                    return Response.Fail("", 500);
                templeteRepo.Delete(template);
                factory.GetUnitOfWork().Commit();
            }
            return Response.Success("删除成功");
        }
    }
}
