/*
 * Command table for the AlteNogLong device type: the constructor registers eight builders, each
 * keyed by its command type, and MacType reports the device type. Unlike Command_019, it has no
 * virtual hook, so a subclass cannot swap any registration.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.AlteNo.RXT;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.EquipmentCommand.AlteNo
{
    /// <summary>
    /// 天庆隆指令
    /// </summary>
    class Command_020 : CommandAbstract
    {


        public override MacTypeEnum MacType
        {

            get
            {
                return MacTypeEnum.AlteNogLong;
            }

        }

        public Command_020()
        {
            this.Add(new SETCFGWY_MODE1(), CommandTypeEnum.SETCFGWY_MODE1);
            this.Add(new SETCFGWY_MODE2(), CommandTypeEnum.SETCFGWY_MODE2);
            this.Add(new SETCFGWY_MODE3(), CommandTypeEnum.SETCFGWY_MODE3);
            this.Add(new CHANGEIP(), CommandTypeEnum.CHANGEIP);
            this.Add(new SETCFG(), CommandTypeEnum.SETCFG);
            this.Add(new RESET(), CommandTypeEnum.RESET);
            this.Add(new PARAM(), CommandTypeEnum.PARAM);
            this.Add(new REMOTEUPGRADE(), CommandTypeEnum.REMOTEUPGRADE);
        }

        public static string GetValue(string data, int digit)
        {
            var value = new List<string>();

            // Pads on the left: GetValue("7", 3) adds two zeros and returns "007". A data of three
            // or more characters comes back unchanged, and a null data throws.
            for (var i = 0; i < digit - data.Length; i++)
            {
                value.Add("0");
            }

            value.Add(data);

            return String.Join("", value.ToArray());
        }
    }
}
