/*
 * Stores multimedia sent for a device. DataType picks between two paths: an uploaded audio file is
 * renamed and saved as voice, and text is saved with the current UTC time. Any other type, or
 * audio with no file, leaves num at zero and fails with 500. On success the stored file name
 * (empty for text) and a timestamp are returned.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using Raldatro.GpsModel.MultiMedia;
using Raldatro.GpsModel.Responses;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 多媒体上传
    /// </summary>
    [Raldatro.Application.Api.VerifyAttribute.VerifyAuth(true)]
    public class PostMultimedia : ResponseOutput
    {
        /// <summary>
        /// method name
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.PostMultimedia;
            }
        }

        /// <summary>
        /// Handle Request
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            var Macid = GetParameters("Macid");
            var type = Extend.ToEnum<TypeEnum>(GetParameters("DataType"));
            var content = GetParameters("Content");
            var bll = new GpsBasicsBll.GuanAiBao.Multimedia();
            int num = 0;
            var fileName = "";
            // The switch works on the int value; types other than Audio and Text match no case and
            // store nothing.
            switch ((int)type)
            {
                case (int)TypeEnum.Audio:
                    ParametFileData FILEDATA = GetFile("FileData");
                    if (FILEDATA == null) break;
                    // The extension is the text after the last dot, so "rec.amr" gives "amr". If
                    // there is no dot, LastIndexOf gives -1 and the whole name is kept.
                    var FileType = FILEDATA.FileName.Substring(FILEDATA.FileName.LastIndexOf(".") + 1);
                    // The new name is the Macid, then "_S_", then the UTC time as 18 digits down
                    // to ten-thousandths of a second, then the extension.
                    FILEDATA.FileName = string.Format("{0}_S_{1:yyyyMMddHHmmssffff}.{2}", Macid, DateTime.UtcNow, FileType);
                    fileName = FILEDATA.FileName;
                    num = bll.InsertVoice(Macid, FILEDATA);
                    break;
                case (int)TypeEnum.Text:
                    var date = System.DateTime.UtcNow;
                    num = bll.InsertText(Macid, content, date);
                    break;
            }

            if (num == 0)
            {
                return Response.Fail("", 500);
            }
            // DateStampe comes from a fresh UtcNow rather than the time used in the file name or
            // text record, so it can differ slightly.
            return Response.Success("", new { Name = fileName, DateStampe = Extend.GetTime(DateTime.UtcNow) });
        }

    }
}
