/*
 * Reads a push template record by id and exposes its app id plus the first entry of its Data
 * collection.
 */
using Raldatro.GpsModel.WeiXin;
using Raldatro.LocationService.Dtos.WeiXinDtos;
using Raldatro.LocationService.Infrastructure;
using System.Linq;

namespace Raldatro.GpsBasicsBll.WeiXin
{
    public class GetPushApplicationTemPlateBll
    {
        public PushApplicationTemplateDto GetPushApplicationTemPlate(string id)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreatePushApplicationTemplate();
            PushApplicationTemplate mode = repository.Load(id);
            // The DTO is created up front, so an unknown id returns an empty DTO rather than null.
            PushApplicationTemplateDto dto = new PushApplicationTemplateDto();
            if (mode != null)
            {
                dto.Appid = mode.Appid;
                // The first Data entry's Key becomes Template and its Value becomes ModelId; later
                // entries are ignored.
                var p = mode.Data.FirstOrDefault();
                dto.ModelId = p.Value;
                dto.Template = p.Key;
            }
            return dto;
        }
    }
}
