/*
 * Fetches a user avatar's bytes by file name, passing the lookup to UserInfo.GetUserPic and
 * returning null for an empty name or missing data.
 */
using Raldatro.Framework.FileStore;
using Raldatro.GpsModel.GuanAibao;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.GuanAiBao
{
    public class DownGuanAiBaoUserPicBll
    {
        /// <summary>
        /// 下载用户头像
        /// </summary>
        /// <param name="fileName">头像的名字</param>
        public byte[] DownGuanAiBaoUserPic(string fileName)
        {

            // An empty name as well as null returns null without calling UserInfo.
            if (string.IsNullOrEmpty(fileName))
                return null;
            UserInfo bll = new UserInfo();
            byte[] data = bll.GetUserPic(fileName);
            if (data == null)
                return null;
            return data;

        }

    }
}
