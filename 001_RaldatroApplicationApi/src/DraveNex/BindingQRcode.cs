/*
 * Binds a QR code, given by its id, to a plate number and contact phone for the logged-in user.
 * BindingQRcodeBll does the binding and sets the fail message and code by reference. The file also
 * holds CheckIsBinding, a plain class outside the request pipeline. It checks through the
 * repository factory whether any QR code record belongs to a user.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using System;
using System.Linq;
using Raldatro.GpsBasicsBll.YunZhiXing;
using Raldatro.GpsModel.DraveNex;
using Raldatro.Framework.Infrastructure;

namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 二维码绑定
    /// </summary>
    [VerifyAuth(true)]
    public class BindingQRcode : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.BindingQRcode;
            }
        }

        /// <summary>
        /// 业务方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            string describe = string.Empty;
            int resultParam = 500;
            // id is required: a missing or malformed value makes new Guid throw before the
            // business layer is reached.
            Guid id = new Guid(GetParameters("id"));
            string plateNumber = GetParameters("plateNumber");
            string linkTel = GetParameters("linkTel");
            // The session user id is passed first, so the binding is made for the caller and not
            // for a user named in the request.
            bool result = new BindingQRcodeBll().BindingQRcode(LogingSession.id, id, plateNumber, linkTel, ref describe, ref resultParam);
            if (result)
                return Response.Success("");
            else
                return Response.Fail(describe, resultParam);
        }
    }

    /// <summary>
    /// 是否已绑定(不接口化) 
    /// </summary>
    [Obsolete("业务类待转移", false)]
    public class CheckIsBinding
    {
        /// <summary>
        /// 业务方法
        /// </summary>
        /// <returns></returns>
        public bool IsBinding(Guid userId)
        {
            // The repository factory is fetched from the service locator on each call; nothing is
            // kept between calls.
            var repository = LocationService.Infrastructure.ServiceLocator.Instance.GetService<LocationService.Infrastructure.IRepositoryFactory>();
            IRepository<QRCodeInfo, Guid> qrCodeRepository = repository.CreateQRCodeInfo();
            // Take(1) followed by FirstOrDefault gives the first QR code row whose UserId matches,
            // or null when none does.
            var result = ((IQuery<QRCodeInfo>)qrCodeRepository).Query().Where(c => c.UserId == userId).Take(1).FirstOrDefault();

            // A null row means no QR code is recorded for this user.
            if (result == null)
            {
                return false;
            }
            return true;
        }
    }
}
