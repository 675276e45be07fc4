/*
 * Lists all templates of the type named by the Type parameter and returns them in a success
 * response.
 */
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel;
using System;
using System.Linq;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 获取模板信息
    /// 请求参数：Type
    /// 返回参数：Response
    /// </summary>
    [VerifyAttribute.VerifyAuth(true)]
    public class GetTemplateInfo : ResponseOutput
    {
        /// <summary>
        /// 获取请求类型
        /// </summary>
        /// <value>The method.</value>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetTemplateInfo;
            }
        }
        /// <summary>
        /// 实现请求类型的处理逻辑
        /// </summary>
        /// <returns>组装好的返回参数</returns>
        protected override object HandleRequest()
        {
            Raldatro.GpsModel.TemplateTypeEnum TemplateType;
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var templateRes = factory.CreateTemplate();
            string Type = GetParameters("Type");
            // If Type does not parse, TryParse sets TemplateType to the enum's zero value and the
            // query filters on that value. Numeric strings also parse, so "2" selects value 2.
            Enum.TryParse(Type, out TemplateType);
            var templateList = templateRes.Query().Where(row => row.TemplateType == TemplateType).ToList();
            return Response.Success("获取成功", templateList);


        }
    }
}
