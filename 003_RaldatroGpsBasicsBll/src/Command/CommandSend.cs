/*
 * Queues commands for GPS devices. It checks the device's Redis whitelist, records the command
 * through CommandRecordFactory and has CommandFactory build the command data. It then stores an
 * EquipmentCmd row through the repository unit of work and tracks the row in a per-device pending
 * queue. Last, it saves the parameter in a per-device Redis hash. The static CmdPattern setting
 * picks the queue: "Odl_Pattern" uses the EquipmentCmdQueue lists Link, No and Key, and any other
 * value uses pending rows plus CmdQueueService. The same command must go through RecordCommand
 * before CreateCommand or ClearOutCount, because RecordCommand fills MacType and the MacName entry
 * on the ParamData that those later steps read.
 */
using Raldatro.EquipmentCommand;
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using Raldatro.Framework.Data;
using Raldatro.Framework.Infrastructure.Extend;
using Raldatro.Framework.Log;
using Raldatro.Framework.Repositories.Extended;
using Raldatro.GpsBasicsBll.GpsDeviceType;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Cmd;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.EquipmentCommand;
using Raldatro.LocationService.EquipmentCommand.Data;
using Raldatro.LocationService.Infrastructure;
using RaldatroKit.Lib.StrLib;
using ServiceStack.Redis;
using ServiceStack.Redis.Pipeline;
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Command
{
    /// <summary>
    /// Keeps no instance state. Every method resolves its repositories through ServiceLocator when
    /// it is called, so an instance can be created per request. The static constructor sets
    /// Connection, CmdQueueLength and CmdPattern once, and all instances share them.
    /// </summary>
    public class CommandSend
    {
        /// <summary>
        /// Redis connection name used by RedisHash and RedisPipeline. SetCmdParam also puts it in
        /// front of the hash key it writes, giving "&lt;Connection&gt;:Param:&lt;macid&gt;".
        /// </summary>
        static readonly string Connection;

        #region 队列配置
        /// <summary>
        /// Runs once before the first use of the type. It reads both settings from the application
        /// config, and neither can be changed later except CmdQueueLength, which has a public
        /// setter.
        /// </summary>
        static CommandSend()
        {
            Connection = "Raldatro.LocationService.Repositories.PersistentCache.EuipmentCmdQueueMapping";

            // A missing key makes Int32.Parse throw on null, and a non-numeric value throws a
            // format error; both fall back to 5. The value is not range-checked: "8" gives 8, and
            // "0" makes the pending-count test in SendDataNew (0 >= 0) refuse every send.
            try
            {
                CmdQueueLength = Int32.Parse(ConfigurationManager.AppSettings["CmdQueueLength"]);
            }
            catch
            {
                CmdQueueLength = 5;
            }



            // A missing or empty setting becomes "New_Pattern". Only the exact string
            // "Odl_Pattern" selects the queue-list path in SendData; any other text, including a
            // different casing, takes the New path.
            try
            {
                CmdPattern = ConfigurationManager.AppSettings["CmdPattern"];
            }
            finally
            {
                if (string.IsNullOrEmpty(CmdPattern))
                    CmdPattern = "New_Pattern";
            }
        }

        /// <summary>
        /// 指令发送的指令队列长度
        /// </summary>
        public static int CmdQueueLength { get; set; }

        /// <summary>
        /// 指令队列使用形式，Odl_Pattern 或 New_Pattern（默认）
        /// </summary>
        private static string CmdPattern { get; set; }
        #endregion

        #region 验证用户指令权限

        /// <summary>
        /// 判断此指令是不是正式用户指令
        /// </summary>
        /// <param name="commandType"></param>
        /// <param name="cmdType"></param>
        /// <returns></returns>
        public CmmmandSendResultType IsCommandType(string commandType, out CommandTypeEnum cmdType)
        {
            // Enum.TryParse matches member names case-sensitively, and it also accepts numeric
            // strings. A string such as "999" therefore parses and returns Support even if no
            // member has that value.
            if (!Enum.TryParse(commandType, out cmdType))
                return CmmmandSendResultType.Nonsupport;

            return CmmmandSendResultType.Support;
        }

        /// <summary>
        /// 验证用户指令权限
        /// </summary>
        /// <param name="login_id"></param>
        /// <param name="pwd">密码</param>
        /// <param name="commandType"></param>
        /// <param name="LoginType"></param>
        /// <returns></returns>
        public bool AuthPassWord(Guid login_id, string pwd, CommandTypeEnum commandType, LoginTypeEnum LoginType)
        {
            // Starts as true, so commands that CommandFactory does not mark as needing a password
            // pass without any lookup.
            bool auth = true;

            if (new CommandFactory().IsAuthPassWord(commandType))
            {
                IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                // Enterprise logins are checked against the GpsUserSort record's password field.
                // Every other login type is checked against the GpsUser record's pass field. A
                // missing record, or a stored value that differs from pwd by ordinal string
                // comparison, gives false.
                if (LoginType == LoginTypeEnum.ENTERPRISE)
                {
                    var userRepo = repositoryFactory.CreateGpsUserSort();
                    var user = userRepo.Load(login_id);
                    if (user == null || user.password != pwd)
                        auth = false;
                }
                else
                {
                    var userRepo = repositoryFactory.CreateGpsUser();
                    var user = userRepo.Load(login_id);
                    if (user == null || user.pass != pwd)
                        auth = false;
                }
            }
            return auth;
        }

        /// <summary>
        /// 验证系统用户指令权限
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="commandType"></param>
        /// <param name="cmdPassWord"></param>
        /// <returns></returns>
        public bool AotuCmdPassWord(string macid, CommandTypeEnum commandType, string cmdPassWord)
        {
            // Only commands that CommandFactory flags need a command password. For those, an empty
            // or null cmdPassWord is refused at once, so an empty stored value can never match.
            if (new CommandFactory().IsAuthCmdPassWord(commandType))
            {
                if (string.IsNullOrEmpty(cmdPassWord))
                    return false;

                // The expected password is the value in the device's Redis parameter hash under
                // the field named after CommandTypeEnum.CommandPassWord. A missing field reads as
                // no value and fails the comparison.
                string ps = GetCmdParam(macid, CommandTypeEnum.CommandPassWord);
                return ps == cmdPassWord;

            }
            else
                return true;
        }
        #endregion

        #region Redis 指令参数
        /// <summary>
        /// Builds the per-device hash region, for example macid "X1" gives "Param:X1". GetCmdParam
        /// and SetCmdParam must use the same region so that reads find what the send path wrote.
        /// </summary>
        private string GetRegion(string macid)
        {
            return String.Format("Param:{0}", macid);
        }

        public string GetCmdParam(string macid, CommandTypeEnum commandType)
        {
            string result = "";
            // For this one command type, a non-empty hidingPwd from the user's server config wins
            // over Redis. An empty string means "not found" and falls through to the Redis lookup
            // below.
            if (commandType == CommandTypeEnum.New_HIDE_REALINFO_SETTINGS)
            {
                GpsUserServerConfigBll b = new GpsUserServerConfigBll();
                var userserverconfig = b.LoadOrDefault(macid);
                if (userserverconfig != null && !string.IsNullOrEmpty(userserverconfig.hidingPwd))
                {
                    result = userserverconfig.hidingPwd;
                }
            }
            if (result != "") return result;

            return GetCmdParam(macid, commandType.ToString());
        }
        /// <summary>
        /// Reads one field of the device hash. The field is either a command enum name, which holds
        /// the last parameter sent, or "&lt;name&gt;:Ratio", which SetCmdParam resets to "0".
        /// </summary>
        public string GetCmdParam(string macid, string key)
        {
            RedisHash redisHash = new RedisHash(Connection, GetRegion(macid));

            return redisHash.Get(key);
        }

        /// <summary>
        /// 处理多用户下发相同指令时，读取参数
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="commandType"></param>
        /// <returns></returns>
        public string GetCmdParam(Guid userId, CommandTypeEnum commandType)
        {
            // Resolves the user to its device macid and reads that device's hash. Every user bound
            // to the same macid therefore sees the same stored parameter.
            GpsUser gpsUser = new GpsUserBll().LoadById(userId);
            return GetCmdParam(gpsUser.macid, commandType.ToString());
        }

        /// <summary>
        /// 将下发指令参数记录到Redis
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="commandType"></param>
        /// <param name="param"></param>
        private void SetCmdParam(string macid, CommandTypeEnum commandType, string param)
        {
            // Stored parameters use "," where callers pass "❅", for example "a❅b" is stored as
            // "a,b". A null or empty parameter is stored as an empty string, never as a missing
            // field.
            if (!string.IsNullOrEmpty(param))
            {
                param = param.Replace("❅", ",");
            }
            else
            {
                param = "";
            }


            // The key is built by hand here, while the readers pass Connection and the region to
            // RedisHash separately. Both forms must resolve to the same Redis key.
            var hashId = Connection + ":" + GetRegion(macid);

            // Three queued commands are sent in one Commit: reset the Ratio field to "0", store
            // the parameter under the enum name, and set a 30-day expiry. The expiry covers the
            // whole device hash, so every send renews the lifetime of all stored parameters for
            // that device.
            var pipe = new RedisPipeline(Connection);
            pipe.Pipeline.QueueCommand(client =>
            {
                client.SetEntryInHash(hashId, String.Format("{0}:Ratio", commandType), "0");
            });
            pipe.Pipeline.QueueCommand(client =>
            {
                client.SetEntryInHash(hashId, commandType.ToString(), param);
            });
            pipe.Pipeline.QueueCommand(client =>
            {
                client.ExpireEntryIn(hashId, new TimeSpan(30, 0, 0, 0));
            });
            pipe.Commit();
        }
        #endregion

        #region 记录指令数据

        /// <summary>
        /// Only Macid, CommandType and Param are set here. MacType and ExtendString stay unset
        /// until RecordCommand fills them from the equipment record.
        /// </summary>
        private Raldatro.EquipmentCommand.Data.ParamData CreateParamData(string macid, CommandTypeEnum commandType, string param)
        {
            return new Raldatro.EquipmentCommand.Data.ParamData
            {
                Macid = macid,
                CommandType = commandType,
                Param = new StringData { Data = param }
            };
        }
        /// <summary>
        /// 创建一个默认值字典
        /// </summary>
        /// <returns></returns>
        private Dictionary<CmmmandSendResultType, List<CommandReturnData>> CreateDictList()
        {
            // Gives every result type an empty list up front, so the batch methods can write to
            // result[type].Add(...) for any outcome without checking for the key first.
            var result = new Dictionary<CmmmandSendResultType, List<CommandReturnData>>();
            var names = Enum.GetNames(typeof(CmmmandSendResultType));
            foreach (string name in names)
            {
                CmmmandSendResultType type;
                if (!Enum.TryParse(name, out type))
                {
                    continue;
                }
                result.Add(type, new List<CommandReturnData>());
            }

            return result;
        }

        /// <summary>
        /// 将单个指令发送记录到库中，返回指令数据记录包装类型，返回值会包括设备，如实例表中没有此设备，也会创建一个实例
        /// </summary>
        /// <param name="paramData"></param>
        /// <returns></returns>
        private GpsEquipmentData RecordCommand(ParamData paramData)
        {
            // CommandRecordFactory records the command and returns a data object. Only a
            // GpsEquipmentData result counts as success; any other type returns null, which the
            // callers report as DeviceNot.
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var bllEquipment = new GpsEquipmentBll();

            var comRecordFactory = new CommandRecordFactory();
            var data = comRecordFactory.RecordCommand(paramData);

            if (data is GpsEquipmentData)
            {
                var equipmentData = data as GpsEquipmentData;

                // Writes the device's mactype and model name into the caller's ParamData.
                // CreateCommand receives this same object next, and ClearOutCount reads MacName
                // from it to find the per-model queue limit.
                var equipment = bllEquipment.LoadOrDefault(equipmentData.User.macid);
                paramData.MacType = (MacTypeEnum)equipment.mactype;
                try
                {
                    paramData.ExtendString = new Dictionary<string, string>() { { "MacName", equipment.macname } };
                }
                catch (Exception ex)
                {
                    // A failure while building ExtendString is only logged. ClearOutCount then
                    // cannot find MacName and falls back to the global CmdQueueLength.
                    Logger.ErrorFormat("记录单个指令数据 ParamData.ExtendString 未定：{0}", ex);
                }

                return equipmentData;
            }

            return null;
        }

        /// <summary>
        /// 是否是发送指令
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="commandType"></param>
        /// <returns></returns>
        private bool IsSendCmd(string macid, string commandType)
        {
            // The whitelist is a Redis hash whose field names are the command names allowed for
            // this device. The pipeline callback assigns values when Commit runs, so values is
            // only read after Commit.
            var key = "Dens.Cmd.WhiteList:" + macid;
            List<string> values = null;
            var pipe = new RedisPipeline(Connection);
            pipe.Pipeline.QueueCommand(client => client.GetHashKeys(key), vs => { values = vs; });
            pipe.Commit();

            // A missing or empty hash allows every command. Otherwise only listed names pass: with
            // fields {A, B}, sending A returns true and sending C returns false.
            if (values == null || values.Count == 0)
                return true;
            else if (values.Contains(commandType))
                return true;
            else
                return false;
            
        }

        /// <summary>
        /// 批量将指定指令批量发送记录到库中
        /// </summary>
        /// <param name="paramDatas"></param>
        /// <returns></returns>
        private Dictionary<string, GpsUser> RecordCommand(Dictionary<string, Raldatro.EquipmentCommand.Data.ParamData> paramDatas)
        {
            // Batch form of RecordCommand. It returns macid → GpsUser only for devices that appear
            // in the factory's UserList and also have a ParamData entry. Devices left out are
            // reported as DeviceNot by the callers. A result that is not GpsEquipmentsData gives
            // an empty dictionary.
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var bllEquipment = new GpsEquipmentBll();

            var comRecordFactory = new CommandRecordFactory();
            var data = comRecordFactory.RecordCommand(paramDatas.Values.ToList());
            var result = new Dictionary<string, GpsUser>();

            var equipmentsData = data as GpsEquipmentsData;
            if (equipmentsData == null)
                return result;

            var userList = equipmentsData.UserList;

            foreach (var user in userList)
            {
                var equipment = bllEquipment.LoadOrDefault(user.macid);

                ParamData paramData;
                if (!paramDatas.TryGetValue(user.macid, out paramData))
                    continue;

                // Mutates the ParamData objects held in the caller's dictionary, so the later
                // CreateCommand and ClearOutCount calls for that macid see MacType and MacName.
                paramData.MacType = (MacTypeEnum)equipment.mactype;
                result[user.macid] = user;

                try
                {
                    paramData.ExtendString = new Dictionary<string, string>() { { "MacName", equipment.macname } };
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("记录单个指令数据 ParamData.ExtendString 未定：{0}", ex);
                }
            }

            return result;
        }
        #endregion

        #region 生成单个指令数据(传统方式)

        /// <summary>
        /// 创建单个发送指令(传统方式)
        /// </summary>
        /// <param name="SendTime"></param>
        /// <param name="paramData"></param>
        /// <param name="resultData"></param>
        /// <returns></returns>
        private EquipmentCmd CreateCommand(DateTime SendTime, ParamData paramData, out ResultDataDto resultData)
        {
            // Returns null together with a null resultData when the factory refuses the command or
            // anything throws. Callers treat both cases as Nonsupport. On success, resultData is
            // the mapped DTO whose ExtData the send methods read for "IsRepeat" and "Cache".
            try
            {
                ResultData data;
                var commandFactory = new CommandFactory();
                if (!commandFactory.TryCreateCommand(paramData, out data))
                {
                    resultData = null;
                    return null;
                }

                resultData = FastMapper.Map<ResultDataDto>(data);

                var command = new EquipmentCmd();
                command.Id = Guid.NewGuid();
                command.SendTime = SendTime;
                command.Macid = resultData.Macid;
                // IsReceive records whether the device is expected to reply. In SendDataOdl it
                // decides between the Link list (true) and the No list (false) when there is no
                // reply code.
                command.IsReceive = resultData.CanReply == ReplyEnum.YES;
                //命令的字符串记录
                command.Data = resultData.CmdData;
                //由于终端指令回复乱序，指令时间采用服务器时间
                command.AddTime = DateTime.UtcNow;
                // Describe holds the command enum name. SendDataNew matches pending rows on this
                // field to find earlier commands of the same type.
                command.Describe = resultData.CommandType.ToString();
                command.Param = paramData.Param.Data;
                // ReplyData is "" when the factory gives no response code. Otherwise it is "0x"
                // followed by the hex text of the code. SendDataOdl sends every non-empty value to
                // the Key list.
                command.ReplyData = resultData.RespondCode == null ? "" : "0x" + AscStr.BinaryToHex(resultData.RespondCode);

                // Every ExtData entry from the factory result is copied onto the stored command,
                // and a key that is already present is overwritten.
                if (resultData.ExtData != null)
                {
                    foreach (var extData in resultData.ExtData)
                    {
                        command.ExtData[extData.Key] = extData.Value;
                    }
                }

                return command;
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("创建指令异常数据[{0}]异常:{1}", Raldatro.LocationService.Infrastructure.Extend.ToJson(paramData), ex);
                resultData = null;
                return null;
            }
        }
        #endregion

        #region 生成单个指令数据(Json方式)
        /// <summary>
        /// 指令发送，指令队列存取替换
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="SendTime"></param>
        /// <param name="commandType"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public CommandReturnData SendData(string macid, DateTime SendTime, CommandTypeEnum commandType, string param)
        {
            // The whitelist is checked before the pattern is chosen, so both the New and Odl
            // single-send paths inherit it. A refusal returns Guid.Empty and stores nothing.
            if (!IsSendCmd(macid, commandType.ToString()))
            {
                return new CommandReturnData()
                {
                    CommandId = Guid.Empty,
                    CmmmandSendResult = CmmmandSendResultType.RefuseWhiteList,
                    User = null
                };
            }
            else if (CmdPattern == "Odl_Pattern")
            {
                return SendDataOdl(macid, SendTime, commandType, param);
            }
            else
                return SendDataNew(macid, SendTime, commandType, param);
        }

        /// <summary>
        /// 批量指令发送，按指令队列使用形式选择发送方式
        /// </summary>
        /// <param name="macids"></param>
        /// <param name="SendTime"></param>
        /// <param name="commandType"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public Dictionary<CmmmandSendResultType, List<CommandReturnData>> SendData(IEnumerable<string> macids, DateTime SendTime, CommandTypeEnum commandType, string param)
        {
            // No whitelist check happens here, because each batch method checks the whitelist per
            // device inside its own loop.
            if (CmdPattern == "Odl_Pattern")
            {
                return SendDataOdl(macids, SendTime, commandType, param);
            }
            else
                return SendDataNew(macids, SendTime, commandType, param);
        }

        /// <summary>
        /// 单个指令发送，指令队列存取替换
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="SendTime"></param>
        /// <param name="commandType"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public CommandReturnData SendDataNew(string macid, DateTime SendTime, CommandTypeEnum commandType, string param)
        {
            // A CommandPassWord send records nothing and builds no command. It returns SEND_OK
            // with Guid.Empty and the user loaded by macid.
            if (commandType == CommandTypeEnum.CommandPassWord)
            {
                var user = new GpsUserBll().LoadByMacid(macid);
                var m = new CommandReturnData
                {
                    CommandId = Guid.Empty,
                    CmmmandSendResult = CmmmandSendResultType.SEND_OK,
                    User = user
                };
                return m;
            }

            Logger.DebugFormat("设备[{0}],指令[{1}],发送时间[{2:yyyy-MM-dd HH:mm:ss}],参数[{3}]", macid, commandType, SendTime, param);
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            var repository = repositoryFactory.CreateEquipmentCmd();

            try
            {
                var paramData = CreateParamData(macid, commandType, param);

                // Must run before CreateCommand, because it fills paramData.MacType and
                // ExtendString, which the command factory then receives.
                var equipmentData = RecordCommand(paramData);

                if (equipmentData == null)
                {
                    Logger.DebugFormat("设备[{0}],指令[{1}],记录指令数据异常[{2}]；", macid, commandType, CmmmandSendResultType.DeviceNot);

                    return new CommandReturnData()
                    {
                        CommandId = Guid.Empty,
                        CmmmandSendResult = CmmmandSendResultType.DeviceNot,
                        User = null
                    };
                }

                ResultDataDto resultData;
                var command = CreateCommand(SendTime, paramData, out resultData);
                if (command == null)
                {
                    Logger.DebugFormat("设备[{0}],指令[{1}],创建指令数据异常[{2}]；", macid, commandType, CmmmandSendResultType.Nonsupport);

                    return new CommandReturnData()
                    {
                        CommandId = Guid.Empty,
                        CmmmandSendResult = CmmmandSendResultType.Nonsupport,
                        User = null
                    };
                }

                // Pending commands are this device's rows whose IsOK is still null, of any command
                // type. The count is taken before duplicates are removed: with CmdQueueLength 5
                // and five pending rows, one of them the same type, the send is still refused.
                var cmds = repository.Query().Where(row => row.Macid == macid && row.IsOK == null).ToList();

                if (cmds.Count >= CmdQueueLength)
                {
                    Logger.DebugFormat("设备[{0}],指令[{1}],创建指令数据异常[{2}]；", macid, commandType, CmmmandSendResultType.Cmd_ExceedLength);
                    return new CommandReturnData
                    {
                        CommandId = Guid.Empty,
                        CmmmandSendResult = CmmmandSendResultType.Cmd_ExceedLength,
                        User = null
                    };
                }

                // Without an "IsRepeat" entry, earlier pending commands of the same type are kept
                // alongside the new one. With "refuse", the first matching pending row rejects the
                // send. With any other value, each matching row is deleted from the repository and
                // from CmdQueueService, so the new command replaces it.
                string isRepeat = string.Empty;
                if (resultData.ExtData.TryGetValue("IsRepeat", out isRepeat))
                {
                    string cmdTypeString = commandType.ToString();
                    foreach (var sameCmd in cmds)
                    {
                        if (sameCmd.Describe != cmdTypeString)
                        {
                            continue;
                        }

                        if (isRepeat == "refuse")
                        {
                            Logger.DebugFormat("设备[{0}],指令[{1}],创建指令数据异常[{2}]；", macid, commandType, CmmmandSendResultType.RefuseToRepeat);

                            return new CommandReturnData()
                            {
                                CommandId = Guid.Empty,
                                CmmmandSendResult = CmmmandSendResultType.RefuseToRepeat,
                                User = null
                            };
                        }

                        repository.Delete(sameCmd);
                        new CmdQueueService().Delete(new List<CmdCacheDto>() { new CmdCacheDto() { Id = sameCmd.Id, Macid = sameCmd.Macid } });
                    }
                }

                // The cache entry for the new command is added only after the unit of work has
                // committed the insert and any deletes.
                repository.Insert(command);

                var result = repositoryFactory.GetUnitOfWork().Commit();
                new CmdQueueService().Add(new List<CmdCacheDto>() { new CmdCacheDto() { Id = command.Id, Macid = command.Macid } });

                //将指令缓存入Redis
                SetCmdParam(macid, commandType, param);

                //心跳超过25分钟视为设备离线
                GpsStatus status = equipmentData.Status;
                // A missing heartbeat, or one more than 25 minutes before UtcNow, reports
                // USER_LEAVE. The command is still stored and queued and its real Id is returned.
                // For example, a heartbeat 30 minutes old gives USER_LEAVE and one 10 minutes old
                // gives SEND_OK.
                if ((!status.HeartTime.HasValue) || DateTime.UtcNow.Subtract(status.HeartTime.Value).TotalMinutes > 25)
                {
                    return new CommandReturnData()
                    {
                        CommandId = command.Id,
                        CmmmandSendResult = CmmmandSendResultType.USER_LEAVE,
                        User = equipmentData.User
                    };
                }

                return new CommandReturnData
                {
                    CommandId = command.Id,
                    CmmmandSendResult = CmmmandSendResultType.SEND_OK,
                    User = equipmentData.User
                };
            }
            catch (Exception ex)
            {
                // Any exception after logging the request, including one from Commit or Redis,
                // ends as Fail with Guid.Empty and no user.
                Logger.ErrorFormat("设备[{0}]错误[{1}]", macid, ex);
                return new CommandReturnData
                {
                    CommandId = Guid.Empty,
                    CmmmandSendResult = CmmmandSendResultType.Fail,
                    User = null
                };
            }
        }
        #endregion

        #region 生成一组指令数据(传统方式)
        /// <summary>
        /// 批量方式发送指令，指令队列存取替换
        /// 如果使用的链接不是主链接，没有设备时有可能会自动创建设备，请仔细甄别
        /// </summary>
        /// <param name="macids"></param>
        /// <param name="SendTime"></param>
        /// <param name="commandType"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public Dictionary<CmmmandSendResultType, List<CommandReturnData>> SendDataNew(IEnumerable<string> macids, DateTime SendTime, CommandTypeEnum commandType, string param)
        {
            // A null or empty list throws instead of returning an empty result. Repeated macids
            // are reduced by Distinct, so each device gets at most one command per call.
            if (macids == null || macids.Count() == 0)
                throw new ArgumentOutOfRangeException("macids  不能为空");
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreateEquipmentCmd();
            var result = CreateDictList();

            var command1 = new Dictionary<string, EquipmentCmd>();
            var retCommandInfo = new Dictionary<string, CommandReturnData>();

            var distinctMacids = macids.Distinct();
            var paramDataDict = new Dictionary<string, Raldatro.EquipmentCommand.Data.ParamData>();
            foreach (var macid in distinctMacids)
            {
                paramDataDict[macid] = CreateParamData(macid, commandType, param);
            }

            if (paramDataDict.Count == 0)
                throw new ArgumentOutOfRangeException("macids  不能为空");

            // When no device was recorded, the all-empty dictionary from CreateDictList is
            // returned and nothing is stored.
            var users = RecordCommand(paramDataDict);
            if (users.Count == 0)
                return result;

            var cmdTypeString = commandType.ToString();
            var lSeverCmds = new List<Guid>();
            var cacheList = new List<CmdCacheDto>();

            // Each device passes through the same checks as the single send: whitelist, recorded
            // user, command creation, queue length and duplicates. The entries for a rejected
            // device carry no macid or user, so the result shows only how many devices fell into
            // each outcome.
            foreach (var macid in distinctMacids)
            {
                if (!IsSendCmd(macid, commandType.ToString()))
                {
                    result[CmmmandSendResultType.RefuseWhiteList]
                        .Add(new CommandReturnData() { CommandId = Guid.Empty, CmmmandSendResult = CmmmandSendResultType.RefuseWhiteList, User = null });
                    continue;
                }

                GpsUser user;
                if (!users.TryGetValue(macid, out user))
                {
                    result[CmmmandSendResultType.DeviceNot].
                        Add(new CommandReturnData() { CommandId = Guid.Empty, CmmmandSendResult = CmmmandSendResultType.DeviceNot, User = null });
                    continue;
                }

                ParamData paramData;
                if (!paramDataDict.TryGetValue(macid, out paramData))
                {
                    result[CmmmandSendResultType.DeviceNot].
                        Add(new CommandReturnData() { CommandId = Guid.Empty, CmmmandSendResult = CmmmandSendResultType.DeviceNot, User = null });
                    continue;
                }
                ResultDataDto resultData;
                var command = CreateCommand(SendTime, paramData, out resultData);

                if (command == null)
                {
                    Logger.DebugFormat("设备[{0}],指令[{1}],创建指令数据异常[{2}]；", macid, commandType, CmmmandSendResultType.Nonsupport);

                    result[CmmmandSendResultType.Nonsupport]
                        .Add(new CommandReturnData() { CommandId = Guid.Empty, CmmmandSendResult = CmmmandSendResultType.Nonsupport, User = null });
                    continue;
                }


                // Queries the pending rows of each device separately. The count and the duplicate
                // check behave as in the single send.
                var cmds = repository.Query().Where(row => row.Macid == macid && row.IsOK == null).ToList();

                if (cmds.Count >= CmdQueueLength)
                {
                    Logger.DebugFormat("设备[{0}],指令[{1}],创建指令数据异常[{2}]；", macid, commandType, CmmmandSendResultType.Cmd_ExceedLength);
                    result[CmmmandSendResultType.Cmd_ExceedLength]
                            .Add(new CommandReturnData() { CommandId = Guid.Empty, CmmmandSendResult = CmmmandSendResultType.Cmd_ExceedLength, User = null });
                    continue;
                }

                string isRepeat = string.Empty;
                bool refused = false;
                // "refuse" stops scanning at the first pending row of the same type and skips this
                // device. Any other value deletes every matching pending row from the repository
                // and CmdQueueService before the new command is inserted.
                if (resultData.ExtData.TryGetValue("IsRepeat", out isRepeat))
                {
                    string cmdTypeString2 = commandType.ToString();
                    foreach (var sameCmd in cmds)
                    {
                        if (sameCmd.Describe != cmdTypeString)
                        {
                            continue;
                        }


                        //指令未返回时不能重复下发
                        if (isRepeat == "refuse")
                        {
                            Logger.DebugFormat("设备[{0}],指令[{1}],创建指令数据异常[{2}]；", macid, commandType, CmmmandSendResultType.RefuseToRepeat);

                            result[CmmmandSendResultType.RefuseToRepeat]
                                    .Add(new CommandReturnData() { CommandId = Guid.Empty, CmmmandSendResult = CmmmandSendResultType.RefuseToRepeat, User = null });
                            refused = true;
                            break;
                        }

                        repository.Delete(sameCmd);
                        new CmdQueueService().Delete(new List<CmdCacheDto>() { new CmdCacheDto() { Id = sameCmd.Id, Macid = sameCmd.Macid } });

                    }
                }

                if (refused)
                    continue;

                // Cache entries are collected here and added in one call after the shared commit
                // below.
                cacheList.Add(new CmdCacheDto() { Id = command.Id, Macid = command.Macid });

                //将指令缓存入Redis
                SetCmdParam(macid, commandType, param);

                // Inserts are staged in one unit of work that commits once for the whole batch, so
                // a failure in Commit propagates out of this method.
                repository.Insert(command);
                command1[macid] = command;
                retCommandInfo[macid] = new CommandReturnData
                {
                    CmmmandSendResult = CmmmandSendResultType.SEND_OK,
                    User = user
                };
            }

            // The single commit covers every device's insert and delete. Only afterwards are the
            // queued cache entries added and the SEND_OK entries given their command Ids.
            var recordingMark = repositoryFactory.GetUnitOfWork().Commit();
            new CmdQueueService().Add(cacheList);

            // command1 and retCommandInfo are always filled together for the same macid, so every
            // accepted device gets its CommandId here. Unlike the single send, this path never
            // reports USER_LEAVE.
            foreach (var cri in retCommandInfo)
            {
                EquipmentCmd command;
                if (!command1.TryGetValue(cri.Key, out command))
                {
                    continue;
                }
                cri.Value.CommandId = command.Id;
                result[CmmmandSendResultType.SEND_OK].Add(cri.Value);
            }

            return result;

        }
        #endregion

        #region 生成一组指令数据(Json方式)

        /// <summary>
        /// 获取或创建设备指令队列
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public EquipmentCmdQueue LoadOrAdd(string macid)
        {
            // A missing queue is inserted and committed at once, in a commit of its own separate
            // from the caller's later commit. The caller therefore always gets a stored queue to
            // change.
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreateEquipmentCmdQueue();
            var equipmentCmdQueue = repository.Load(macid);
            if (equipmentCmdQueue == null)
            {
                equipmentCmdQueue = new EquipmentCmdQueue() { Macid = macid };
                repository.Insert(equipmentCmdQueue);
                repositoryFactory.GetUnitOfWork().Commit();
            }

            return equipmentCmdQueue;
        }

        /// <summary>
        /// 单个指令发送，指令队列存取替换
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="SendTime"></param>
        /// <param name="commandType"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public CommandReturnData SendDataOdl(string macid, DateTime SendTime, CommandTypeEnum commandType, string param)
        {

            // Same short-circuit as in SendDataNew: nothing is recorded, and the result is SEND_OK
            // with Guid.Empty.
            if (commandType == CommandTypeEnum.CommandPassWord)
            {
                GpsUser gpsUser = new GpsUserBll().LoadByMacid(macid);


                return new CommandReturnData
                {
                    CommandId = Guid.Empty,
                    CmmmandSendResult = CmmmandSendResultType.SEND_OK,
                    User = gpsUser
                };
            }

            Logger.DebugFormat("设备[{0}],指令[{1}],发送时间[{2:yyyy-MM-dd HH:mm:ss}],参数[{3}]", macid, commandType, SendTime, param);
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            var repository = repositoryFactory.CreateEquipmentCmd();
            var repositoryCmdQueue = repositoryFactory.CreateEquipmentCmdQueue();
            // Placeholder only; it is replaced by LoadOrAdd once the command has been built.
            EquipmentCmdQueue equipmentCmdQueue = new EquipmentCmdQueue();

            try
            {
                var paramData = CreateParamData(macid, commandType, param);
                //记录指令
                var @equipment = RecordCommand(paramData);
                if (equipment == null)
                {
                    Logger.DebugFormat("设备[{0}],指令[{1}],记录指令数据异常[{2}]；", macid, commandType, CmmmandSendResultType.DeviceNot);

                    return new CommandReturnData
                    {
                        CommandId = Guid.Empty,
                        CmmmandSendResult = CmmmandSendResultType.DeviceNot,
                        User = null
                    };
                }
                //指令数据
                ResultDataDto resultData;
                var command = CreateCommand(SendTime, paramData, out resultData);
                if (command == null)
                {
                    Logger.DebugFormat("设备[{0}],指令[{1}],创建指令数据异常[{2}]；", macid, commandType, CmmmandSendResultType.Nonsupport);

                    return new CommandReturnData
                    {
                        CommandId = Guid.Empty,
                        CmmmandSendResult = CmmmandSendResultType.Nonsupport,
                        User = null
                    };
                }
                var cmdMac = commandType.ToString();

                // Collects the Ids of same-type entries that DeleteCmd removes from a queue list,
                // so that their database rows can be deleted before the new command is inserted.
                List<Guid> odlId = new List<Guid>();

                // All three lists are trimmed to fewer entries than their limit before the new one
                // is added. For example, with a limit of 5 and 6 entries in Link, the two oldest
                // are dropped, leaving 4, and the new entry brings it to 5.
                equipmentCmdQueue = LoadOrAdd(command.Macid);
                ClearOutCount(equipmentCmdQueue.Link, paramData);
                ClearOutCount(equipmentCmdQueue.No, paramData);
                ClearOutCount(equipmentCmdQueue.Key, paramData);

                CmdInfo cmdInfo = new CmdInfo();

                #region 将指令加入设备指令队列

                // Routing: a non-empty reply code goes to Key, with the code kept in Rpd. A
                // command without a reply code that expects a reply goes to Link, and every other
                // command goes to No.
                if (command.ReplyData != "")
                {
                    var key_cmdInfo = new KeyCmdInfo
                    {
                        Id = command.Id,
                        Time = command.SendTime,
                        Cmd = command.Data,
                        Rpd = command.ReplyData,
                        C_T = cmdMac,
                    };
                    string cacheStr = string.Empty;
                    int ach = 0;
                    // A "Cache" value that parses as an int is copied to the entry. A non-numeric
                    // or missing value leaves Cache at its default.
                    if (resultData.ExtData.TryGetValue("Cache", out cacheStr))
                    {
                        if (int.TryParse(cacheStr, out ach))
                        {
                            key_cmdInfo.Cache = ach;
                        }
                    }

                    // Here the mere presence of "IsRepeat" removes same-type entries from the
                    // chosen list, whatever its value, so "refuse" also replaces in this path. The
                    // entries in the other two lists are left alone.
                    if (resultData.ExtData.ContainsKey("IsRepeat"))
                        DeleteCmd(equipmentCmdQueue.Key, cmdMac, odlId);
                    equipmentCmdQueue.Key.Add(key_cmdInfo);
                }
                else if (command.IsReceive)
                {
                    cmdInfo.Id = command.Id;
                    cmdInfo.Time = command.SendTime;
                    cmdInfo.Cmd = command.Data;
                    cmdInfo.C_T = cmdMac;

                    string cacheStr = string.Empty;
                    int ach = 0;
                    if (resultData.ExtData.TryGetValue("Cache", out cacheStr))
                    {
                        if (int.TryParse(cacheStr, out ach))
                        {
                            cmdInfo.Cache = ach;
                        }
                    }


                    if (resultData.ExtData.ContainsKey("IsRepeat"))
                        DeleteCmd(equipmentCmdQueue.Link, cmdMac, odlId);

                    equipmentCmdQueue.Link.Add(cmdInfo);
                }
                else
                {
                    cmdInfo.Id = command.Id;
                    cmdInfo.Time = command.SendTime;
                    cmdInfo.Cmd = command.Data;
                    cmdInfo.C_T = cmdMac;

                    string cacheStr = string.Empty;
                    int ach = 0;
                    if (resultData.ExtData.TryGetValue("Cache", out cacheStr))
                    {
                        if (int.TryParse(cacheStr, out ach))
                        {
                            cmdInfo.Cache = ach;
                        }
                    }

                    if (resultData.ExtData.ContainsKey("IsRepeat"))
                        DeleteCmd(equipmentCmdQueue.No, cmdMac, odlId);
                    equipmentCmdQueue.No.Add(cmdInfo);
                }

                #endregion

                // Deletes the database rows of the entries removed from the list, then stages the
                // new command.
                DeleteCmdDeleteCmd(repository, odlId);
                repository.Insert(command);

                // The queue lives until 30 days after the later of SendTime and now. For example,
                // a SendTime two days ahead gives a lifetime of about 32 days, and a past SendTime
                // gives 30 days.
                DateTime endDate = SendTime > DateTime.UtcNow ? SendTime : DateTime.UtcNow;
                endDate = endDate.AddDays(30);//增加30天释放内存
                TimeSpan timeSpad = endDate.Subtract(DateTime.UtcNow);

                // The updated queue is written with that lifetime before the unit of work commits.
                repositoryCmdQueue.Set(equipmentCmdQueue, timeSpad);

                var result = repositoryFactory.GetUnitOfWork().Commit();

                //将指令缓存入Redis
                SetCmdParam(macid, commandType, param);

                //心跳超过25分钟视为设备离线
                GpsStatus status = equipment.Status;
                // Same offline rule as the New path: no heartbeat, or one older than 25 minutes,
                // gives USER_LEAVE, but the command is still queued.
                if ((!status.HeartTime.HasValue) || DateTime.UtcNow.Subtract(status.HeartTime.Value).TotalMinutes > 25)
                {
                    return new CommandReturnData
                    {
                        CommandId = command.Id,
                        CmmmandSendResult = CmmmandSendResultType.USER_LEAVE,
                        User = equipment.User
                    };
                }

                return new CommandReturnData
                {
                    CommandId = command.Id,
                    CmmmandSendResult = CmmmandSendResultType.SEND_OK,
                    User = equipment.User
                };
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("设备[{0}]错误[{1}]", macid, ex);
                return new CommandReturnData
                {
                    CommandId = Guid.Empty,
                    CmmmandSendResult = CmmmandSendResultType.Fail,
                    User = null
                };
            }
        }
        /// <summary>
        /// 批量方式发送指令，指令队列存取替换
        /// 如果使用的链接不是主链接，没有设备时有可能会自动创建设备，请仔细甄别
        /// </summary>
        /// <param name="macids"></param>
        /// <param name="SendTime"></param>
        /// <param name="commandType"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public Dictionary<CmmmandSendResultType, List<CommandReturnData>> SendDataOdl(IEnumerable<string> macids, DateTime SendTime, CommandTypeEnum commandType, string param)
        {
            // Batch version of the queue-list send. It loads each queue directly rather than
            // through LoadOrAdd, so a new queue is committed together with the rest of the batch
            // instead of on its own.
            if (macids == null || macids.Count() == 0)
                throw new ArgumentOutOfRangeException("macids  不能为空");

            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreateEquipmentCmd();
            var repositoryCmdQueue = repositoryFactory.CreateEquipmentCmdQueue();
            var result = CreateDictList();

            var command1 = new Dictionary<string, EquipmentCmd>();
            var retCommandInfo = new Dictionary<string, CommandReturnData>();


            var distinctMacids = macids.Distinct();
            var paramDatas = new Dictionary<string, Raldatro.EquipmentCommand.Data.ParamData>();
            foreach (var macid in distinctMacids)
            {
                paramDatas[macid] = CreateParamData(macid, commandType, param);
            }

            if (paramDatas.Count == 0)
                throw new ArgumentOutOfRangeException("macids  不能为空");
            // Empty when no device was recorded, and then nothing is stored.
            var equipments = RecordCommand(paramDatas);
            if (equipments.Count == 0)
                return result;


            var commandType1 = commandType.ToString();

            // A single list of removed Ids is declared for the whole batch and is not cleared
            // between devices.
            List<Guid> odlId = new List<Guid>();

            foreach (var macid in distinctMacids)
            {
                // Per-device whitelist check. A refused device adds a RefuseWhiteList entry
                // without a user and is skipped.
                if (!IsSendCmd(macid, commandType.ToString()))
                {
                    result[CmmmandSendResultType.RefuseWhiteList]
                        .Add(new CommandReturnData() { CommandId = Guid.Empty, CmmmandSendResult = CmmmandSendResultType.RefuseWhiteList, User = null });
                    continue;
                }

                GpsUser user;
                if (!equipments.TryGetValue(macid, out user))
                {
                    result[CmmmandSendResultType.DeviceNot]
      .Add(new CommandReturnData() { CommandId = Guid.Empty, CmmmandSendResult = CmmmandSendResultType.DeviceNot, User = null });
                    continue;
                }

                ParamData paramData;
                if (!paramDatas.TryGetValue(macid, out paramData))
                {
                    result[CmmmandSendResultType.DeviceNot]
      .Add(new CommandReturnData() { CommandId = Guid.Empty, CmmmandSendResult = CmmmandSendResultType.DeviceNot, User = null });
                    continue;
                }


                ResultDataDto resultData;
                var command = CreateCommand(SendTime, paramData, out resultData);

                if (command == null)
                {
                    result[CmmmandSendResultType.Nonsupport]
   .Add(new CommandReturnData() { CommandId = Guid.Empty, CmmmandSendResult = CmmmandSendResultType.Nonsupport, User = null });
                    continue;
                }


                // isnew decides below whether the queue is staged with Insert or Update. Unlike
                // the single send, the queue is not given the 30-day lifetime.
                EquipmentCmdQueue equipmentCmdQueue = repositoryCmdQueue.Load(command.Macid);
                bool isnew = false;
                if (equipmentCmdQueue == null)
                {
                    isnew = true;
                    equipmentCmdQueue = new EquipmentCmdQueue();
                    equipmentCmdQueue.Macid = command.Macid;
                }

                // ClearOutCount commits its own unit of work whenever it marks trimmed rows, so
                // that happens while the batch is still running.
                ClearOutCount(equipmentCmdQueue.Link, paramData);
                ClearOutCount(equipmentCmdQueue.No, paramData);
                ClearOutCount(equipmentCmdQueue.Key, paramData);


                CmdInfo cmdInfo = new CmdInfo();

                #region 将指令加入设备指令队列

                // Same routing and Cache handling as the single Odl send: reply code to Key,
                // expected reply to Link, and everything else to No.
                if (command.ReplyData != "")
                {
                    var key_cmdInfo = new KeyCmdInfo
                    {
                        Id = command.Id,
                        Time = command.SendTime,
                        Cmd = command.Data,
                        Rpd = command.ReplyData,
                        C_T = commandType1,
                    };

                    string cacheStr = string.Empty;
                    int ach = 0;
                    if (resultData.ExtData.TryGetValue("Cache", out cacheStr))
                    {
                        if (int.TryParse(cacheStr, out ach))
                        {
                            key_cmdInfo.Cache = ach;
                        }
                    }


                    if (resultData.ExtData.ContainsKey("IsRepeat"))
                        DeleteCmd(equipmentCmdQueue.Key, commandType1, odlId);

                    equipmentCmdQueue.Key.Add(key_cmdInfo);
                }
                else if (command.IsReceive)
                {
                    cmdInfo.Id = command.Id;
                    cmdInfo.Time = command.SendTime;
                    cmdInfo.Cmd = command.Data;
                    cmdInfo.C_T = commandType1;

                    string cacheStr = string.Empty;
                    int ach = 0;
                    if (resultData.ExtData.TryGetValue("Cache", out cacheStr))
                    {
                        if (int.TryParse(cacheStr, out ach))
                        {
                            cmdInfo.Cache = ach;
                        }
                    }

                    if (resultData.ExtData.ContainsKey("IsRepeat"))
                        DeleteCmd(equipmentCmdQueue.Link, commandType1, odlId);

                    equipmentCmdQueue.Link.Add(cmdInfo);
                }
                else
                {
                    cmdInfo.Id = command.Id;
                    cmdInfo.Time = command.SendTime;
                    cmdInfo.Cmd = command.Data;
                    cmdInfo.C_T = commandType1;
                    string cacheStr = string.Empty;
                    int ach = 0;
                    if (resultData.ExtData.TryGetValue("Cache", out cacheStr))
                    {
                        if (int.TryParse(cacheStr, out ach))
                        {
                            cmdInfo.Cache = ach;
                        }
                    }

                    if (resultData.ExtData.ContainsKey("IsRepeat"))
                        DeleteCmd(equipmentCmdQueue.No, commandType1, odlId);

                    equipmentCmdQueue.No.Add(cmdInfo);
                }
                #endregion

                if (command == null)
                {
                    result[CmmmandSendResultType.Nonsupport]
       .Add(new CommandReturnData() { CommandId = Guid.Empty, CmmmandSendResult = CmmmandSendResultType.Nonsupport, User = null });
                }
                else
                {
                    // Unlike the single send, the Redis parameter is written here, before the
                    // batch commit.
                    DeleteCmdDeleteCmd(repository, odlId);
                    //将指令缓存入Redis
                    SetCmdParam(macid, commandType, param);

                    repository.Insert(command);

                    if (isnew)
                    {
                        repositoryCmdQueue.Insert(equipmentCmdQueue);
                    }
                    else
                    {
                        repositoryCmdQueue.Update(equipmentCmdQueue);
                    }

                    command1[macid] = command;
                    retCommandInfo[macid] = new CommandReturnData
                    {
                        CmmmandSendResult = CmmmandSendResultType.SEND_OK,
                        User = user
                    };
                }
            }

            // One commit stages every device's command insert, its queue insert or update, and the
            // deletes of replaced rows. The SEND_OK entries then get their command Ids.
            var recordingMark = repositoryFactory.GetUnitOfWork().Commit();

            foreach (var cri in retCommandInfo)
            {
                EquipmentCmd command;
                if (!command1.TryGetValue(cri.Key, out command))
                {
                    continue;
                }
                cri.Value.CommandId = command.Id;
                result[CmmmandSendResultType.SEND_OK].Add(cri.Value);
            }

            return result;
        }

        //删除将要下发且相同的指令
        private void DeleteCmdDeleteCmd(Raldatro.Framework.Infrastructure.IRepository<Raldatro.GpsModel.Cmd.EquipmentCmd, System.Guid> repository, List<Guid> odlId)
        {
            // Deletes by a stub entity that carries only the Id. The repository therefore has to
            // locate the row by key alone.
            foreach (var id in odlId)
            {
                repository.Delete(new EquipmentCmd() { Id = id });
            }
        }

        /// <summary>
        /// 去除相同类型的指令
        /// </summary>
        /// <param name="list"></param>
        /// <param name="cmdTypeStr">指令类型</param>
        /// <param name="odlId"></param>
        private void DeleteCmd(List<KeyCmdInfo> list, string cmdTypeStr, List<Guid> odlId)
        {
            // Materialising the matches with ToList lets the loop remove them from the list while
            // it walks the copy. Every removed entry's Id goes into odlId so that the caller can
            // delete its database row.
            try
            {
                var cmds = list.Where(row => row.C_T == cmdTypeStr).ToList();
                foreach (var cmd in cmds)
                {
                    odlId.Add(cmd.Id);
                    list.Remove(cmd);
                }
            }
            catch
            {
                // Errors are logged and not rethrown. Ids and removals made before the failure
                // remain.
                Logger.Error("去重指令异常，请确认是否更新指令库");
            }
        }

        /// <summary>
        /// 去除相同类型的指令
        /// </summary>
        /// <param name="list"></param>
        /// <param name="cmdTypeStr">指令类型</param>
        /// <param name="odlId"></param>
        private void DeleteCmd(List<CmdInfo> list, string cmdTypeStr, List<Guid> odlId)
        {
            // Same removal for Link and No entries. The comparison on C_T is an exact command enum
            // name match.
            try
            {
                var cmds = list.Where(row => row.C_T == cmdTypeStr).ToList();
                foreach (var cmd in cmds)
                {
                    odlId.Add(cmd.Id);
                    list.Remove(cmd);
                }
            }
            catch
            {
                Logger.Error("去重指令异常，请确认是否更新指令库");
            }
        }
        /// <summary>
        /// 清除超出指令个数的指令，二级库和库中都处理
        /// </summary>
        /// <param name="cmds"></param>
        /// <param name="paramData"></param>
        private void ClearOutCount(List<KeyCmdInfo> cmds, ParamData paramData)
        {
            try
            {
                // The limit is the global CmdQueueLength unless the device model named by MacName
                // defines a numeric "CmdQueueLength" in its ExtData. A missing MacName, a missing
                // key or a non-numeric value all keep the global value.
                var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var repository = repositoryFactory.CreateEquipmentCmd();
                string macName = string.Empty;
                int outCount;
                outCount = CmdQueueLength;

                if (paramData.ExtendString.TryGetValue("MacName", out macName))
                {
                    GpsDeviceTypeBll d = new GpsDeviceTypeBll();
                    var model = d.Get(macName);
                    var sqlLength = string.Empty;
                    if (model.ExtData.TryGetValue("CmdQueueLength", out sqlLength))
                    {

                        if (!int.TryParse(sqlLength, out outCount)) outCount = CmdQueueLength;
                    }
                    else
                    {
                        outCount = CmdQueueLength;
                    }
                }

                // A list already below the limit is left unchanged. Otherwise, entries are taken
                // from the front, where the oldest sit because new ones are appended, until Count
                // is below the limit. For example, a limit of 3 and 4 entries removes 2 and leaves
                // 2.
                if (cmds.Count < outCount)
                    return;
                List<Guid> deleteCmds = new List<Guid>();
                int j = 0;
                while (true)
                {
                    deleteCmds.Add(cmds[0].Id);
                    cmds.RemoveAt(0);
                    if (cmds.Count < outCount)
                    {
                        break;
                    }
                    j++;
                }

                // The database rows of the dropped entries are marked IsOK = false with a message.
                // This takes them out of the pending set (IsOK == null) that SendDataNew counts,
                // and the change is committed at once.
                var escCmds = repository.Query().Where(row => deleteCmds.Contains(row.Id)).ToList();
                foreach (var esc in escCmds)
                {
                    esc.Msg = string.Format("command list too long to send(must less than {0})", outCount);
                    esc.IsOK = false;
                    repository.Update(esc);
                }
                repositoryFactory.GetUnitOfWork().Commit();
            }
            catch (Exception ex)
            {
                // Exceptions are logged at Info level only. A list that was already partly trimmed
                // stays trimmed, even if its rows were never marked.
                Logger.Info(string.Format("清除超长指令异常[{0}]{1}:{2}", cmds.Count, Raldatro.LocationService.Infrastructure.Extend.ToJson(paramData), ex));
            }

        }

        /// <summary>
        /// Same trimming as the KeyCmdInfo overload, applied to the Link and No lists. The limit
        /// comes from the device model's "CmdQueueLength" or the global value, the oldest entries
        /// are dropped first, and their rows are marked failed and committed.
        /// </summary>
        private void ClearOutCount(List<CmdInfo> cmds, ParamData paramData)
        {
            try
            {
                var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var repository = repositoryFactory.CreateEquipmentCmd();
                string macName = string.Empty;
                int outCount;
                outCount = CmdQueueLength;
                if (paramData.ExtendString.TryGetValue("MacName", out macName))
                {
                    GpsDeviceTypeBll d = new GpsDeviceTypeBll();
                    var model = d.Get(macName);
                    var sqlLength = string.Empty;
                    if (model.ExtData.TryGetValue("CmdQueueLength", out sqlLength))
                    {
                        if (!int.TryParse(sqlLength, out outCount)) outCount = CmdQueueLength;
                    }
                    else
                    {
                        outCount = CmdQueueLength;
                    }
                }

                // Returns at once when the list is below the limit. Otherwise it removes from the
                // front until Count is one less than the limit, leaving room for the entry the
                // caller adds next.
                if (cmds.Count < outCount)
                    return;
                List<Guid> deleteCmds = new List<Guid>();
                int j = 0;
                while (true)
                {
                    deleteCmds.Add(cmds[0].Id);
                    cmds.RemoveAt(0);
                    if (cmds.Count < outCount)
                    {
                        break;
                    }
                    j++;
                }

                // Marks the dropped rows as not OK with the limit in the message, so they no
                // longer count as pending.
                var escCmds = repository.Query().Where(row => deleteCmds.Contains(row.Id)).ToList();
                foreach (var esc in escCmds)
                {
                    esc.Msg = string.Format("command list too long to send(must less than {0})", outCount);
                    esc.IsOK = false;
                    repository.Update(esc);
                }
                repositoryFactory.GetUnitOfWork().Commit();
            }
            catch (Exception ex)
            {
                Logger.Info(string.Format("清除超长指令异常[{0}]{1}:{2}", cmds.Count, Raldatro.LocationService.Infrastructure.Extend.ToJson(paramData), ex));
            }
        }
        #endregion

    }
}
