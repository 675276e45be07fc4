/*
 * Reads a baby avatar by file name from the Baby file store, the same store BabyInfo.UpdateHead
 * writes to, and returns its bytes or null.
 */
using Raldatro.Framework.FileStore;
using Raldatro.GpsModel.GuanAibao;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.GuanAiBao
{
    public class DownGuanAiBaoBabyPicBll
    {
        public byte[] DownGuanAiBaoBabyPic(string fileName)
        {
            if (fileName == null)
                return null;
            IFileStoreFactory lg = ServiceLocator.Instance.GetService<IFileStoreFactory>();
            IFileStore itemFileStore = lg.CreateFileStore<Baby>();
            // A null name returns null before the store is touched, and a missing file also
            // returns null.
            byte[] data = itemFileStore.Get(fileName);
            if (data == null)
                return null;
            return data;

        }
    }
}
