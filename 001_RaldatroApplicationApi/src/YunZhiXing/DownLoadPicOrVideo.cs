/*
 * Serves a stored media file as a download. A non-empty fileName selects the picture store;
 * otherwise the "video" parameter is looked up in the video store. Each store is created from the
 * service locator's IFileStoreFactory for its model type.
 */
using Raldatro.Framework.FileStore;
using Raldatro.GpsModel.MultiMedia;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.YunZhiXing
{
    [VerifyAttribute.VerifyAuth(true)]
    public class DownLoadPicOrVideo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DownLoadPicOrVideo; }
        }

        protected override object HandleRequest()
        {
            var picName = GetParameters("fileName");
            if (!string.IsNullOrEmpty(picName))
            {
                //图片
                var fileStoreFactory = ServiceLocator.Instance.GetService<IFileStoreFactory>();
                var operater = fileStoreFactory.CreateFileStore<GpsPicList>();
                byte[] pic = operater.Get(picName);
                // Pictures are always sent as image/jpeg. A missing file yields FailFile, not a
                // JSON error.
                if (pic != null)
                    return Response.SuccessFile(picName, pic, "image/jpeg");
                return Response.FailFile();
            }
            //视频
            var videoName = GetParameters("video");
            var ContentType = GetParameters("ContentType");
            var fileVideoStoreFactory = ServiceLocator.Instance.GetService<IFileStoreFactory>();
            var videoOperater = fileVideoStoreFactory.CreateFileStore<GpsVideoList>();
            byte[] video = videoOperater.Get(videoName);
            // Videos use the caller's ContentType when given and video/mp4 otherwise; for example,
            // ContentType=video/webm is passed through unchanged.
            if (video != null)
                return Response.SuccessFile(picName, video, !string.IsNullOrEmpty(ContentType) ? ContentType : "video/mp4");
            return Response.FailFile();
        }
    }
}
