/*
 * Registers a franchisee unless a geo-near query at the converted position returns another
 * franchisee of the same type, and stores its facade picture. AddFranchisee converts the given
 * coordinates with Revision.MarsToLatLong and runs GeoNear through the Mongo repository. When
 * there are no hits, it builds the record, saves the picture through SavePictrue and inserts the
 * record in a unit-of-work commit. Failures are reported through the ref parameters rather than
 * thrown.
 */
using Raldatro.GpsModel;
using Raldatro.GpsModel.Franchisee;
using Raldatro.GpsModel.Responses;
using Raldatro.Framework.ToolKit;
using Raldatro.Framework.ToolKit.GpsRepair;
using Raldatro.LocationService.Infrastructure;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using System;
using System.Linq;
using RaldatroKit.Lib.StrLib;

namespace Raldatro.GpsBasicsBll.Franchisee
{
    public class AddFranchiseeBll
    {
        public bool AddFranchisee(int franchiseeType, string franchiseeName, double lat, double lon, string linkNumber, ref string errorInfo, ref int errorCode, string mapType, string language, ParametFileData file, string franchiseeAddr)
        {
            try
            {
                IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var repositoryfranchisee = repositoryFactory.CreateFranchisee() as Framework.Repositories.MongoRepository<Raldatro.GpsModel.Franchisee.Franchisee, Guid>;
                
                var query = new QueryBuilder<Raldatro.GpsModel.Franchisee.Franchisee>().Where(c => c.FranchiseeType == (FranchiseeEnum)franchiseeType);
                Raldatro.Framework.ToolKit.GpsRepair.PointD pointBD = Revision.MarsToLatLong(lon, lat, mapType, language);
                // DistanceMultiplier is the 6378137 m Earth radius, which turns spherical
                // distances in radians into metres; Limit caps the hits at 20.
                var args = new GeoNearArgs() { Near = new XYPoint(pointBD.Longitude, pointBD.Latitude), Limit = 20, MaxDistance = 0, Spherical = true, DistanceMultiplier = 6378137, Query = query };
                GeoNearResult<Raldatro.GpsModel.Franchisee.Franchisee> result = null;
                repositoryfranchisee.DoNow(client => result = client.GeoNear(args));
                // Any hit sets errorCode to 609 and returns false before the picture is saved or
                // anything is inserted.
                if (result.Hits.ToList().Count > 0)
                {
                    errorCode = 609;
                    return false;
                }
                Raldatro.GpsModel.Franchisee.Franchisee franchiseeM = new Raldatro.GpsModel.Franchisee.Franchisee();
                franchiseeM.FranchiseeNmae = franchiseeName;
                franchiseeM.FranchiseeType = (FranchiseeEnum)franchiseeType;
                franchiseeM.LinkNumber = linkNumber;
                // Coordinates are stored longitude first, then latitude, matching the XYPoint
                // order used in the query.
                franchiseeM.Point.coordinates = new double[2];
                franchiseeM.Point.coordinates[0] = pointBD.Longitude;
                franchiseeM.Point.coordinates[1] = pointBD.Latitude;
                franchiseeM.FacadePic = SavePictrue(file);
                franchiseeM.FranchiseeAddr = franchiseeAddr;
                repositoryfranchisee.Insert(franchiseeM);
                // Success means the commit reported more than zero changes; any exception is
                // logged and its message returned in errorInfo with false.
                return repositoryFactory.GetUnitOfWork().Commit() > 0;
            }
            catch (Exception ex)
            {
                Raldatro.Framework.Log.Logger.Error(ex.Message, ex);
                errorInfo = ex.Message;
                return false;
            }
        
        }
        public string SavePictrue(ParametFileData file)
        {
            string logo_pic = "";
            var fileStoreFactory = ServiceLocator.Instance.GetService<IFileStoreFactory>();
            Raldatro.Framework.FileStore.IFileStore picstore = fileStoreFactory.CreateFileStore<GpsFileInfo>();
            if (file != null)
            {
                // The extension runs from the last dot, so 'shop.front.jpg' keeps '.jpg'; the
                // stored name is a generated token, an underscore, the current UTC tick count and
                // that extension. A null file stores nothing and yields an empty name.
                string ext = file.FileName.Substring(file.FileName.LastIndexOf("."));
                logo_pic = Token.GenerateStringID() + "_" + DateTime.UtcNow.Ticks + ext;
                picstore.Save(logo_pic, file.FileData, 0, file.FileData.Length);
            }
            return logo_pic;
        }
    }
}
