/*
 * Builds the picture list for the top of the app home screen. The four newest picture adverts by
 * AddTime become DTOs whose image URL points at a download service on the current request's scheme
 * and host. When no adverts exist, three default banner images, 0.JPG to 2.JPG under /Banner/, are
 * returned instead. Any exception is logged and the method returns null, so callers must allow for
 * null.
 */
using Raldatro.GpsModel.Advertisings;
using Raldatro.LocationService.Dtos.BannersDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Raldatro.GpsBasicsBll.Banners
{
    public class GetAppHomeTopPictureListBll
    {
        /// <summary>
        /// 查询app首页顶部图片
        /// </summary>
        public List<GetAppHomeTopPictureListDto> GetAppHomeTopPictureList()
        {

            try
            {
                // This needs a current web request; outside one, reading Request throws, and the
                // catch below turns that into null.
                HttpContext current = HttpContext.Current;
                string url = string.Format("{0}://{1}", current.Request.Url.Scheme, current.Request.Url.Host);

                IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var adsRepository = repositoryFactory.CreatePictureAdvertisement();

                //排序
                var topPicture = adsRepository.Query().OrderByDescending(o => o.AddTime).Take(4).ToList();
                List<GetAppHomeTopPictureListDto> list = new List<GetAppHomeTopPictureListDto>();
                // The defaults apply only when the query found no adverts, and in that case the
                // loop below adds nothing.
                if (topPicture.Count == 0)
                {
                    //默认三张
                    for (int i = 0; i < 3; i++)
                    {
                        list.Add(new GetAppHomeTopPictureListDto
                        {
                            ImgName = i + ".JPG",
                            ImgVersion = DateTime.Parse("2015-06-23").GetTime(),
                            ImgUrl = url + "/Banner/" + i + ".JPG",
                            ContentUrl = ""
                        });
                    }
                }
                int count = 0;
                foreach (var advert in topPicture)
                {
                    if (count == 4) break;

                    list.Add(new GetAppHomeTopPictureListDto
                    {
                        ImgVersion = advert.AddTime.GetTime(),
                        ImgUrl = url + "/GetDateServices.asmx/GetDate?method=DownloadPicNoMds&PicName=" + advert.PicName,
                        ContentUrl = advert.Url,
                        ImgName = advert.PicName
                    });
                    count++;
                }
                return list;
            }
            catch (Exception e)
            {
                Framework.Log.Logger.Error(e.ToString(), null);
                return null;
            }
        }
    }
}
