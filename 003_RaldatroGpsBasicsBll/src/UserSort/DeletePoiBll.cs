/*
 * Deletes GpsPOIList rows named in a comma-separated string of GUIDs. DeletePOI parses the ids,
 * deletes each matching row and returns the unit of work's Commit value, which DeletePoiInfo turns
 * into a bool.
 */
using Raldatro.FastTransaction.Data;
using Raldatro.Framework.Log;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class DeletePoiBll
    {
        public bool DeletePoiInfo(string deletePoiStr)
        {
            int? result = new int?(0);
            result = DeletePOI(deletePoiStr);
            // True only when Commit returned a value above zero.
            return result > 0;
        }

        public int DeletePOI(string ids)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateGpsPOIList();
            // An entry that is not a valid GUID, such as the empty one after a trailing comma,
            // makes new Guid throw before anything is deleted.
            string[] idsArry = ids.Split(',');

            List<Guid> intIdsAry = new List<Guid>();
            foreach (var item in idsArry)
            {
                intIdsAry.Add(new Guid(item));
            }

            var removeData = repository.Query().Where(row => intIdsAry.Contains(row.Id)).ToList();
            foreach (var item in removeData)
            {
                repository.Delete(item);
            }


            int status = factory.GetUnitOfWork().Commit();
            return status;
        }
    }
}
