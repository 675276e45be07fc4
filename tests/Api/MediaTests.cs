using System;
using System.Text;
using System.Web;
using Xunit;

namespace Raldatro.Tests.Api
{
    public class MediaTests
    {
        [Fact]
        public void UploadedFilesAreKeptInTheFileStoreAndDownloadedFromIt()
        {
            var mds = Session.SignIn();
            var text = "picture " + Guid.NewGuid().ToString("N");
            var up = ApiSite.Upload("MultiMediaUpload", "FileData", "a.jpg", Encoding.UTF8.GetBytes(text), "mds", mds)["data"][0];
            Assert.Equal(text, ApiSite.Call("MultiMediaDown", "mds", mds, "fileName", (string)up["fileName"], "UploadDate", (string)up["UploadDate"]));
            Assert.Equal("500", (string)ApiSite.Json("MultiMediaUpload", "mds", mds)["errorCode"]);

            var banner = ApiSite.Upload("UploadPictures", "file", "b.png", Encoding.UTF8.GetBytes("banner " + text), "mds", mds);
            Assert.Equal("banner " + text, ApiSite.Call("DownloadPicNoMds", "PicName", (string)banner["fileUrl"]));

            // A machine's screen pictures: kept with its document, read back through the link given.
            var plate = "P" + text.Substring(8, 10);
            ApiSite.Call("MachineZHAdd", "mds", mds, "UnitId", Session.AccountId, "PlateNumber", plate, "Macid", "M" + plate);
            var id = (string)ApiSite.Json("MachineZHList", "mds", mds, "page", "1", "limit", "5", "custid", Session.AccountId, "searchInput", plate)["data"]["rows"][0]["Id"];
            ApiSite.Upload("MachineZHUploadPictures", "fileone", "p.jpg", Encoding.UTF8.GetBytes("screen " + text), "mds", mds, "id", id);
            var link = HttpUtility.ParseQueryString(new Uri((string)ApiSite.Json("MachineZHGetPictures", "mds", mds, "id", id, "keys", "pic1")["data"][0]["Value"]).Query);
            Assert.Equal("screen " + text, ApiSite.Call(link["method"], "mds", mds, "fileName", link["fileName"]));
        }
    }
}
