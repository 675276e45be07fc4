/*
 * Builds profile and logo information for a logged-in account from its GpsUserSort record and its
 * GpsUserSortConfig. Image fields are download URLs built by placing the stored file name and the
 * mds value into a query string. For lower-level accounts the logo comes from GetEnterprisesUrl.
 * That method prefers the account's own logo when its role may set one, and otherwise scans the
 * configs along the account's ParentPath.
 */
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;
using System.Collections.Generic;
using Raldatro.GpsModel.Responses;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.OtherConfig;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 获取用户个性化信息
    /// </summary>
    public class RaldatroGetCustInformationBll
    {
        /// <summary>
        /// 获取登陆用户的个性化信息
        /// </summary>
        /// <param name="loingId"></param>
        /// <param name="login_url"></param>
        /// <param name="mds"></param>
        /// <returns></returns>
        public RaldatroGetCustInformationDto GetCustInformation(Guid loingId,String login_url,String mds)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            GpsUserSortConfig sortConfig = new GpsUserSortConfigBll().LoadOrAdd(loingId);
            GpsUserSort gpsUserSort = new GpsUserSortBll().Load(loingId);

            RaldatroGetCustInformationDto gc = new RaldatroGetCustInformationDto();
            // HeadPortrait is set only when a head file name is stored; otherwise it keeps the
            // DTO's default. The URL starts with login_url and targets the RaldatroDownCustHead
            // method of the GetDate web service.
            if (sortConfig.SortHead != null && sortConfig.SortHead != "")
            {
                gc.HeadPortrait = string.Format("{0}/GetDateServices.asmx/GetDate?method=RaldatroDownCustHead&fileName={1}&mds={2}", login_url, sortConfig.SortHead, mds);
            }
            gc.Id = loingId;
            // deptname and tel pass through TrimNull before they are returned.
            gc.Account = gpsUserSort.deptname.TrimNull();
            gc.Tel = gpsUserSort.tel.TrimNull();
            return gc;
        }

        /// <summary>
        /// 获取登陆用户企业logo信息
        /// </summary>
        /// <param name="loingId"></param>
        /// <param name="login_url"></param>
        /// <param name="mds"></param>
        /// <returns></returns>
        public RaldatroGetCustInformationDto GetCompanyLogo(Guid loingId, String login_url, String mds)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            GpsUserSortConfig sortConfig = new GpsUserSortConfigBll().LoadOrAdd(loingId);
            GpsUserSort gpsUserSort = new GpsUserSortBll().Load(loingId);

            RaldatroGetCustInformationDto gc = new RaldatroGetCustInformationDto();
            // The same rule as for the head portrait applies: a URL is built only when SortLogo is
            // non-empty, here pointing at the RaldatroDownCompanyLogo method of
            // GetDataService.aspx.
            if (sortConfig.SortLogo != null && sortConfig.SortLogo != "")
            {
                gc.HeadPortrait = string.Format("{0}/GetDataService.aspx?method=RaldatroDownCompanyLogo&fileName={1}&mds={2}", login_url, sortConfig.SortLogo, mds);
            }
            gc.Id = loingId;
            // Unlike GetCustInformation, deptname is returned without TrimNull and Tel is not
            // filled.
            gc.Account = gpsUserSort.deptname;
            return gc;
        }

        /// <summary>
        /// 下级获取有图片的上级企业的企业logo信息
        /// </summary>
        /// <param name="loingId">sortID/loginID</param>
        /// <param name="login_url"></param>
        /// <param name="mds"></param>
        /// <returns></returns>
        public RaldatroGetCustInformationDto LowerLevelGetCompanyLogo(Guid loingId, String login_url, String mds, LoginTypeEnum loginType)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            Guid sortId = Guid.Empty;
            RaldatroGetCustInformationDto gc = new RaldatroGetCustInformationDto();

            // For ENTERPRISE logins the login id already is the sort id, and USER logins use the
            // SortID of their user record. Any other login type, or a user that cannot be loaded,
            // leaves Guid.Empty, which GetEnterprisesUrl then loads.
            if (loginType == LoginTypeEnum.ENTERPRISE)
            {
                sortId = loingId;
            }
            if (loginType == LoginTypeEnum.USER)
            {
                GpsUserBll bll = new GpsUserBll();
                GpsUser gpsUser = bll.LoadById(loingId);
                if (gpsUser != null)
                {
                    sortId = gpsUser.SortID;
                }
            }

            gc.HeadPortrait = GetEnterprisesUrl(sortId, login_url, mds);
            // Account is always returned empty from this method.
            gc.Account = "";
            return gc;
        }

        /// <summary>
        /// Every non-empty URL returned here begins with /GetDataService.aspx, because the format
        /// strings use only placeholders {1} and {2}.
        /// </summary>
        public String GetEnterprisesUrl(Guid sortId, String login_url, String mds)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var qR = factory.CreateGpsUserSort();

            GpsUserSortConfigBll sortBll = new GpsUserSortConfigBll();
            // A deepth of 1 marks a top-level account, which gets an empty string without any logo
            // lookup.
            GpsUserSort userSort = new GpsUserSortBll().Load(sortId);

            //登陆者是顶级用户，则不返回图片logo信息

            if (userSort.deepth == 1)
                return "";

            //获取登陆用户的角色
            RaldatroRoleBll roleBll = new RaldatroRoleBll();
            // The role is found from the sort's grade. Only a role with SetLogo authority can
            // return the account's own logo.
            GpsModel.System_Role system_Role = roleBll.GetRole(userSort.grade);

            //判断登陆者是否是企业，且企业上传过logo图片,如果是则返回登录者的logo
            if (system_Role.IsAuthority(OperationAuthorityType.SetLogo))
            {
                // An empty SortLogo here falls through to the parent search below.
                GpsUserSortConfig sortConfig = sortBll.LoadOrDefault(sortId);
                if (!string.IsNullOrEmpty(sortConfig.SortLogo))
                {
                    return string.Format("/GetDataService.aspx?method=RaldatroDownCompanyLogo&fileName={1}&mds={2}", login_url, sortConfig.SortLogo, mds);
                }
            }

            //否则查询上级企业logo信息
            String logoUrl = "";
            // Each parent config with a logo overwrites logoUrl, so the last one in the order
            // LoadList returns wins. With no parent logo, the empty string is returned.
            IEnumerable<GpsUserSortConfig> sortList = sortBll.LoadList(userSort.ParentPath.ToArray());
            foreach (GpsUserSortConfig model in sortList)
            {
                if (!string.IsNullOrEmpty(model.SortLogo))
                {
                    logoUrl = string.Format("/GetDataService.aspx?method=RaldatroDownCompanyLogo&fileName={1}&mds={2}", login_url, model.SortLogo, mds);
                }
            }

            return logoUrl;
        }
    }
}
