/*
 * Deletes one sent message by id, then passes the receiving user sort record to the repository's
 * Update. It finishes with a single commit through the DAL factory's unit of work.
 */
using System;
using System.Linq;
using DBAccess.Entity;
using Raldatro.GpsModel;
using Raldatro.Framework.Infrastructure;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 修改消息状态
    /// </summary>
    public class UpdateMsgStatusBll
    {
        /// <summary>
        /// 修改消息状态
        /// </summary>
        /// <param name="message_id"></param>
        /// <param name="receive_id"></param>
        /// <returns></returns>
        public bool UpDataMsgInfo(int message_id, Guid receive_id)
        {
            int? result = 0;
            var _dalFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var _repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = _repositoryFactory.CreateGpsUserSort();
            var repDal = _dalFactory.CreateDal<gpsSendInfo>();
            // Single throws InvalidOperationException when no message, or more than one, has this
            // id, so nothing is deleted in that case.
            gpsSendInfo msg=repDal.Query().Where(row => row.id == message_id).Single();
            repDal.Delete(msg);
            result = result + 1;
            if (result>0)
            {
                // The user sort record is handed to Update without any field being changed.
                var gpsUserEntity = repository.Load(receive_id);
                repository.Update(gpsUserEntity);
                // The commit's result is not checked; true is returned once it completes without
                // throwing.
                _dalFactory.GetUnitOfWork().Commit();
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
