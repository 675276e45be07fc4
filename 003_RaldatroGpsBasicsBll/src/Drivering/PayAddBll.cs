/*
 * Creates a payment configuration record from the given pay type, app id, merchant id, keys and
 * annotation, inserts it and commits. It returns 200 when the commit affects rows and 500
 * otherwise.
 */
using Raldatro.GpsBasicsBll.OtherConfig;
using Raldatro.GpsModel.VerifyMessage;
using Raldatro.LocationService.Dtos;
using ErrEnumDto = Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.Drivering
{
    /// <summary>
    /// 新增付费方式
    /// </summary>
    public class PayAddBll
    {
        /// <summary>
        /// 新增付费方式
        /// </summary>
        /// <returns></returns>
        public ErrEnumDto.ApiErrDto PayAdd(int paytype, string appId,string merchantsId, string payKey, string privateKey,string annotation)
        {      
            var db = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var query = db.CreatePaymentConfig();
            // This method performs no lookup before inserting, so each call adds a new record.
            var model = new PaymentConfig();
            model.PayType = paytype;
            model.AppId = appId;
            model.MerchantsId = merchantsId;
            model.PrivateKey = privateKey;
            model.PayKey = payKey;
            model.Annotation = annotation;
            query.Insert(model);
            // A positive commit count means the insert was saved and maps to 200; otherwise the
            // result is 500.
            return db.GetUnitOfWork().Commit() > 0 ? (ErrEnumDto.ApiErrDto)200 : (ErrEnumDto.ApiErrDto)500;
        }
    }
}
