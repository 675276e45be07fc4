using System;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using Xunit;

namespace Raldatro.Tests.Fences
{
    public class FenceTests
    {
        [Fact]
        public void SavedFenceIsListedWithItsAlarmRuleAndBounds_AndEditedInPlace()
        {
            ServiceLocator.Instance.Register<IRepositoryFactory>(() => new Factory());
            var sortid = Guid.NewGuid();
            var dto = new SaveFencesSortDto { sortid = sortid, mapType = "", fenceName = "yard", fenceStatus = DefenceStatusEnum.Out, fenceType = 4 };
            var id = new SaveFencesSortBll().SaveFencesSort(dto, "cn", new[] { "113.1", "22.2", "113.4", "22.6", "113.2", "22.5" });
            Assert.NotEqual(Guid.Empty, id);

            var fence = Assert.Single(new GetFenceDataAllBll().GetFenceDataAll(sortid, "", 0, "cn"));
            Assert.Equal(id, fence.id);
            Assert.Equal((int)DefenceStatusEnum.Out, (int)fence.defenceStatus);
            Assert.Equal("22.6,113.4", fence.NorthEast);
            Assert.Equal("22.2,113.1", fence.SouthWest);

            var edit = new SaveFencesSortDto { sortid = sortid, fenceid = id, mapType = "", fenceName = "yard", fenceStatus = DefenceStatusEnum.TwoWay, fenceType = 4 };
            Assert.Equal(id, new SaveFencesSortBll().SaveFencesSort(edit, "cn", new[] { "113.1", "22.2", "113.4", "22.6", "113.2", "22.5" }));
            fence = Assert.Single(new GetFenceDataAllBll().GetFenceDataAll(sortid, "", 0, "cn"));
            Assert.Equal((int)DefenceStatusEnum.TwoWay, (int)fence.defenceStatus);
        }
    }
}
