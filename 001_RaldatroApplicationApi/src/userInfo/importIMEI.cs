/*
 * Bulk-imports devices for one object from a single text parameter of device ids and SIM numbers.
 * HandleRequest parses that text into an id-to-SIM map and builds an ImportIMEIDto from the map
 * keys and other request parameters. It passes the map and the DTO, with the session id and an
 * icon type, to ImportIMEIBll.ImportIMEIAndSimInfo and returns that call's result.
 */
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Dtos.UserSort;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 批量导入
    /// </summary>
    [VerifyAttribute.VerifyAuth]
    [VerifyAttribute.VerifyModularOperation(Raldatro.GpsModel.OperationAuthorityType.AllOperation)]
    public class importIMEI : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.importIMEI; }
        }

        protected override object HandleRequest()
        {
            // An empty or missing iconType falls back to the Imei_objico app setting.
            string iconType = string.IsNullOrEmpty(GetParameters("iconType"))
                ? ConfigurationManager.AppSettings["Imei_objico"]
                : GetParameters("iconType");
            string macidandsim = GetParameters("macidsandsims");
            string[] macidsandsims = macidandsim.Split(';');
            Dictionary<string, string> macidsim = new Dictionary<string, string>();
            foreach (var value in macidsandsims)
            {
                // Spaces are stripped and commas split the id from the SIM. For "A1,
                // 139;A1,140;B2;" the map becomes A1→139 and B2→empty string. A repeated id keeps
                // its first SIM, a part with no comma gets an empty SIM, and the empty id after
                // the trailing semicolon is skipped.
                string[] str = value.Replace(" ", "").Split(',');
                if (!macidsim.ContainsKey(str[0]) && !string.IsNullOrEmpty(str[0]))
                {
                    macidsim.Add(str[0], str.Length > 1 ? str[1] : string.Empty);
                }
            }
            // objectID must be a valid Guid string, or the Guid constructor throws before any
            // import runs.
            ImportIMEIDto dto = new ImportIMEIDto()
            {
                macids = "",
                objectID = new Guid(GetParameters("objectID")),
                macname = GetParameters("product_type"),
                macidAry = macidsim.Keys.ToArray(),
                remark = GetParameters("remark"),
                ip = "",
            };
            ImportIMEIBll bll = new ImportIMEIBll();
            ImportIMEIInfoDto importIMEIInfoDto = new ImportIMEIInfoDto();

            importIMEIInfoDto = bll.ImportIMEIAndSimInfo(dto, LogingSession.id, macidsim, iconType);
            return importIMEIInfoDto;
        }
    }
}
