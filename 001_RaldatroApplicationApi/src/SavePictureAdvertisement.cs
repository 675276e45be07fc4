/*
 * Adds a picture advertisement record on behalf of the logged-in user. HandleRequest reads the
 * picture name, link URL and advertisement type from the request parameters. It looks up the
 * uploader's username from the session id and fills a new PictureAdvertisement with these values
 * and a fresh Id. It then inserts and commits the record and returns a fixed success message,
 * without validating any input.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel.Advertisings;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 图片广告添加
    /// </summary>
    [VerifyAuth(true)]
    public class SavePictureAdvertisement : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SavePictureAdvertisement; }
        }

        protected override object HandleRequest()
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<PictureAdvertisement, Guid> pictureAdvertisementrepository = repositoryFactory.CreatePictureAdvertisement();
            PictureAdvertisement pictureAdvertisement = new PictureAdvertisement();

            string picName = GetParameters("picName");
            Guid uid = LogingSession.id;
            // A missing or empty Url is stored as an empty string rather than null.
            var Url = string.IsNullOrEmpty(GetParameters("Url")) ? "" : GetParameters("Url");
            // The uploader's current username is copied onto the record, so it is stored alongside
            // the uploader id.
            string username = new GpsUserSortBll().Load(uid).username;
            AdvertisementTypeEnum type = GetParameters("type").ToEnum<AdvertisementTypeEnum>();
            #region 组装实体PictureAdvertisement
            pictureAdvertisement.Id = Guid.NewGuid();
            pictureAdvertisement.PicName = picName;
            pictureAdvertisement.UploadUserId = uid;
            pictureAdvertisement.UploadUserName = username;
            pictureAdvertisement.Type = type;
            pictureAdvertisement.Url = Url;
            #endregion
            pictureAdvertisementrepository.Insert(pictureAdvertisement);

            // The insert is persisted only by this commit, and success is returned once it
            // finishes.
            repositoryFactory.GetUnitOfWork().Commit();
            return Response.Success("成功");
        }
    }
}
