/*
 * Record that pairs a UserId with a BabyId, with its own Id and AddTime, all left unset.
 */
namespace Raldatro.GpsModel.GuanAibao
{
    using System;
    /// <summary>
    /// 关注
    /// </summary>
    public class Concern
    {
        public Guid Id { get; set; }
        public Guid UserId { get; set; }
        public Guid BabyId { get; set; }
        public DateTime AddTime { get; set; }
    }
}
