/*
 * Registry from device model to its command set; CommandFactory's static constructor fills it
 * through CommandMapping, and Set then resolves the model for each request.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand
{
    internal class CommandContext
    {
        /// <summary>
        /// 字段表
        /// </summary>
        private static Dictionary<MacTypeEnum, ICommand> Dict { get; set; }

        /// <summary>
        /// Base上下文环境初始化
        /// </summary>
        public CommandContext()
        {
            Dict = new Dictionary<MacTypeEnum, ICommand>();
        }

        /// <summary>
        /// 添加映射关系
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        public void Add<TEntity>() where TEntity : ICommand, new()
        {
            // An instance is created first only to read its MacType, the key it is stored under.
            TEntity Entity = new TEntity();
            if (Dict.ContainsKey(Entity.MacType))
            {
                throw new System.ArgumentException("已添加了具有相同键的项。");
            }
            Dict.Add(Entity.MacType, new TEntity());
        }

        /// <summary>
        /// 映射实体
        /// </summary>
        /// <param name="macType"></param>
        /// <returns></returns>
        public ICommand Set(MacTypeEnum macType)
        {
            // An unregistered model yields null rather than throwing; CommandFactory treats that
            // as a failed build.
            if (!Dict.ContainsKey(macType))
            {
                return null;
            }
            return Dict[macType];
        }
    }
}
