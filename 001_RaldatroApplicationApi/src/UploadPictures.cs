/*
 * Saves the uploaded "file" into the PictureAdvertisement file store under a generated unique
 * name. It returns that name as fileUrl, along with empty type and message fields.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel.Advertisings;
using Raldatro.GpsModel.Responses;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 上传图片
    /// </summary>
    [VerifyAuth(true)]
    public class UploadPictures : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.UploadPictures; }
        }
        
        protected override object HandleRequest()
        {
            ParametFileData fileData = GetFile("file");
            // The extension keeps its dot: "a.b.png" gives ".png". A name with no dot makes
            // Substring throw, and a missing file leaves fileData null; both end as a 500 failure
            // through Output.
            string filetype = fileData.FileName.Substring(fileData.FileName.LastIndexOf("."));
            // The stored name is a generated ID, an underscore and the current UTC tick count,
            // followed by the extension. Two uploads of the same file therefore get different
            // stored names.
            string filename = RaldatroKit.Lib.StrLib.Token.GenerateStringID() + "_" + DateTime.UtcNow.Ticks.ToString() + filetype; /*保存到服务器的名称*/
           
            IFileStoreFactory factory = ServiceLocator.Instance.GetService<IFileStoreFactory>();
            var fasStatistics = factory.CreateFileStore<PictureAdvertisement>();
            fasStatistics.Save(filename, fileData.FileData, 0, fileData.FileData.Length);

            string message = string.Empty;

            var id = string.Empty;


            if (fileData.FileName.Length > 0)
            {
                // The anonymous object is returned as is and serialized by Output, without being
                // wrapped by Response.Success.
                return new { type = id, message = message, fileUrl = filename }; ;
            }
            else
            {
                return Response.Fail("上传图片！", 500);
            }

        }
    }
}
