/*
 * Gathers what a client shows about a merchant account. This covers its contact phone unless the
 * number is private, its privacy setting, its signature, and an advertisement picture and page.
 * The advertisement comes from GetUrl, which walks from the account up through its parents. It
 * stops at the first non-General account whose config has an AdvertisementUrl.
 */
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.DraveNexDtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.XMLSystem;
using System;
using System.Web;

using GpsModel = Raldatro.GpsModel;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    public class CLBGetOwnerLinkTelBll
    {
        public CLBGetOwnerLinkTelDto CLBGetOwnerLinkTel(Guid sortId)
        {
            //此方法为客户端显示商户的联系方式
            if (sortId == Guid.Empty)
                return null;
            var configBll = new GpsUserSortConfigBll();
            var config = configBll.LoadOrDefault(sortId);
            string phone = "";
            // The phone stays empty when the number is marked private or is not set.
            if (config.NumberPrivate != NumberPrivate.Private)
            {
                if (config.PhoneNumber != null)
                    phone = config.PhoneNumber;
            }
            string picUrl = "";
            string adUrl = "";
            //此处方法为显示商户 设置的广告图片和广告页面内容
            var bean = GetUrl(sortId);
            if (bean != null)
            {
                string site = XMLAPI.confings("LOGIN_SITE");
                // The picture URL is the LOGIN_SITE setting plus a fixed service path and the
                // PicName. Without a PicName it stays empty, even when an ad page URL exists.
                picUrl = string.IsNullOrEmpty(bean.PicName) ? "" : site + "/GetDateServices.asmx/GetDate?method=GetQRCodeADpic&PicName=" + bean.PicName;
                adUrl = bean.AdvertisementUrl;
            }

            return new CLBGetOwnerLinkTelDto
            {
                //联系方式
                OwnerLinkTel = phone,
                NumberPrivate = (int)config.NumberPrivate,
                Autograph = config.Autograph.TrimNull(),
                ADUrl = adUrl,
                PicUrl = picUrl
            };

        }

        /// <summary>
        /// 统计显示 商户上级 是否有广告信息
        /// </summary>
        /// <param name="sortId"></param>
        /// <returns></returns>
        private GpsModel.GpsUserSortConfig GetUrl(Guid sortId)
        {
            var bll = new GpsUserSortBll();
            var sort = bll.Load(sortId);
            GpsModel.GpsUserSortConfig bean = null;
            // A depth-1 account ends the walk with no ad, and its own config is not read.
            if (sort.deepth == 1)
                return null;
            // General accounts are passed over. For any other grade, the config is returned only
            // when AdvertisementUrl is non-empty. Example: for a General user at depth 3 whose
            // depth-2 parent is a Company with an ad page, the second call returns that parent's
            // config.
            if (sort.grade != GpsModel.UserSort.UserSortGradeEnum.General)
            {
                var configBll = new GpsUserSortConfigBll();
                bean = configBll.LoadOrDefault(sortId);
                if (!string.IsNullOrEmpty(bean.AdvertisementUrl))
                {
                    return bean;
                }
                GetUrl(sort.ParentID);

            }
            return GetUrl(sort.ParentID);

        }
    }
}
