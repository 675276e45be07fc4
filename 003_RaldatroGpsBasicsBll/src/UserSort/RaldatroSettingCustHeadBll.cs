/*
 * Sets, replaces or removes the image files held in a user sort config, namely the personal head
 * picture and the company logo. An upload first saves the new file through PictureServer. It then
 * deletes the previous file only when a different, non-empty name came back, stores the new name
 * and commits. Removing a logo is allowed only when the role has SetLogo authority.
 */
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.OtherConfig;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using System;
using Raldatro.GpsModel.Responses;
using Raldatro.GpsBasicsBll.OtherConfig;
using Raldatro.GpsBasicsBll.UserSort;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 设置用户个性化信息
    /// </summary>
    public class RaldatroSettingCustHeadBll
    {
        /// <summary>
        /// 设置用户头像
        /// </summary>
        /// <param name="loingId"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        public SettingPictureDto SettingCustHead(Guid loingId, ParametFileData file)
        {
            // The result starts as Err with an empty file name, and that is what a null file
            // returns; nothing is saved or changed in that case.
            SettingPictureDto setdto = new SettingPictureDto() { ErrorCode = ApiErrDto.Err, FileName = "" };
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var qS = factory.CreateGpsUserSortConfig();

            GpsUserSortConfig sortConfig = new GpsUserSortConfigBll().LoadOrAdd(loingId);

            PictureServer picServer = new PictureServer();
            String fileName = "";
            if (file != null)
            {
                // The new picture is saved before the old one is deleted, so the old file is
                // removed only after a new name exists.
                fileName = picServer.SaveUserPic<GpsUserSortConfig>(file.FileData, file.FileName);
                // The old file is kept when none is stored, when it equals the new name, or when
                // the save returned an empty name. SortHead is still set to the returned name,
                // even when that name is empty.
                if (sortConfig.SortHead != null && sortConfig.SortHead != fileName && fileName != "")
                {
                    picServer.DeleteUserPic<GpsUserSortConfig>(sortConfig.SortHead);
                }
                sortConfig.SortHead = fileName;
                qS.Update(sortConfig);
                // Success only when Commit reports more than zero changes; FileName is returned
                // either way.
                setdto.ErrorCode = factory.GetUnitOfWork().Commit() > 0 ? ApiErrDto.Success : ApiErrDto.Err;
                setdto.FileName = fileName;
            }
            return setdto;
        }

        /// <summary>
        /// 设置企业logo
        /// </summary>
        /// <param name="loingId"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        public SettingPictureDto SettingCompanyLogo(Guid loingId, ParametFileData file)
        {
            SettingPictureDto setdto = new SettingPictureDto() { ErrorCode = ApiErrDto.Err, FileName = "" };
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var qS = factory.CreateGpsUserSortConfig();

            GpsUserSortConfig sortConfig = new GpsUserSortConfigBll().LoadOrAdd(loingId);

            PictureServer picServer = new PictureServer();
            String fileName = "";
            if (file != null)
            {
                // The same sequence as for the head picture, applied to SortLogo; no role check is
                // made here.
                fileName = picServer.SaveUserPic<GpsUserSortConfig>(file.FileData, file.FileName);
                if (sortConfig.SortLogo != null && sortConfig.SortLogo != fileName && fileName != "")
                {
                    picServer.DeleteUserPic<GpsUserSortConfig>(sortConfig.SortLogo);
                }
                sortConfig.SortLogo = fileName;
                qS.Update(sortConfig);
                setdto.ErrorCode = factory.GetUnitOfWork().Commit() > 0 ? ApiErrDto.Success : ApiErrDto.Err;
                setdto.FileName = fileName;
            }
            return setdto;
         }

        public ApiErrDto DeleteCompanyLogo(Guid loingId)
        {
            //删除企业logo
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var qS = factory.CreateGpsUserSortConfig();
            // loingId is used as the sort id both for loading the sort, whose grade gives the
            // role, and for loading its config.
            GpsUserSort userSort = new GpsUserSortBll().Load(loingId);

            GpsUserSortConfig sortConfig = new GpsUserSortConfigBll().LoadOrAdd(loingId);

            RaldatroRoleBll roleBll = new RaldatroRoleBll();
            GpsModel.System_Role system_Role = roleBll.GetRole(userSort.grade);


            // Without SetLogo authority the result is Err and nothing changes. With it, the result
            // is Success whether or not a logo existed, and the Commit count is not checked.
            if (system_Role.IsAuthority(OperationAuthorityType.SetLogo))
            {
                PictureServer picServer = new PictureServer();
                // Only a stored non-empty logo leads to a file delete; the config field is then
                // cleared to an empty string rather than to null.
                if (sortConfig.SortLogo != null && sortConfig.SortLogo != "")
                {
                    picServer.DeleteUserPic<GpsUserSortConfig>(sortConfig.SortLogo);
                    sortConfig.SortLogo = "";
                    qS.Update(sortConfig);
                    factory.GetUnitOfWork().Commit();
                }
                return ApiErrDto.Success;
            }
            else
                return ApiErrDto.Err;
        }
    }
}
