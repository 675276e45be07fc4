/*
 * Updates one user field for a device, chosen by name, and saves it through the repository's unit
 * of work. Plate numbers are first checked with IsExist so a plate stays tied to one macid. The
 * method returns true only when the commit reports more than zero affected rows. Exceptions inside
 * the try are logged and give false.
 */
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;
using Raldatro.Framework.Log;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class modifyGpsInformationBll
    {
        public bool ModifuGpsInfo(string macid, string fieldName, string fieldValue)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserRepositoryFactory = repositoryFactory.CreateGpsUser();
            GpsUserBll gpsUserbll = new GpsUserBll();
            // The user is loaded before the try, so an exception from this lookup is not caught or
            // logged here.
            GpsUser gpsUser = gpsUserbll.LoadByMacid(macid);
            try
            {
                // A fieldName matching no case changes nothing but still runs Update and Commit,
                // so the result depends on what the commit counts.
                switch (fieldName)
                {
                    case "fullName":
                        gpsUser.fullName = fieldValue;
                        break;
                    case "sim":
                        gpsUser.sim = fieldValue;
                        break;
                    case "linkname":
                        gpsUser.linkname = fieldValue;
                        break;
                    case "linktel":
                        gpsUser.linktel = fieldValue;
                        break;
                    case "platenumber":
                        // Checks for a duplicate before assigning, so a plate number already held
                        // by a different macid rejects the whole change. An empty plate is not
                        // checked.
                        if (!string.IsNullOrEmpty(fieldValue) && IsExist(macid,fieldValue))
                            return false;

                        gpsUser.platenumber = fieldValue;
                        break;
                }

                gpsUserRepositoryFactory.Update(gpsUser);
                // A commit count of zero is reported as failure even though no exception occurred.
                return repositoryFactory.GetUnitOfWork().Commit() > 0;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                return false;
            }
        }
        public bool IsExist(string macid, string platenumber)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserRepositoryFactory = repositoryFactory.CreateGpsUser();

            // Matches rows with the same plate but a different macid. The device's own row is
            // excluded, so saving its current plate again passes the check.
            return gpsUserRepositoryFactory.Query().Where(row => row.platenumber == platenumber && row.macid != macid).Count() > 0;
        }
    }
}
