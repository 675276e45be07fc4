/*
 * Overwrites an existing template chosen by the Id parameter with new type, title and content. It
 * also sets uploader id, uploader name and AddTime from the current request, so AddTime records
 * the last edit rather than the creation. The row is loaded, modified, updated and committed.
 */
using Raldatro.Authe;
using Raldatro.Framework.FileStore;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Gs.Top.FirstRoom;
using System;
using System.Linq;

using System.Web;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 修改模板
    /// 请求参数：
    ///     Id  修改项的ID
    ///     类型，模板名称，模板内容，登录用户的Id，登录用户的名称
    /// 返回参数：
    ///     Response
    /// </summary>
    [VerifyAttribute.VerifyAuth(true)]
    public class UpDateTemplate : ResponseOutput
    {
        /// <summary>
        /// 获取请求类型
        /// </summary>
        /// <value>The method.</value>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.UpDateTemplate;
            }
        }
        /// <summary>
        /// 实现请求类型的处理逻辑
        /// </summary>
        /// <returns>组装好的返回参数</returns>
        protected override object HandleRequest()
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var templateRes = factory.CreateTemplate();
            // Guid.Parse throws on a missing or malformed Id.
            Guid Id = Guid.Parse(GetParameters("Id"));
            string Type = GetParameters("Type");
            string Content = GetParameters("Content");
            string Title = GetParameters("Title");
            Guid orguserId = LogingSession.id; //机构Id
            string orguserName = GetParameters("loginName");    //机构名称

            // Single throws when no template has this Id, so a missing record shows up as an
            // exception rather than a failure response.
            Raldatro.GpsModel.Template model = templateRes.Query().Where(row=>row.Id==Id).Single();
            // The assigned value is the same Id the row was queried by.
            model.Id = Id;
            model.TemplateType = Extend.ToEnum<TemplateTypeEnum>(Type);
            model.Content = Content;
            model.Title = Title;
            model.UploadUserId = orguserId;
            model.UploadUserName = orguserName;
            model.AddTime = Extend.GetTime(DateTime.UtcNow);
            templateRes.Update(model);
            factory.GetUnitOfWork().Commit();
            return Response.Success("修改成功");

        }
    }
}
