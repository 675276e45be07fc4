/*
 * Reads and clears the command records kept for one device, using repositories taken from the
 * service locator's IRepositoryFactory. GetSendCmdList turns the newest stored commands into
 * GetSendCmdListDto rows and renders the nullable IsOK flag as text. ClearCmd deletes every stored
 * command of the device and its queue entry, and passes the commands that have no IsOK value to
 * CmdQueueService. It then commits all repository changes in one unit of work.
 */
using Raldatro.Framework.Log;
using Raldatro.GpsModel.Cmd;
using Raldatro.LocationService.Dtos.CmdDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;


using Raldatro.GpsBasicsBll.Command;

namespace Raldatro.GpsBasicsBll.Cmd
{
    /// <summary>
    /// 获取指令列表
    /// </summary>
    public class GetSendCmdListBll
    {
        /// <summary>
        /// 获取指令列表
        /// </summary>
        /// <param name="count">多少条</param>
        /// <param name="macid">设备编号</param>
        /// <param name="errorInfo">错误信息</param>
        /// <returns></returns>
        public List<GetSendCmdListDto> GetSendCmdList(int count, string macid, ref string errorInfo, int timeZoe)
        {
            // An empty or null macid returns null without setting errorInfo, so callers cannot
            // tell it from a failure by the return value alone.
            if (string.IsNullOrEmpty(macid))
                return null;
            try
            {
                var reFactoy = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var d = reFactoy.CreateEquipmentCmd();
                // Rows come newest first by AddTime and are limited to count; a count of 0 gives
                // an empty list.
                var data = d.Query().Where(c => c.Macid == macid).OrderByDescending(c => c.AddTime).Take(count).ToList();
                List<GetSendCmdListDto> result = new List<GetSendCmdListDto>();
                foreach (var item in data)
                {
                    GetSendCmdListDto dto = new GetSendCmdListDto();
                    dto.Describe = item.Describe;
                    dto.Param = item.Param.TrimNull();
                    string isok = "";
                    // IsOK is tri-state: true gives "True", false gives "False", and null gives
                    // "Null".
                    if (item.IsOK==true)
                    {
                        isok = "True";
                    }
                    else if (item.IsOK == false)
                    {
                         isok = "False";
                    }
                    else
                    {
                        isok = "Null";
                    }
                    dto.IsOK = isok;
                    dto.Msg = item.Msg == null ? "" : item.Msg;
                    dto.SendTime = item.SendTime.GetTime();
                    dto.AddTime = item.AddTime.GetTime();
                    dto.ExtData = item.ExtData;
                    
                    result.Add(dto);
                }
                return result;
            }
            catch (Exception ex)
            {
                // Any failure is logged, its message is copied into errorInfo, and null is
                // returned, which is the same value as for an empty macid.
                Logger.Error(ex.Message, ex);
                errorInfo = ex.Message;
                return null;
            }
        }


        /// <summary>
        /// 清理未执行的指令 已经领取的（需要删除的）
        /// </summary>
        /// <returns></returns>
        public bool ClearCmd(string macid)
        {
            if (string.IsNullOrEmpty(macid))
                return false;
            var reFactoy = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var value = reFactoy.CreateEquipmentCmd();
            List<Command.CmdCacheDto> list = new List<Command.CmdCacheDto>();
            // Every command of the device is deleted, but only those with a null IsOK are also
            // collected for CmdQueueService.
            var data = value.Query().Where(c => c.Macid == macid).ToList();
            foreach (var item in data)
            {
                value.Delete(item);
                if (item.IsOK == null)
                    list.Add(new CmdCacheDto
                    {
                        Id = item.Id,
                        Macid = item.Macid
                    });
            }

            var cmdQueue = reFactoy.CreateEquipmentCmdQueue();
            var q = cmdQueue.Load(macid);
            // The queue entry is removed only if Load finds one for this macid.
            if (q != null)
            {
                cmdQueue.Delete(q);
            }
            // CmdQueueService is called before the unit of work below is committed.
            new CmdQueueService().Delete(list);

            // Returns true only when the commit reports at least one changed row; exceptions are
            // not caught in this method.
            return reFactoy.GetUnitOfWork().Commit()>0;
        }
    }
}
