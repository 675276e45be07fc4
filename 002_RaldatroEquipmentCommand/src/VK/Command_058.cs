using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.VK
{
    /// <summary>
    /// 型号：文本指令
    /// </summary>
    class Command_058 : CommandAbstract
    {
        public override MacTypeEnum MacType { get { return MacTypeEnum.VK; } }

        /// <summary>
        /// Registers the text-command builders for this make. Most of them send the "VK" prefix
        /// only when MacName is exactly "VK", and "MG" otherwise.
        /// </summary>
        public Command_058()
        {
            this.Add(new Cmd.REPORTTIME(), CommandTypeEnum.REPORTTIME);
            this.Add(new Cmd.POWERSAVINGMODENEW(), CommandTypeEnum.POWERSAVINGMODENEW);
            this.Add(new Cmd.SETWEEK(), CommandTypeEnum.SETWEEK);
            this.Add(new Cmd.FINDCAR(), CommandTypeEnum.FINDCAR);
            this.Add(new Cmd.CENTER(), CommandTypeEnum.CENTER);
            this.Add(new Cmd.MACINFOQUERY(), CommandTypeEnum.MACINFOQUERY);
            this.Add(new Cmd.MAXSPEED(), CommandTypeEnum.MAXSPEED);
            this.Add(new Cmd.RESET(), CommandTypeEnum.RESET);
            this.Add(new Cmd.TIMER(), CommandTypeEnum.TIMER);
            this.Add(new Cmd.SAFEON(), CommandTypeEnum.SAFEON);
            this.Add(new Cmd.SAFEOFF(), CommandTypeEnum.SAFEOFF);
            this.Add(new Cmd.CALLTHEROLL(), CommandTypeEnum.CALLTHEROLL);
            this.Add(new Cmd.SENALM(), CommandTypeEnum.SENALM);
            this.Add(new Cmd.MOVING(), CommandTypeEnum.MOVING);
            this.Add(new Cmd.CURVEREPAIR(), CommandTypeEnum.CURVEREPAIR);
            // OPENRELAY and CLOSERELAY always send the "MG" prefix, whatever MacName is.
            this.Add(new Cmd.OPENRELAY(), CommandTypeEnum.OPENRELAY);
            this.Add(new Cmd.CLOSERELAY(), CommandTypeEnum.CLOSERELAY);

        }
    }
}
