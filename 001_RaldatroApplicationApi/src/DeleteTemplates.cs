/*
 * Deletes the templates whose ids arrive as one comma-separated Guids parameter. Each id is looked
 * up in the template repository and its removal is staged. All removals are then committed through
 * the factory's unit of work in a single call.
 */
using System;
using System.Linq;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel.User4s;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel.Responses;
using Raldatro.GpsBasicsBll;
using Raldatro.Application.Api.VerifyAttribute;
using Newtonsoft.Json.Linq;
using Raldatro.Framework.Log;
using Raldatro.XMLSystem;
using Raldatro.Framework.ToolKit;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos;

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
            // Splitting "id1,id2" gives two entries, handled in order.
            string []guids_array = Guids.Split(',');
            foreach (string guids_Id in guids_array)
            {
                Guid Id =  Guid.Parse(guids_Id);
                Template template = templeteRepo.Query().Where(o => o.Id == Id).SingleOrDefault();
                // If any id has no template, the handler returns before the commit below, so
                // deletes staged for earlier ids are not committed by this call.
                if (template == null)
                    return Response.Fail("", 500);
                templeteRepo.Delete(template);
            }
            // One commit after the loop covers every staged delete.
            factory.GetUnitOfWork().Commit();
            return Response.Success("删除成功");
        }
    }
}
