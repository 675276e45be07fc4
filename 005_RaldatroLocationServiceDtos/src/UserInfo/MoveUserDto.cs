/*
 * Holds the result of a move; the constructor creates both Sim_id lists empty. Sim_id has the same
 * shape as Sim_idDto but is a separate type.
 */
using Raldatro.FastTransaction.Data;
using System.Collections.Generic;
namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class MoveUserDto
    {
        public MoveUserDto()
        {
            result = new List<Sim_id>();
            interance = new List<Sim_id>();
        }
        public bool success { get; set; }
        public int num { get; set; }
        public List<Sim_id> result { get; set; }
        public List<Sim_id> interance { get; set; }
    }

    public class Sim_id
    {
        public string sim_id { get; set; }
    }
}
