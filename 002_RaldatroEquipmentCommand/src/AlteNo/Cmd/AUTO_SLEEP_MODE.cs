/*
 * Builds an S60 (mode,1,...) frame whose head is the ManuId given at construction rather than a
 * fixed head. Data is the last element inside the parentheses.
 */
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class AUTO_SLEEP_MODE : CreateCommandAbstract
    {

        string ManuId { get; set; }
        /// <summary>
        /// The instance keeps ManuId for every Create call, so one builder always writes one head.
        /// </summary>
        public AUTO_SLEEP_MODE(string manuId)
        {
            ManuId = manuId;
        }

        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            return new Data.CmdResultData()
            {
                Data = Encoding.ASCII.GetBytes(string.Format("*{0},{1},S60,{2},(mode,1,{3})#",
                        ManuId, parameters.Macid, Assembles.GetTime, parameters.Param.Data)),
                CanReply = Data.ReplyEnum.YES,
                RespondCode = new byte[] { 0x53, 0x36, 0x30 }
            };
        }
    }

}
