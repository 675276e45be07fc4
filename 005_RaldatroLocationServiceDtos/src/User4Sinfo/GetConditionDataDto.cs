namespace Raldatro.LocationService.Dtos.User4Sinfo
{
    /// <summary>
    /// 获取条件数据
    /// </summary>
   public class GetConditionDataDto
    {
        /// <summary>
        /// Each min/max pair below is nullable, so a missing bound can be told apart from a bound
        /// of zero. Nothing here checks that a min is not above its max; a filter built from these
        /// must handle either bound being null on its own.
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 最小速度
        /// </summary>
        public int? minSpeed { get; set; }

        /// <summary>
        /// 最大速度
        /// </summary>
        public int? maxSpeed { get; set; }
        /// <summary>
        /// 最小发动机转速
        /// </summary>
        public int? minEngine { get; set; }
        /// <summary>
        /// 最大发动机转速
        /// </summary>
        public int? maxEngine { get; set; }

        /// <summary>
        /// 最小发动机温度
        /// </summary>
        public int? minEngineTem { get; set; }


        /// <summary>
        /// 最大发动机温度
        /// </summary>
        public int? maxEngineTem { get; set; }

        /// <summary>
        /// 最小进气流量
        /// </summary>
        public int? minAirFlow { get; set; }

        /// <summary>
        /// 最大进气流量
        /// </summary>
        public int? maxAirFlow { get; set; }

        /// <summary>
        /// 最小进气温度
        /// </summary>
        public int? minAirTem { get; set; }
        /// <summary>
        /// 最大进气温度
        /// </summary>
        public int? maxAirTem { get; set; }

        /// <summary>
        /// 最小尿素泵压力
        /// </summary>
        public int? minUtterPressure { get; set; }
        /// <summary>
        /// 最大尿素泵压力
        /// </summary>
        public int? maxUtterPressure { get; set; }

        /// <summary>
        /// 最小后氮氧传感器浓度
        /// </summary>
        public int? minFuel { get; set; }
        /// <summary>
        /// 最大后氮氧传感器浓度
        /// </summary>
        public int? maxFuel { get; set; }

        /// <summary>
        ///最小中冷器温度
        /// </summary>
        public int? minConditionTem { get; set; }
        /// <summary>
        /// 最大中冷器温度
        /// </summary>
        public int? maxConditionTem { get; set; }
        /// <summary>
        /// 最小装载次数
        /// </summary>
        public int? minLoadCount { get; set; }
        /// <summary>
        /// 最大装载次数
        /// </summary>
        public int? maxLoadCount { get; set; }

        /// <summary>
        /// 最小丙位置
        /// </summary>
        public int? minUtterLocation { get; set; }
        /// <summary>
        /// 最大丙位置
        /// </summary>
        public int? maxUtterLocation { get; set; }

        /// <summary>
        /// 最小发动机累计油耗
        /// </summary>
        public int? minConsumeOil { get; set; }
        /// <summary>
        /// 最大发动机累计油耗
        /// </summary>
        public int? maxConsumeOil { get; set; }

        /// <summary>
        ///最小气缸数
        /// </summary>
        public int? minCylinder { get; set; }
        /// <summary>
        /// 最大气缸数
        /// </summary>
        public int? maxCylinder { get; set; }

        /// <summary>
        /// 最小加速度(D)
        /// </summary>
        public int? minSpeedUpD { get; set; }
        /// <summary>
        /// 最大加速度(D)
        /// </summary>
        public int? maxSpeedUpD { get; set; }

        /// <summary>
        /// 最小加速度(E)
        /// </summary>
        public int? minSpeedUpE { get; set; }
        /// <summary>
        /// 最大加速度(E)
        /// </summary>
        public int? maxSpeedUpE { get; set; }

        /// <summary>
        /// 最小加速度(F)
        /// </summary>
        public int? minSpeedUpF { get; set; }
        /// <summary>
        /// 最大加速度(F)
        /// </summary>
        public int? maxSpeedUpF { get; set; }

        /// <summary>
        /// 最小连续油门开度
        /// </summary>
        public int? minCountConOil { get; set; }
        /// <summary>
        /// 最大连续油门开度
        /// </summary>
        public int? maxCountConOil { get; set; }

        /// <summary>
        /// 最小继电器电压
        /// </summary>
        public int? minMil { get; set; }
        /// <summary>
        /// 最大继电器电压
        /// </summary>
        public int? maxMil { get; set; }

        /// <summary>
        /// 最小模块电压
        /// </summary>
        public int? minModuleVol { get; set; }
        /// <summary>
        /// 最大模块电压
        /// </summary>
        public int? maxModuleVol { get; set; }
    }
}
