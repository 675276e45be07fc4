/*
 * Fetches stored pictures for a record id and a list of picture keys. The LOGIN_SITE configuration
 * value is passed to MachineZHPictureBll.DownloadPhoto as its host argument, and whatever it
 * returns goes back as success.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.CarScreen;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Framework.FileStore;
using Raldatro.GpsModel.Responses;
using System;
using Raldatro.XMLSystem;
namespace Raldatro.Application.Api.CarScreen
{
    [VerifyAuth(true)]
    public class MachineZHGetPictures : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.MachineZHGetPictures; } }
        protected override object HandleRequest()
        {
            Guid sortId = Guid.Parse(GetParameters("id"));
            // Split(',') keeps empty entries, so "pic1,,pic2" passes three keys, one of them
            // empty.
            string[] keys = GetParameters("keys").Split(',');
            string host = XMLAPI.confings("LOGIN_SITE");
            MachineZHPictureBll bll = new MachineZHPictureBll();
            return Response.Success("", bll.DownloadPhoto(sortId, host, keys));
        }
    }
}
