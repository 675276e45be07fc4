/*
 * Builds an AlteNo SPD packet "*ManuId,Macid,SPD,time,value#", with the value taken unchanged from
 * Param.Data.
 */
using Raldatro.EquipmentCommand.Data;
using System;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class SPEEDLIMIT : CreateCommandAbstract
    {
        private String ManuId { get; set; }

        public SPEEDLIMIT(string manuId)
        {
            this.ManuId = manuId;
        }

        public override CmdResultData Create(ParamData parameters)
        {
            // A null Param throws ArgumentNullException before any packet is formatted.
            if (parameters.Param == null) throw new ArgumentNullException("parameters.Data 应为 StringData");

            return new CmdResultData
            {
                Data = System.Text.Encoding.ASCII.GetBytes(string.Format("*{0},{1},SPD,{2},{3}#", ManuId, parameters.Macid, Assembles.GetTime, parameters.Param.Data)),
            };
        }
    }
}
