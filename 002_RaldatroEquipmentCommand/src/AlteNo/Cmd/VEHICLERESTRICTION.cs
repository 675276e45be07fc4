/*
 * Builds an AlteNo RQ packet "*ManuId,Macid,RQ,time,value#" with Param.Data copied in as is. A
 * null Param throws ArgumentNullException before formatting.
 */
using Raldatro.EquipmentCommand.Data;
using System;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class VEHICLERESTRICTION : CreateCommandAbstract
    {
        private String ManuId { get; set; }

        public VEHICLERESTRICTION(string manuId)
        {
            this.ManuId = manuId;
        }

        public override CmdResultData Create(ParamData parameters)
        {
            if (parameters.Param == null) throw new ArgumentNullException("parameters.Data 应为 StringData");
            return new CmdResultData
            {
                Data = System.Text.Encoding.ASCII.GetBytes(string.Format("*{0},{1},RQ,{2},{3}#", ManuId, parameters.Macid, Assembles.GetTime, parameters.Param.Data)),
            };
        }
    }
}
