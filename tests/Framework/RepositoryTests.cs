using System;
using System.Linq;
using Raldatro.Framework.Caching;
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.Repositories;
using Raldatro.Framework.Repositories.Extended;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using Xunit;

namespace Raldatro.Tests.Framework
{
    public class FrameworkTrack
    {
        public Guid Id { get; set; }
        public string Macid { get; set; }
        public DateTime GpsTime { get; set; }
    }

    internal class FrameworkTrackMapping : MongoContext<IGetTableName>
    {
        protected override void OnInitBefore(IGetTableName parameter)
        {
            Add<FrameworkTrack, Guid>(row => row.Id).SetTableName(parameter).SetIndex(row => row.Macid).SetUnique(row => row.GpsTime);
        }
    }

    public class FrameworkShop
    {
        public Guid Id { get; set; }
        public int Kind { get; set; }
        public GeoPoint Point { get; set; }
    }

    public class GeoPoint
    {
        public string type { get; set; }
        public double[] coordinates { get; set; }
    }

    internal class FrameworkShopMapping : MongoContext
    {
        public FrameworkShopMapping()
        {
            Add<FrameworkShop, Guid>(row => row.Id).SetGeoSpatialSpherical(row => row.Point);
        }
    }

    public class FrameworkCode
    {
        public string Id { get; set; }
        public string Code { get; set; }
    }

    internal class FrameworkCodeMapping : RedisContext
    {
        public FrameworkCodeMapping()
        {
            Add<FrameworkCode, string>(row => row.Id);
        }
    }

    public class RepositoryTests
    {
        private static IRepository<FrameworkTrack, Guid> Tracks(UnitOfWorkManage uow, DateTime day)
        {
            return new MongoRepository<FrameworkTrack, Guid>((MongoContext)uow.Get<FrameworkTrackMapping, IGetTableName>(new GetTableNameLimit(day)));
        }

        [Fact]
        public void PerDayTableNamesFollowTheUtcDate()
        {
            Assert.Equal("GpsTracks_20240131", new GetTableNameLimit(new DateTime(2024, 1, 31, 23, 59, 0, DateTimeKind.Utc)).GetTableName("GpsTracks"));
            Assert.Equal("GpsTracks", new GetTableNameNull().GetTableName("GpsTracks"));
        }

        [Fact]
        public void MongoRowsAreWrittenAtCommitIntoTheirDaysTable()
        {
            var day = new DateTime(2001, 2, 3, 0, 0, 0, DateTimeKind.Utc);
            var macid = Guid.NewGuid().ToString("N");
            var uow = new UnitOfWorkManage();
            var row = new FrameworkTrack { Id = Guid.NewGuid(), Macid = macid, GpsTime = DateTime.UtcNow };

            Tracks(uow, day).Insert(row);
            Assert.Null(Tracks(uow, day).Load(row.Id));
            Assert.Equal(1, uow.Commit());

            var read = Tracks(new UnitOfWorkManage(), day).Query().Where(r => r.Macid == macid).ToList();
            Assert.Equal(row.Id, Assert.Single(read).Id);
            Assert.Equal(DateTimeKind.Utc, read[0].GpsTime.Kind);
            Assert.Empty(Tracks(new UnitOfWorkManage(), day.AddDays(1)).Query().Where(r => r.Macid == macid));

            var again = new UnitOfWorkManage();
            Tracks(again, day).Delete(row);
            again.Commit();
            Assert.Null(Tracks(again, day).Load(row.Id));
        }

        [Fact]
        public void UniqueIndexRefusesASecondRowAtCommit()
        {
            var day = new DateTime(2001, 2, 4, 0, 0, 0, DateTimeKind.Utc);
            var time = DateTime.UtcNow;
            var uow = new UnitOfWorkManage { IsParallelCommit = false };
            Tracks(uow, day).Insert(new FrameworkTrack { Id = Guid.NewGuid(), GpsTime = time });
            Tracks(uow, day).Insert(new FrameworkTrack { Id = Guid.NewGuid(), GpsTime = time });

            Assert.ThrowsAny<Exception>(() => uow.Commit());
        }

        [Fact]
        public void PageCountsAllMatchesAndReturnsTheAskedPage()
        {
            var day = new DateTime(2001, 2, 5, 0, 0, 0, DateTimeKind.Utc);
            var macid = Guid.NewGuid().ToString("N");
            var uow = new UnitOfWorkManage();
            var now = DateTime.UtcNow;
            var start = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, DateTimeKind.Utc);
            for (int i = 0; i < 5; i++)
                Tracks(uow, day).Insert(new FrameworkTrack { Id = Guid.NewGuid(), Macid = macid, GpsTime = start.AddMinutes(i) });
            uow.Commit();
            var tracks = Tracks(uow, day);

            int total;
            var page = tracks.Page().Where(r => r.Macid == macid).OrderByDescending(r => r.GpsTime).Size(2).GetResult(out total, 2);
            var result = tracks.Page(3, 2, q => q.OrderBy(r => r.GpsTime), r => r.Macid == macid);

            Assert.Equal(5, total);
            Assert.Equal(new[] { start.AddMinutes(2), start.AddMinutes(1) }, page.Select(r => r.GpsTime));
            Assert.Equal(5, result.TotalCount);
            Assert.Equal(start.AddMinutes(4), Assert.Single(result.List).GpsTime);
        }

        [Fact]
        public void GeoNearFindsTheNearestMatchingDocumentsFirst()
        {
            var uow = new UnitOfWorkManage();
            var shops = new MongoRepository<FrameworkShop, Guid>((MongoContext)uow.Get<FrameworkShopMapping>());
            var kind = new Random().Next(1000, int.MaxValue);
            Func<double, double, int, FrameworkShop> shop = (lon, lat, k) => new FrameworkShop { Id = Guid.NewGuid(), Kind = k, Point = new GeoPoint { type = "Point", coordinates = new[] { lon, lat } } };
            var far = shop(116.50, 39.90, kind);
            var near = shop(116.41, 39.90, kind);
            shops.Insert(far);
            shops.Insert(near);
            shops.Insert(shop(116.40, 39.90, kind + 1));
            shops.Insert(shop(121.47, 31.23, kind));
            uow.Commit();

            var args = new GeoNearArgs
            {
                Near = new XYPoint(116.40, 39.90), Limit = 10, MaxDistance = 20000 / 6378137.0, Spherical = true, DistanceMultiplier = 6378137,
                Query = new QueryBuilder<FrameworkShop>().Where(c => c.Kind == kind)
            };
            GeoNearResult<FrameworkShop> result = null;
            shops.DoNow(client => result = client.GeoNear(args));

            var hits = result.Hits.ToList();
            Assert.Equal(new[] { near.Id, far.Id }, hits.Select(h => h.Document.Id));
            Assert.InRange(hits[0].Distance, 800, 900);
        }

        [Fact]
        public void ArithmometerReadsTheCountersThatPipelinesIncrement()
        {
            var id = Guid.NewGuid().ToString();
            var pipeline = new RedisPipeline("Arithmometer:" + typeof(FrameworkTrack).FullName);
            pipeline.Pipeline.QueueCommand(c => c.IncrementValueInHash(typeof(FrameworkTrack).FullName + ".Arithmometer:" + id, "Count", 3));
            pipeline.Pipeline.QueueCommand(c => c.IncrementValueInHash(typeof(FrameworkTrack).FullName + ".Arithmometer:" + id, "Count", 2));
            pipeline.Commit();
            var arithmometer = new ArithmometerFactory<FrameworkTrack>();

            Assert.Equal(5, arithmometer.Get(id, "Count"));
            Assert.Equal(5, arithmometer.Get<CountDto>(id).Count);
            arithmometer.Remove(id);
            Assert.Equal(0, arithmometer.Get(id, "Count"));
        }

        [Fact]
        public void RedisSetWritesTheEntityAsItIsAtCommitAndLetsItExpire()
        {
            var uow = new UnitOfWorkManage();
            var codes = new Raldatro.Framework.Repositories.Extend.RedisRepository<FrameworkCode, string>((RedisContext)uow.Get<FrameworkCodeMapping>());
            var row = new FrameworkCode { Id = Guid.NewGuid().ToString("N") };

            codes.Set(row, TimeSpan.FromSeconds(1));
            row.Code = "1234";
            Assert.Null(codes.Load(row.Id));
            Assert.Equal(1, uow.Commit());
            Assert.Equal("1234", codes.Load(row.Id).Code);
            Assert.Equal(new[] { "1234", null }, codes.Load(new[] { row.Id, "missing" }).Select(r => r == null ? null : r.Code));

            System.Threading.Thread.Sleep(1500);
            Assert.Null(codes.Load(row.Id));
        }

        public class CountDto
        {
            public long Count { get; set; }
        }
    }
}
