/*
 * Fills a SaveFencesSortDto from the request and passes it, with the session language and the
 * comma-split parm list, to SaveFencesSortBll.SaveFencesSort. The returned fence id is sent back
 * in an anonymous object whose success field is the text "true" rather than a boolean.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.FormatOutput.Data;
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using Raldatro.LocationService.Dtos.UserInfo;
    using Raldatro.LocationService.Infrastructure;
    using System;

    [VerifyAuth(true)]
    [VerifyExperience(true)]
    public class saveFencesSort : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.saveFencesSort; }
        }

        protected override object HandleRequest()
        {
            SaveFencesSortBll Bll = new SaveFencesSortBll();
            SaveFencesSortDto dto = new SaveFencesSortDto();
            // new Guid throws on a missing or malformed sortid, so nothing is saved.
            dto.sortid = new Guid(GetParameters("sortid"));
            dto.mapType = GetParameters("mapType");
            // A fenceid of "0" is mapped to Guid.Empty. Any other value must be a valid GUID, or
            // new Guid throws.
            dto.fenceid = new Guid?(GetParameters("fenceid") == "0" ? Guid.Empty : new Guid(GetParameters("fenceid")));
            dto.fenceName = GetParameters("fenceName");
            dto.fenceStatus = GetParameters("fenceStatus").ToEnum<DefenceStatusEnum>();
            // fenceType must be an integer or int.Parse throws.
            dto.fenceType = int.Parse(GetParameters("fenceType"));
            string[] arr = GetParameters("parm").Split(new char[] { ',' });
            string lang = LogingSession.language;
            Guid fenceId = Bll.SaveFencesSort(dto, lang, arr);
            return new { success = "true", fenceId = fenceId };
        }
    }
}
