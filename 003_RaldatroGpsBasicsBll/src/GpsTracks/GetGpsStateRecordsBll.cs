/*
 * Looks up the stored state record for one device id and copies its Data into a new list of
 * StateRecordDto through a DataMapper. It returns null when the id is null or when no record
 * matches.
 */
using Raldatro.Framework.Data;
using Raldatro.GpsModel.Tracks;
using Raldatro.LocationService.Dtos.TracksDtos;
using Raldatro.LocationService.Infrastructure;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.GpsTracks
{
    /// <summary>
    /// 获取终端状态类
    /// </summary>
    public class GetGpsStateRecordsBll
    {
        /// <summary>
        /// 获取终端状态
        /// </summary>
        public List<StateRecordDto> GetStateRecords(string macid)
        {
            if (macid == null)
                return null;
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var m = repositoryFactory.CreateGpsStateRecords().Query().Where(c => c.Id == macid);
            // Count() and then Single() run the query twice, and Single throws if more than one
            // record has the same Id.
            if (m.Count() == 0)
                return null;
            var data = m.Single();
            var stateList = new List<StateRecordDto>();
            DataMapper dataMapper = new DataMapper(false);
            dataMapper.Copy(data.Data, stateList);
            return stateList;
        }
    }
}
