/*
 * Creates a payment-management record holding a device model and its description, with no packages
 * set here. It commits and returns 200 on a positive commit count and 500 otherwise.
 */
using Raldatro.GpsBasicsBll.OtherConfig;
using Raldatro.GpsModel.VerifyMessage;
using Raldatro.LocationService.Dtos;
using ErrEnumDto = Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.Drivering
{
    /// <summary>
    /// 添加付费机型
    /// </summary>
    public class PaymentModelAddBll
    {
        /// <summary>
        /// 添加付费机型
        /// </summary>
        /// <returns></returns>
        public ErrEnumDto.ApiErrDto PaymentModelAdd(string model, string describe)
        {      
            var db = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var query = db.CreatePaymentManage();
            var up = new PaymentManage();
            up.Model = model;
            up.Describe = describe;
            // Packages are attached later by PackageConfigAdd, which loads this record by its id.
            query.Insert(up);
            return db.GetUnitOfWork().Commit() > 0 ? (ErrEnumDto.ApiErrDto)200 : (ErrEnumDto.ApiErrDto)500;
        }
    }
}
