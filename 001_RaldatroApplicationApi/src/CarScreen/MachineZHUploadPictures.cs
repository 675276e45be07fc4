/*
 * Two endpoints that require authentication upload a picture for the record named by the "id"
 * parameter. Each reads its own form file and passes it to MachineZHPictureBll.Upload under a
 * different slot label, "pic1" or "pic2". Any result other than ApiErrDto.Success becomes a
 * failure response with code 500.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.CarScreen;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Framework.FileStore;
using Raldatro.GpsModel.Responses;
using System;

namespace Raldatro.Application.Api.CarScreen
{
    [VerifyAuth(true)]
    public class MachineZHUploadPictures : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.MachineZHUploadPictures; } }
        protected override object HandleRequest()
        {
            // Guid.Parse throws on a missing or malformed id, so no upload is attempted for such
            // requests.
            Guid sortId = Guid.Parse(GetParameters("id"));
            ParametFileData file = GetFile("fileone");
            ApiErrDto result = new MachineZHPictureBll().Upload("pic1", file, sortId);
            if (result != ApiErrDto.Success) return Response.Fail("", 500);
            return Response.Success("");
        }
    }

    [VerifyAuth(true)]
    public class MachineZHUploadPicturesTwo : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.MachineZHUploadPicturesTwo; } }
        protected override object HandleRequest()
        {
            Guid sortId = Guid.Parse(GetParameters("id"));
            ParametFileData file = GetFile("fileTwo");
            ApiErrDto result = new MachineZHPictureBll().Upload("pic2", file, sortId);
            if (result != ApiErrDto.Success) return Response.Fail("", 500);
            return Response.Success("");
        }
    }
}
