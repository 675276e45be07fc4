using Raldatro.LocationService.Dtos.UserInfo;
using System.Collections.Generic;
using System.IO;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsBasicsBll.OtherConfig;
using System.Linq;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Responses;
using Raldatro.GpsModel.States;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.Framework.ToolKit.Event;
using System;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class ImportEquipmentExcelBll
    {
        /// <summary>
        /// 批量导入设备
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        public BatchImportDto ImportEquipment(string userName,ParametFileData file)
        {
            #region 
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var sortRepository = factory.CreateGpsUserSort();
            var sortModel = sortRepository.Query().Where(o => o.username == userName).FirstOrDefault();
            if (sortModel == null)
            {
                return new BatchImportDto { IsOk = false, Err = "用户不存在！", SuccessCount = 0 };
            }
            ExcelToDataImportEquipment excelHelper = new
                ExcelToDataImportEquipment(new MemoryStream(file.FileData));
            IList<ImportEquipmentDto> listData = excelHelper.GetList();
            if (listData.Count == 0)
            {
                return new BatchImportDto { IsOk = false, Err = "数据不存在！", SuccessCount = 0 };
            }
            List<ImportEquipmentDto> listTemp = new List<ImportEquipmentDto>();
            HashSet<string> macidsTemp = new HashSet<string>();
            for (int i = 0; i < listData.Count; i++)
            {
                var item = listData[i];
                if (string.IsNullOrEmpty(item.macid) || item.macid.Length < 5)
                {
                    continue;
                }

                //特殊处理12位机芯
                if (item.macName == "JT808")
                {
                    if (item.macid.Length < 12)
                    {
                        item.macid = item.macid.PadLeft(12, '0');
                    }
                }
                if (!macidsTemp.Contains(item.macid))
                {
                    macidsTemp.Add(item.macid);
                    listTemp.Add(item);
                }
            }

            var baseDics= new GpsUserBll().LoadDictByMacids(macidsTemp.ToArray());
            #endregion

            var userRepository = factory.CreateGpsUser();
            int i2 = 0;
            HashSet<string> falseli = new HashSet<string>();
            HashSet<string> macidsUp = new HashSet<string>();

            foreach (var item in listTemp)
            {
                if (baseDics.ContainsKey(item.macid))
                {
                    falseli.Add(item.macid);
                    continue;
                }
                var type = factory.CreateGpsDeviceType().Query().Where(row => row.Id == item.macName).FirstOrDefault();

                //机芯型号存在
                if (type!=null)
                {
                    DateTime minTime = DateTime.SpecifyKind(DateTime.Parse("1990-01-01"), DateTimeKind.Utc);
                    DateTime factoryTime = DateTime.Now.Date;
                    if (item.strTime > minTime) {
                        minTime = item.strTime;
                        factoryTime = item.strTime;
                    };
                    GpsUser model = new GpsUser();
                    model.Id = Guid.NewGuid();
                    model.macid = item.macid;

                    model.fullName = item.fullName.Trim();
                    model.SortID = sortModel.Id;
                    model.pass = "123456";
                    model.objico = "22";
                    model.sim = item.sim.Trim();
                    model.linktel = item.tel.Trim();

                    model.platenumber = item.fullName.Replace("袋", "").Replace("散", "").ToUpper();
                    model.linkname = item.name.Trim();
                    model.monthly = 12;
                    model.factory_date = factoryTime;
                    model.out_time = item.endTime;
                    model.blockdate = item.endTime;
                    model.AddTime = minTime;
                    userRepository.Insert(model);
                    int row=factory.GetUnitOfWork().Commit();
                    if (row > 0)
                    {
                        //记录设备正常
                        i2++;
                        macidsUp.Add(item.macid);
                        var minDto = new Dictionary<string, AddDeviceItem>();
                        minDto[item.macid] = new AddDeviceItem
                        {
                            Macid = item.macid,
                            MacName = type.Id,
                            MacType = type.MacType,
                            TimeZone = type.TimeZone,
                        };

                        EventNotice(sortModel.Id,item.endTime, minDto);
                    }
                }
                else
                {
                    falseli.Add(item.macid);
                }
            }

            if (macidsUp.Count>0)
            {
                //修改状态可见
                var equiRepositort = factory.CreateGpsEquipment();
                List<Raldatro.GpsModel.States.GpsEquipment> equiModels = new GpsEquipmentBll().LoadOrDefault(macidsUp.ToArray());
                foreach (var temp in equiModels)
                {
                    temp.ViewFlag = true;
                    equiRepositort.Update(temp);
                }
                factory.GetUnitOfWork().Commit();
            }

            return new BatchImportDto { IsOk = true, SuccessCount = i2,FailListT= falseli.ToList() };

        }


        /// <summary>
        /// 事件通知
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="time"></param>
        /// <param name="macids"></param>
        private void EventNotice(Guid userid, DateTime time, Dictionary<string, AddDeviceItem> macids)
        {
            AddDeviceEvent eventData = new AddDeviceEvent
            {
                Blockdate = time,
                OutTime = time,
                EventTime = DateTime.UtcNow,
                SortId = userid,
                Datas = macids
            };

            EventBus.Instance.Publish(eventData);
        }
    }
}
