/*
 * Two classes with the same shape, a name and a phone number under a Guid, one for whitelist
 * entries and one for family numbers; each constructor assigns a fresh Guid.
 */
using System;

namespace Raldatro.GpsModel.GuanAibao
{
    /// <summary>
    /// 白名单
    /// </summary>
    public class WhiteList
    {
        public WhiteList()
        {
            Id = Guid.NewGuid();
        }
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Tel { get; set; }
    }
    /// <summary>
    /// 父及号码
    /// </summary>
    public class FamilyNumberList
    {
        public FamilyNumberList()
        {
            Id = Guid.NewGuid();
        }
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Tel { get; set; }
    }
}
