/*
 * Builds an AlteNo S71 packet with the fixed field 24, stamped with Assembles.GetDate rather than
 * GetTime.
 */
using Raldatro.EquipmentCommand.Data;
using System;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class UNBUNDLING : CreateCommandAbstract
    {
        private String ManuId { get; set; }

        public UNBUNDLING(string manuId)
        {
            this.ManuId = manuId;
        }

        public override CmdResultData Create(ParamData parameters)
        {
            // A null Param throws ArgumentNullException here.
            if (parameters.Param == null) throw new ArgumentNullException("parameters.Data 应为 StringData");
            StringData param = parameters.Param;
            // Param.Data "0" sends "000"; any other value, including an empty string, sends "111".
            return new CmdResultData
            {
                Data = System.Text.Encoding.ASCII.GetBytes(string.Format("*{0},{1},S71,{2},24,{3}#", ManuId, parameters.Macid, Assembles.GetDate, param.Data == "0" ? "000" : "111"))
            };
        }
    }
}
