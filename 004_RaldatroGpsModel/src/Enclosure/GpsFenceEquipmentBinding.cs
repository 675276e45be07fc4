/*
 * Links one fence, by FenceId and fence Type, to one device Macid.
 */
using System;

namespace Raldatro.GpsModel.Enclosure
{
    public class GpsFenceEquipmentBinding
    {
        public Guid Id { get; set; }

        public Guid FenceId { get; set; }

        public FenceTypeEnum Type { get; set; }

        public string Macid { get; set; }
    }
}
