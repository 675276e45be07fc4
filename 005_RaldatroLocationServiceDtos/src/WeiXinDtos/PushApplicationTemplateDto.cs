/*
 * Names an app id, a TemplateType value and a model id string for a template push.
 */
using Raldatro.GpsModel.WeiXin;
namespace Raldatro.LocationService.Dtos.WeiXinDtos
{
    public class PushApplicationTemplateDto
    {
        public string Appid { get; set; }

        public TemplateType Template { get; set; }
        /// <summary>
        ///模板json里面一共有几个模块
        /// </summary>
        public string ModelId { get; set; }
    }
}
