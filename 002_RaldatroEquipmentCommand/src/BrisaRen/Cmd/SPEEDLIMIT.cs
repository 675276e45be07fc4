/*
 * Sends AP12H with the value left-padded with zeros to three digits followed by "L000", so "60"
 * becomes "060L000".
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    class SPEEDLIMIT : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var data = parameters.Param;
            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, "AP12H", $"{GetValue(data.Data,3)}L000")
            };
        }

        /// <summary>
        /// Prepends digit minus length zeros; input already at least digit characters long gets
        /// none and is not shortened, so "1234" stays as it is.
        /// </summary>
        public static string GetValue(string data,int digit)
        {
            List<string> lst = new List<string>();
            for (int i = 0; i < digit-data.Length; i++)
            {
                lst.Add("0");
            }
            lst.Add(data);
            return string.Join("", lst.ToArray());
        }

    }
}
