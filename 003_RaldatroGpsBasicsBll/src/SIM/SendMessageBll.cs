/*
 * Sends an SMS to a SIM through its supplier's remote service and records each successful send as
 * a Message row. The two public entry points find the SIM either by ICCID or by SIM card number,
 * and both then use RecordSendMessage. RecordSendMessage calls RemoteSendMessage and inserts and
 * commits a record only after the remote send succeeds. Failures are logged or returned as false
 * rather than thrown.
 */
using Raldatro.Framework.Log;
using Raldatro.GpsModel.SIM;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.SIM
{
    /// <summary>
    /// 发送短信
    /// </summary>
    public class SendMessageBll
    {
        #region 发送短信
        /// <summary>
        /// 发送短信
        /// </summary>
        /// <param name="content">发送内容</param>
        /// <param name="iCCID">sim卡号</param>
        /// <returns></returns>
        public bool SendMessage(string content, string iCCID, ref Guid messageId)
        {
            // messageId is assigned only when the record is committed; on false it keeps the
            // caller's value.
            try
            {
                var iRepositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var iMessageSim = iRepositoryFactory.CreateSIM();
                var messageSim = iMessageSim.Query().FirstOrDefault(row => row.ICCID == iCCID);
                // An unknown ICCID stops here, before any remote call.
                if (messageSim == null) return false;
                //发送
                return RecordSendMessage(content, iCCID, ref messageId);
            }
            catch (Exception er)
            {
                Logger.Error(er.Message, er);
                return false;
            }
        }

        /// <summary>
        /// 发送短信
        /// </summary>
        /// <param name="content">发送内容</param>
        /// <param name="sim">sim卡</param>
        /// <returns></returns>
        public bool SendMessageSim(string content, string sim, ref Guid messageId)
        {
            try
            {
                var iRepositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var iMessageSim = iRepositoryFactory.CreateSIM();
                // Looks the SIM up by SimCard number and passes its ICCID on, so messages from
                // both entry points are recorded by ICCID.
                var simInfo = iMessageSim.Query().FirstOrDefault(row => row.SimCard == sim);
                if (simInfo == null) return false;
                //发送
                return RecordSendMessage(content, simInfo.ICCID, ref messageId);
            }
            catch (Exception er)
            {
                Logger.Error(er.Message, er);
                return false;
            }
        }

        /// <summary>
        /// 发送短信数据录入
        /// </summary>
        /// <param name="content"></param>
        /// <param name="iCCID"></param>
        /// <returns></returns>
        private bool RecordSendMessage(string content, string iCCID, ref Guid messageId)
        {
            //增加短信到数据表
            var status = false;
            // The remote send happens before anything is written, so a failed send leaves no
            // Message row and a stored SendStatus is always true.
            var remote = RemoteSendMessage(status, iCCID, content);
            if (remote)
            {
                var iRepositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var iMessage = iRepositoryFactory.CreateMessage();
                var gpsMesage = new Message();
                gpsMesage.Content = content;
                gpsMesage.ICCID = iCCID;
                gpsMesage.SendStatus = remote;
                iMessage.Insert(gpsMesage);

                var result = iRepositoryFactory.GetUnitOfWork().Commit();
                // Commit must report at least one affected row before the generated Id is handed
                // back; otherwise false is returned even though the SMS was sent.
                if (result > 0)
                {
                    messageId = gpsMesage.Id;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 远程发送短信
        /// </summary>
        /// <param name="status"></param>
        /// <param name="iCCID"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        private bool RemoteSendMessage(bool status, string iCCID, string content)
        {

            try
            {
                // GetSupplier looks the SIM up by ICCID itself, and GetSIMInfo is called again
                // here for the SimCard number the service needs.
                Supplier supplier = GetSupplier(iCCID);
                SIMInfo sim = GetSIMInfo(iCCID);
                Raldatro.CardManager.RemoteService.IService service = new SimService().ReturnService(supplier);
                bool result = service.SendSms(sim.SimCard, content);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                return false;

            }
        }
        /// <summary>
        /// Returns null when no supplier matches the SIM's SupplierId.
        /// </summary>
        private Supplier GetSupplier(string iCCID)
        {
            var iRepositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var iSupplier = iRepositoryFactory.CreateSupplier();
            var sim = GetSIMInfo(iCCID);
            var supplier = iSupplier.Query().FirstOrDefault(c => c.Id == sim.SupplierId);
            return supplier;
        }
        /// <summary>
        /// Returns the first SIM with that ICCID, or null.
        /// </summary>
        private SIMInfo GetSIMInfo(string iCCID)
        {
            var iRepositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var iSIM = iRepositoryFactory.CreateSIM();
            var sim = iSIM.Query().FirstOrDefault(c => c.ICCID == iCCID);
            return sim;
        }
        #endregion
    }
}
