/*
 * Builds the home-page banner list from the picture advertisement repository. It takes the four
 * newest pictures of type All and turns each into an entry whose link calls the DownloadPic method
 * with the session's mds and the picture name. When no such picture exists, three fixed default
 * entries pointing at the site's Banner folder are returned instead.
 */
using Raldatro.GpsModel.Advertisings;
using Raldatro.LocationService.Infrastructure;
using Raldatro.XMLSystem;
using Raldatro.Application.Api.ApiToBll;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.Application.Api.Banners
{
    /// <summary>
    /// App主页列表
    /// </summary>
    [Obsolete("五星APP使用"), VerifyAuth(true)]
    public class GetAppHomeTopList : ResponseOutput
    {
        /// <summary>
        /// 接口queryID
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.GetAppHomeTopList; }
        }

        /// <summary>
        /// 处理返回结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            var CTWeb = XMLAPI.confings("LOGIN_SITE");

            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repoPictur = factory.CreatePictureAdvertisement();//图片表
            var userid = LogingSession.id;

            // Selects only pictures whose Type equals PictureTypeEnum.All, newest AddTime first,
            // and keeps at most four.
            var arrlist = repoPictur.Query().Where(o => o.Type == (int)PictureTypeEnum.All)
                .OrderByDescending(o => o.AddTime).Take(4).ToList();
            List<object> OutData = new List<object>(); //输出数据
            // When there are no stored pictures, entries 0.JPG, 1.JPG and 2.JPG under
            // CTWeb/Banner/ are added. The foreach below then has nothing to add, so these three
            // entries are what the final Success returns.
            if (arrlist.Count == 0)
            {
                for (int i = 0; i < 3; i++)
                {
                    OutData.Add(new
                        {
                            Banner_Value = i.ToString() + ".JPG",
                            AddTime = DateTime.Parse("2015-06-23").GetTime(),
                            Banner_Remark = CTWeb + "/Banner/" + i.ToString() + ".JPG"
                        });
                }
                Response.Success("");
            }
            var countid = 0;
            foreach (var tb in arrlist)
            {
                // Caps the output at four entries, the same limit as Take(4) above.
                if (countid == 4)
                { break; }
                OutData.Add(new
                {
                    AddTime = tb.AddTime.GetTime(),
                    Banner_Remark = CTWeb + "GetDateServices.asmx/GetDate?method=DownloadPic&mds=" + LogingSession.mds + "&PicName=" + tb.PicName,
                    Banner_Value = tb.Url,
                    Banner_Name = tb.PicName
                });
                countid++;
            }
            var Output = Response.Success("", OutData);
            return Output;
        }
    }
}
