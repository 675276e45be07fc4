/*
 * Creates a new template from the request's Type, Title and Content. The uploader id comes from
 * the login session, while the uploader name is read from the "loginName" request parameter. The
 * template is stamped with the current UTC time through Extend.GetTime, then inserted and
 * committed in one unit of work.
 */
using Raldatro.Authe;
using Raldatro.Framework.FileStore;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Gs.Top.FirstRoom;
using System;

using System.Web;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 新建模板
    /// 请求参数：
    /// 类型，模板名称，模板内容，登录用户的Id，登录用户的名称
    /// 返回参数：
    ///     Response
    /// </summary>
    [VerifyAttribute.VerifyAuth(true)]
    public class SaveTemplate : ResponseOutput
    {
        /// <summary>
        /// 获取请求类型
        /// </summary>
        /// <value>The method.</value>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.SaveTemplate;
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
            string Type = GetParameters("Type");
            string Content = GetParameters("Content");
            string Title = GetParameters("Title");
            // The uploader id comes from the session and not from the request, unlike the name on
            // the next line.
            Guid orguserId = LogingSession.id; //机构Id
            string orguserName = GetParameters("loginName");    //机构名称
            Raldatro.GpsModel.Template model = new Template();
            model.Id = Guid.NewGuid();
            model.Content = Content;
            model.Title = Title;
            model.UploadUserId = orguserId;
            model.UploadUserName = orguserName;
            // The Type string is converted to TemplateTypeEnum by Extend.ToEnum.
            model.TemplateType = Extend.ToEnum<TemplateTypeEnum>(Type);
            model.AddTime = Extend.GetTime(DateTime.UtcNow);
            templateRes.Insert(model);
            // Nothing is saved until this commit, so an exception before it leaves no template
            // stored.
            factory.GetUnitOfWork().Commit();
            return Response.Success("添加成功");

        }
    }
}
