/*
 * Looks up a SIM card and its supplier, either by ICCID or by SIM number, together with a stored
 * Message. It then asks the supplier-specific service from SimService for an SMS reply matching
 * the content, using a time derived from the message's send time. Every lookup goes through a
 * fresh repository from the service locator. Any failure along the way, such as a missing message
 * or SIM row, is logged and yields null.
 */
using Raldatro.CardManager.RemoteService;
using Raldatro.Framework.Log;
using Raldatro.GpsModel.SIM;
using Raldatro.LocationService.Dtos.SIMDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.SIM
{
    public class QueryMessageBll
    {
        public GetReplyMessagDto QueryMessage(string ICCID, string content, Guid messageId, double timeZone)
        {
            // The supplier lookup sits inside the try, so a missing card yields the null result. A
            // null supplier is logged without its account.
            Supplier supplier = null;
            try
            {
                supplier = GetSupplier(ICCID);
                var message = GetMessage(messageId);
                // The send time is shifted by the caller's hour offset and moved one minute
                // earlier before it is passed to QuerySms. For example, a SendTime of 02:00 with
                // timeZone 8 gives 09:59.
                var sendTime = message.SendTime.AddHours(timeZone).AddMinutes(-1);
                // The SIM row is read a second time here, after GetSupplier has already read it.
                // If no row matches, sIMInfo is null and reading SimCard on the next line throws.
                var sIMInfo = GetSIMInfo(ICCID);
                var fault = GetReplyMessage(supplier, sIMInfo.SimCard, sendTime, content);
                return fault;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message + "账号:" + (supplier == null ? null : supplier.Account), ex);
                return null;
            }
        }

        /// <summary>
        /// Matches the card by its SimCard number instead of ICCID and passes that number straight
        /// to QuerySms. The time zone here is a whole number of hours.
        /// </summary>
        public GetReplyMessagDto QueryMessageSIm(string sim, string content, Guid messageId, int timeZone)
        {
            Supplier supplier = null;
            try
            {
                supplier = GetSupplierSim(sim);
                var message = GetMessage(messageId);
                var sendTime = message.SendTime.AddHours(timeZone).AddMinutes(-1);
                var fault = GetReplyMessage(supplier, sim, sendTime, content);
                return fault;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message + "账号:" + (supplier == null ? null : supplier.Account), ex);
                return null;
            }
        }

        /// <summary>
        /// Only Content and IsStateReport are copied from the service result into the returned DTO.
        /// </summary>
        private GetReplyMessagDto GetReplyMessage(Supplier supplier, string simCard, DateTime sendTime, string content)
        {
            GetReplyMessagDto dto = new GetReplyMessagDto();
            var service = (new SimService()).ReturnService(supplier);
            var result = service.QuerySms(simCard, sendTime, content);
            dto.Content = result.Content;
            dto.IsStateReport = result.IsStateReport;
            return dto;
        }

        private Supplier GetSupplier(string ICCID)
        {
            IRepositoryFactory fatory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = fatory.CreateSupplier();
            SIMInfo sim = GetSIMInfo(ICCID);
            // Yields null when no supplier has the SIM's SupplierId. That null is still handed to
            // SimService.ReturnService.
            var supplier = repository.Query().FirstOrDefault(c => c.Id == sim.SupplierId);

            return supplier;
        }
        private Supplier GetSupplierSim(string sim)
        {
            IRepositoryFactory fatory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = fatory.CreateSupplier();
            SIMInfo simInfo = GetSIMInfoSim(sim);
            var supplier = repository.Query().FirstOrDefault(c => c.Id == simInfo.SupplierId);

            return supplier;
        }

        /// <summary>
        /// Returns null for an unknown id, so the SendTime read in the callers throws and they
        /// return null.
        /// </summary>
        private Message GetMessage(Guid id)
        {
            IRepositoryFactory fatory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = fatory.CreateMessage();
            var supplier = repository.Query().FirstOrDefault(c => c.Id == id);
            return supplier;
        }

        private SIMInfo GetSIMInfo(string ICCID)
        {
            IRepositoryFactory fatory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = fatory.CreateSIM();
            var sim = repository.Query().FirstOrDefault(c => c.ICCID == ICCID);
            return sim;
        }
        private SIMInfo GetSIMInfoSim(string sim)
        {
            IRepositoryFactory fatory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = fatory.CreateSIM();
            var row = repository.Query().FirstOrDefault(c => c.SimCard == sim);
            return row;
        }

    }
}
