/*
 * Reports the status of one SIM card, found by ICCID or by SIM number. GetData calls GetDataSim,
 * which refreshes the card through RefreshSIMBll.SetData and formats the refreshed values. If that
 * throws, the message goes back through errorInfo and a dto is built from the stored record
 * instead. When SetData returns nothing, the stored fields are used with default formatting.
 */
using Raldatro.Framework.Log;
using Raldatro.GpsModel.SIM;
using Raldatro.LocationService.Dtos.SIMDtos;
using Raldatro.LocationService.Infrastructure;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.SIM
{
    public class SelectSIMStatusBll
    {
        /// <summary>
        /// An unknown ICCID passes null on, and GetDataSim then returns an empty dto.
        /// </summary>
        public SelectSIMDto SelectSIMStatus(string ICCID, ref string errorInfo)
        {
            IRepositoryFactory fatory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = fatory.CreateSIM();
            var model = repository.Query().FirstOrDefault(c => c.ICCID == ICCID);
            return GetData(ref errorInfo, model);
        }

        public SelectSIMDto SelectSIMStatusSim(string sim, ref string errorInfo)
        {
            IRepositoryFactory fatory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = fatory.CreateSIM();
            var model = repository.Query().FirstOrDefault(row => row.SimCard == sim);
            // Unlike the ICCID path, an unknown SIM number returns null instead of an empty dto.
            if (model == null)
            {
                return null;
            }
            return GetData(ref errorInfo, model);
        }

        private SelectSIMDto GetData(ref string errorInfo, SIMInfo model)
        {
            try
            {
                return this.GetDataSim(model);
            }
            catch (System.Exception ex)
            {
                Logger.Error(ex.Message, ex);
                errorInfo = ex.Message;
                SelectSIMDto dto = new SelectSIMDto();
                // Reached only with a non-null model, since GetDataSim returns early on null.
                dto.ICCID = model.ICCID;
                // Keeps only the date part but prints it in the culture's default pattern, so a
                // midnight time still appears, unlike the yyyy-MM-dd after a refresh.
                dto.LastActivationDate = model.LastActivationDate.Date.ToString();
                dto.PackageType = model.PackageType;
                dto.SIMCard = model.SimCard;
                dto.SurplusFlow = model.SurplusFlow.HasValue ? model.SurplusFlow.ToString() : "";
                dto.Balance = model.Balance.HasValue ? model.Balance.ToString() : "";
                dto.ExpirationDate = model.ExpirationDate.HasValue ? model.ExpirationDate.Value.Date.ToString() : "";

                return dto;
            }
        }

        public SelectSIMDto GetDataSim(SIMInfo model)
        {
            SelectSIMDto dto = new SelectSIMDto();
            if (model == null) return dto;

            List<SIMInfo> sims = new List<SIMInfo>();
            sims.Add(model);

            RefreshSIMBll refreshSIMBll = new RefreshSIMBll();
            // Only this one card is passed; if several entries came back, the loop below would
            // leave the last one's values.
            var data = refreshSIMBll.SetData(sims);
            if (data.Count == 0)
            {
                dto.ICCID = model.ICCID;
                dto.LastActivationDate = model.LastActivationDate.ToString();
                dto.PackageType = model.PackageType;
                dto.SIMCard = model.SimCard;
                dto.SurplusFlow = model.SurplusFlow.HasValue ? model.SurplusFlow.ToString() : "";
                dto.Balance = model.Balance.HasValue ? model.Balance.ToString() : "";
                dto.ExpirationDate = model.ExpirationDate.HasValue ? model.ExpirationDate.Value.ToString() : "";
            }

            foreach (var be in data)
            {
                dto.ICCID = be.ICCID;
                // One decimal place, e.g. 12.34 shows as "12.3"; surplus flow 512 shows as
                // "512(M)".
                dto.Balance = be.Balance.HasValue ? be.Balance.Value.ToString("#0.0") : "";
                dto.ExpirationDate = be.ExpirationDate.HasValue ? be.ExpirationDate.Value.Date.ToString("yyyy-MM-dd") : "";
                dto.SurplusFlow = be.SurplusFlow.HasValue ? be.SurplusFlow.Value.ToString() + "(M)" : "";
                dto.PackageType = be.PackageType;
                dto.SIMCard = be.SimCard;
                dto.LastActivationDate = be.LastActivationDate.ToString("yyyy-MM-dd");
            }
            return dto;
        }
    }
}
