/*
 * Deletes one stored picture by its Id for an authenticated, experience-checked session. It
 * refuses with code 50019 when the session has no power over the picture's device, and returns 500
 * when nothing was deleted.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Multimedia;
using System;

namespace Raldatro.Application.Api.Multimedia
{
    [VerifyAuth(true)]
    [VerifyExperience(true)]
    public class DeletePicture : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DeletePicture; }
        }

        protected override object HandleRequest()
        {
            Guid custid = LogingSession.id;
            Guid id=Guid.Parse(GetParameters("Id"));
            var picture = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<Raldatro.LocationService.Infrastructure.IRepositoryFactory>().CreateGpsPicList().Load(id);
            // The device check runs only when the picture loads, so an unknown Id skips it and
            // reaches the delete, which then fails with 500.
            if (picture != null && new Raldatro.GpsBasicsBll.Authe.BusinessVerification().IsUseEquipment(LogingSession, picture.Macid) == Raldatro.GpsBasicsBll.Authe.VerificationEnum.NoPower)
                return Response.Fail(lang("loginCk"), 50019);
            GpsPictureListBll delete = new GpsPictureListBll();
            int count=delete.Delete(id);
            if (count < 1)
                return Response.Fail("", 500);
            return Response.Success("");
        }
    }
}
