/*
 * Builds a small contact view for a user and one QR code. The user's username goes into LinkTel,
 * and the code's plate number goes into PlateNumber. An empty user id, or a user that cannot be
 * loaded, yields null. A missing QR code only blanks the plate number.
 */
using Raldatro.GpsModel;
using Raldatro.GpsModel.DraveNex;
using Raldatro.LocationService.Dtos.DraveNexDtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using System;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    /// <summary>
    /// 获取用户信息的BLL
    /// </summary>
    public class GetUserInfoBll
    {

        /// <summary>
        /// 查找客户信息的方法
        /// </summary>
        public GetUserInfoDto getUserInfo(Guid id, Guid qrCodeId)
        {
            // Returns before any repository is created. Note that an empty qrCodeId is not checked
            // here.
            if (id == Guid.Empty)
                return null;

            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            var gpsLogin = repositoryFactory.CreateGpsUserSort();

            var qrCodeInfo= repositoryFactory.CreateQRCodeInfo();
            var gpsList = gpsLogin.Load(id); //查询当前用户
            // The QR code is loaded by its row Guid. It is not tied to the user here, so any code
            // id is accepted.
            var qrCodeIn = qrCodeInfo.Load(qrCodeId);



            if (gpsList == null)
            {


                return null;

            }

            GetUserInfoDto reDto = new GetUserInfoDto();


            // LinkTel takes the account's username, not a separate phone field.
            reDto.LinkTel = gpsList.username;
            // A code that is not found gives an empty string rather than null.
            reDto.PlateNumber = qrCodeIn == null ? "" : qrCodeIn.PlateNumber; 



           

            return reDto;

        }
    }
}
