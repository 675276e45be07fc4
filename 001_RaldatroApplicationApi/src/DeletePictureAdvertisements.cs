/*
 * Deletes the picture advertisements listed in a comma-separated "Guids" parameter. For each one
 * it removes both the database row and the stored image file, using the PictureAdvertisement file
 * store, then commits the row deletions together.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel.Advertisings;
using Raldatro.LocationService.Infrastructure;
using RaldatroKit.Lib.StrLib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 图片广告删除
    /// </summary>
    [VerifyAuth(true)]
    public class DeletePictureAdvertisements : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DeletePictureAdvertisements; }
        }

        protected override object HandleRequest()
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<PictureAdvertisement, Guid> pictureAdvertisementrepository = repositoryFactory.CreatePictureAdvertisement();

            IFileStoreFactory factory = ServiceLocator.Instance.GetService<IFileStoreFactory>();
            var fasStatistics = factory.CreateFileStore<PictureAdvertisement>();
            
            string Guids = GetParameters("Guids");

            // Every item must parse as a Guid. A single bad or empty entry throws before any row
            // or file is touched, and Output reports the exception as a 500 failure.
            string[] str = Guids.Split(',');
            var ls = new List<Guid>();
            foreach (var item in str)
            {
                ls.Add(Guid.Parse(item));
            }

            var list = pictureAdvertisementrepository.Query().Where(o => ls.Contains(o.Id)).ToList();
            foreach (var item in list)
            {
                pictureAdvertisementrepository.Delete(item);
                // File deletions take effect here, one per loop pass, whereas row deletions only
                // take effect at the Commit below.
                fasStatistics.Delete(item.PicName);//删除服务器文件

            }

            repositoryFactory.GetUnitOfWork().Commit();

            return Response.Success("删除成功");
        }
    }
}
