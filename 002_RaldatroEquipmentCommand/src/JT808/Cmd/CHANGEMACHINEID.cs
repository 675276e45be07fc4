/*
 * Builds a device-number change command whose form depends on the MacName extension. Two models
 * get one GBK text command and one model gets a different text command, both sent under 0x83 0x00
 * with CanReply NO. All other models get the standard form under 0x68 0xFE, built from the number
 * itself.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 修改设备号
    /// </summary>
    class CHANGEMACHINEID : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var macName = parameters.GetExtend("MacName");

            if (macName == "DW25E" || macName == "DW25F")
            {
                //0000["CS120"] or 000000["CS102_K_HK"]
                List<byte> tempData = Encoding.GetEncoding("GBK").GetBytes($"<*P:0000*N:0{parameters.Param.Data}>").ToList();
                // The 0x01 prefix goes in front of the GBK text, so parameter "123" produces 0x01
                // followed by "<*P:0000*N:0123>".
                tempData.Insert(0, 0X01);
                CmdResultData _result = new CmdResultData();
                _result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, tempData);
                _result.CanReply = ReplyEnum.NO;
                return _result;
            }

            if (macName == "X7")
            {
                //立方体厕位锁
                List<byte> tempData = Encoding.GetEncoding("GBK").GetBytes($"<MTN={parameters.Param.Data},>").ToList();
                // Unlike the DW25 branch, this one prefixes 0x00 and puts a comma before the
                // closing bracket.
                tempData.Insert(0, 0X00);
                CmdResultData _result = new CmdResultData();
                _result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, tempData);
                _result.CanReply = ReplyEnum.NO;
                return _result;
            }
           
            //以下为标准指令
            var newId = parameters.Param.Data;

            // Input shorter than 11 characters throws before any encoding. There is no upper bound
            // here.
            if (newId.Length < 11)
                throw new ArgumentNullException("输入长度不得少于11位！");

            // Only an 11-character number is padded, so "12345678901" becomes "012345678901"
            // (twelve characters). Longer inputs pass through unchanged.
            if (12 - newId.Length == 1)
            {
                newId = string.Format("0{0}", newId);
            }

            List<byte> newIdByteArr = new List<byte>();
            // The padded text goes to Text.AscStr.HexToBinary with true, and the returned bytes
            // form the entire message body.
            newIdByteArr.AddRange(Text.AscStr.HexToBinary(newId, true));

            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x68, 0xFE }, newIdByteArr);

            return result;
        }
    }
}
