/*
 * Builds an AX21 fence payload from four parameters joined with commas. The first goes in as
 * given, latitude and longitude each get a hemisphere letter and a degree-minute value, and the
 * last is written as four or more hex digits.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    ///<summary>
    /// 宠物逃离业务指令
    /// 	ID+’AX21’ + [数据包]
    /// 
    ///                  数据包： X+’，’+纬度+’，’+经度+’，’+围栏半径
    ///
    ///	X：反馈模式： 0：启动围栏脱离判定后“只发送一次”越界数据包；  1：越界后，在越界范围 ①时间间隔范围内  ②次数范围内循环发送
    ///	            纬度：2、’S or ‘N’ / 经度：2、‘W’or ‘E’/ 围栏半径4位 用十六进制代表10进制数
    /// </summary> 	
    class PETREGIONAL:CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
           string[] strs = parameters.Param.GetParams();
            // Any other parameter count throws ArgumentNullException.
            if (strs.Length != 4) throw new ArgumentNullException("parameters.Data Length 应为 4！");
            List<string> retList = new List<string>();
           retList.Add(strs[0]);
            double lat = double.Parse(strs[1]);
            // A zero coordinate is not above zero, so it is labelled S or W.
            retList.Add((lat > 0 ? "N" : "S"));
            retList.Add(LatOrlngToDegree((Math.Abs(lat))).ToString());
           double lng = double.Parse(strs[2]);
           retList.Add((lng > 0 ? "E" : "W"));
            retList.Add(LatOrlngToDegree(Math.Abs(lng)).ToString());
            // Input 1,22.5,114.25,500 yields 1,N,2230,E,11415,01f4.
            retList.Add(int.Parse(strs[3]).ToString("x4"));

         
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "AX21", String.Join(",", retList))
            };
        }

        /// <summary>
        /// Truncates to whole degrees and turns the fraction into minutes: 22.5 gives 22*100 + 30 =
        /// 2230.
        /// </summary>
        private double LatOrlngToDegree(double latOrlng)
        {
            int tDegree = (int)latOrlng;
            return tDegree * 100 + (latOrlng - tDegree) * 60;
        }
    }
}
