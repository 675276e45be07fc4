
/*
 * Pairs MethodEnum members with handler types by calling the static ApiServers.Add<T>, with the
 * handler type as T and the enum member as the argument. All of it happens in the static
 * constructor. It makes several hundred pairs inline, grouped only by comment headers and blank
 * lines, then calls seven private static helpers in a fixed order. Each helper does nothing but
 * make a further batch of pairs the same way. The class keeps no state of its own: what Add does
 * with each pair is decided by ApiServers, and none of these pairs exist until the runtime has run
 * this class's static constructor.
 */
namespace Raldatro.Application.Api
{
    /// <summary>
    /// No instance members and no non-private static members are declared here, so the class
    /// matters only for the side effect of its static constructor. Each registration names
    /// ApiServers explicitly instead of relying on inheritance. That makes it clear that the Add
    /// being called is the static one reached through the base type, and that nothing declared in
    /// this class holds the pairs.
    /// </summary>
    public class ApiServersMapping:ApiServers
    {
        /// <summary>
        /// The runtime runs this constructor once, under its own lock, just before the first
        /// ApiServersMapping instance is created or a static member declared in this class is used;
        /// the only such members are the private helpers below. Using static members of ApiServers
        /// alone never triggers it, because using a base type does not run a derived type's static
        /// constructor. Code that relies on these pairs must therefore create an instance or force
        /// the constructor with RuntimeHelpers.RunClassConstructor. If any call throws, the calls
        /// after it are skipped and every later use of the type throws TypeInitializationException.
        /// </summary>
        static ApiServersMapping()
        {
            //电压配置
            ApiServers.Add<BetteryVConfig.DeleteBetteryVConfig>(MethodEnum.DeleteBetteryVConfig);
            // Each call fixes the handler type as a generic argument and the key as a MethodEnum
            // member, and the compiler checks both. Deleting or renaming the handler type, or
            // renaming the enum member, becomes a build error on this line rather than a missing
            // entry at run time. The compiler does not check that an enum member is passed to Add
            // only once here, nor that a handler type appears only once.
            ApiServers.Add<BetteryVConfig.AddBetteryVConfig>(MethodEnum.AddBetteryVConfig);
            // The calls within a group are independent. Removing the GetBetteryVConfig call leaves
            // DeleteBetteryVConfig and AddBetteryVConfig paired. Adding a new operation to a group
            // takes both a new MethodEnum member and one more call of this form.
            ApiServers.Add<BetteryVConfig.GetBetteryVConfig>(MethodEnum.GetBetteryVConfig);

            //信号强度配置
            ApiServers.Add<GsmLevelConfig.DeleteGsmLevelConfig>(MethodEnum.DeleteGsmLevelConfig);
            ApiServers.Add<GsmLevelConfig.AddGsmLevelConfig>(MethodEnum.AddGsmLevelConfig);
            ApiServers.Add<GsmLevelConfig.GetGsmLevelConfig>(MethodEnum.GetGsmLevelConfig);

            //行政区划围栏
            ApiServers.Add<AdministrativeFence.BindingEquipment>(MethodEnum.BindingEquipment);
            // BindingEquipment and BindingEquipmentById share a prefix but are separate types and
            // separate MethodEnum members, so each needs its own call. No prefix or pattern
            // matching links related names anywhere in this list.
            ApiServers.Add<AdministrativeFence.BindingEquipmentById>(MethodEnum.BindingEquipmentById);
            ApiServers.Add<AdministrativeFence.EditBindingEquipment>(MethodEnum.EditBindingEquipment);
            ApiServers.Add<AdministrativeFence.GetCityList>(MethodEnum.GetCityList);
            ApiServers.Add<AdministrativeFence.GetProvinceAllList>(MethodEnum.GetProvinceAllList);
            ApiServers.Add<AdministrativeFence.GetProvinceList>(MethodEnum.GetProvinceList);
            ApiServers.Add<AdministrativeFence.IsBindingEquipment>(MethodEnum.IsBindingEquipment);

            //报警模块
            ApiServers.Add<Alarm.DeleteAllAlarmByUserId>(MethodEnum.DeleteAllAlarmByUserId);
            // A qualified name such as Alarm.GetAlarmByCustidAndClassify is resolved by the
            // compiler from the enclosing code outward: nested types of this class and of
            // ApiServers first, then the namespaces Raldatro.Application.Api, Raldatro.Application
            // and Raldatro. No using directives appear above the namespace here, so moving a
            // handler type out of reach of that search stops this line compiling.
            ApiServers.Add<Alarm.GetAlarmByCustidAndClassify>(MethodEnum.GetAlarmByCustidAndClassify);
            // GetAlarmBySortId, getAlarmCount, GetAlarmList, HandleAlarmByIdAndPtime and
            // setAlarmClassify are written without the Alarm qualifier used around them, so they
            // bind through unqualified lookup. The comment headers only group lines for reading;
            // they say nothing about which container a handler type lives in.
            ApiServers.Add<GetAlarmBySortId>(MethodEnum.GetAlarmBySortId);
            ApiServers.Add<getAlarmCount>(MethodEnum.getAlarmCount);
            ApiServers.Add<GetAlarmList>(MethodEnum.GetAlarmList);
            ApiServers.Add<Alarm.GetDeviceAlarmTel>(MethodEnum.GetDeviceAlarmTel);
            ApiServers.Add<Alarm.GetGuardianTel>(MethodEnum.GetGuardianTel);
            ApiServers.Add<HandleAlarmByIdAndPtime>(MethodEnum.HandleAlarmByIdAndPtime);
            // Identifiers are case-sensitive. The lower-case first letter of processAlarmMessage
            // and queryLocalAlarmInfoUtc must match both MethodEnum and the handler type exactly,
            // and a change of case on either side is a different name that fails the build here.
            ApiServers.Add<Alarm.processAlarmMessage>(MethodEnum.processAlarmMessage);
            ApiServers.Add<Alarm.queryLocalAlarmInfoUtc>(MethodEnum.queryLocalAlarmInfoUtc);
            ApiServers.Add<setAlarmClassify>(MethodEnum.setAlarmClassify);
            ApiServers.Add<Alarm.SetDeviceAlarmTel>(MethodEnum.SetDeviceAlarmTel);
            ApiServers.Add<Alarm.SetGuardianTel>(MethodEnum.SetGuardianTel);
            ApiServers.Add<Alarm.WeChatGetAlarmByMacid>(MethodEnum.WeChatGetAlarmByMacid);

            //年审服务接口
            ApiServers.Add<AnnualAudit.DeleteAnnualAuditProcessLoggings>(MethodEnum.DeleteAnnualAuditProcessLoggings);
            ApiServers.Add<AnnualAudit.DeleteAnnualBookings>(MethodEnum.DeleteAnnualBookings);
            ApiServers.Add<AnnualAudit.SaveAnnualBookingOnline>(MethodEnum.SaveAnnualBookingOnline);
            //APP版本信息
            ApiServers.Add<APPVersionManager.AddAPPVersionManager>(MethodEnum.AddAPPVersionManager);
            ApiServers.Add<APPVersionManager.DeleteAPPVersionManager>(MethodEnum.DeleteAPPVersionManager);
            ApiServers.Add<APPVersionManager.GetAPPVersionManager>(MethodEnum.GetAPPVersionManager);
            ApiServers.Add<APPVersionManager.GetAPPVersionManagerList>(MethodEnum.GetAPPVersionManagerList);
            ApiServers.Add<APPVersionManager.SetAPPVersionManager>(MethodEnum.SetAPPVersionManager);
            //Banner
            ApiServers.Add<Banners.GetAppHomeTopElectricList>(MethodEnum.GetAppHomeTopElectricList);
            ApiServers.Add<Banners.GetAppHomeTopList>(MethodEnum.GetAppHomeTopList);
            ApiServers.Add<Banners.GetAppHomeTopPictureList>(MethodEnum.GetAppHomeTopPictureList);
            // Banners.DownloadPicNoMds sits with the banner list getters. It is a different type
            // from GuanAiBao.DownloadPic in the GuanAiBao helper, and it is bound to a different
            // member, so the two never share a key.
            ApiServers.Add<Banners.DownloadPicNoMds>(MethodEnum.DownloadPicNoMds);

            //汽车品牌与型号
            ApiServers.Add<BrandModel.getBrand>(MethodEnum.getBrand);
            ApiServers.Add<BrandModel.getModels>(MethodEnum.getModels);

            // userInfo.getCarHardWare stands apart from the main userInfo block, and
            // Report.getCarHardWares below it differs only by a trailing s. They are two handler
            // types under two MethodEnum members, and AppBlue.getCarHardWareOld in AppBlueApi is a
            // third. Replacing one of these handlers leaves the other two pairs as they are.
            ApiServers.Add<userInfo.getCarHardWare>(MethodEnum.getCarHardWare);

            ApiServers.Add<Report.getCarHardWares>(MethodEnum.getCarHardWares);
            ApiServers.Add<Report.getCurCode>(MethodEnum.getCurCode);
            // Report.getCurCode, Report.getCurCodeV3, the unqualified GetCurCodeElectric further
            // down and AppBlue.getCurCodeOld in AppBlueApi are four types under four members.
            // Changing the handler behind getCurCode therefore does not touch the V3, Electric or
            // Old pairs, and each needs its own call to exist at all.
            ApiServers.Add<Report.getCurCodeV3>(MethodEnum.getCurCodeV3);

            //仿4s故障码报警、标准故障码
            ApiServers.Add<CarHardWare.GetObdFalueCodeList>(MethodEnum.GetObdFalueCodeList);

            // StartWork is registered here among the inline calls, while EndWork, GetWorkType and
            // LoginByEmployeeID are in the CarScreen helper. Both sets are made during the same
            // run of the static constructor, so all of them are in place once it returns.
            ApiServers.Add<StartWork>(MethodEnum.StartWork);

            //业务更改
            ApiServers.Add<DeleteChangeCars>(MethodEnum.DeleteChangeCars);
            ApiServers.Add<DeleteChangeCarsProcessLoggings>(MethodEnum.DeleteChangeCarsProcessLoggings);
            ApiServers.Add<SaveChangeCar>(MethodEnum.SaveChangeCar);

            //远程升级
            ApiServers.Add<Cmd.GetCommandDownloadAddress>(MethodEnum.GetCommandDownloadAddress);
            // Other Cmd types are paired much further down: GetBeforeParam under an unrelated
            // header, and ClearCmdList on its own. The pairs for one qualifier are not kept in one
            // place, so search the whole list by qualifier before concluding that a type is not
            // registered.
            ApiServers.Add<Cmd.GetSendCmdList>(MethodEnum.GetSendCmdList);

            ApiServers.Add<DeleteTemplates>(MethodEnum.DeleteTemplates);
            ApiServers.Add<GetTemplateInfo>(MethodEnum.GetTemplateInfo);
            ApiServers.Add<SaveTemplate>(MethodEnum.SaveTemplate);
            // UpDateTemplate here and user4Sinfo.updateTemplate in the user4Sinfo block differ in
            // the case of two letters, so they are two MethodEnum members with two handler types.
            // GetTemplateInfo and user4Sinfo.getTemplate are likewise separate keys.
            ApiServers.Add<UpDateTemplate>(MethodEnum.UpDateTemplate);

            ApiServers.Add<Drivering.getStroke>(MethodEnum.getStroke);
            ApiServers.Add<Drivering.getStrokeV3>(MethodEnum.getStrokeV3);
            // getStroke, getStrokeV3 and getStrokeV3_extend are three members. The underscore is
            // an ordinary identifier character, so to the compiler the third name has no link to
            // the second. UserSort.getStrokeData further down is a fourth key.
            ApiServers.Add<Drivering.getStrokeV3_extend>(MethodEnum.getStrokeV3_extend);
            //手环信息
            ApiServers.Add<GetBraceletInfo>(MethodEnum.GetBraceletInfo);
            ApiServers.Add<ModifyBraceletInfo>(MethodEnum.ModifyBraceletInfo);

            ApiServers.Add<Enclosure.GetDefence>(MethodEnum.GetDefence);
            // Enclosure.GetDefence and Enclosure.SetDefence are separate from
            // userInfo.GetGpsUserDefence and userInfo.SetGpsUserDefence in the userInfo block.
            // Enclosure.GetProtectState is paired much later on its own. A change to any one of
            // these handlers does not carry over to the others.
            ApiServers.Add<Enclosure.SetDefence>(MethodEnum.SetDefence);

            // The type and the member are both spelled GeyEquipmentWorkLog. This line compiles
            // only while both names exist exactly as written, so renaming either side means
            // changing the other and this call together.
            ApiServers.Add<GeyEquipmentWorkLog>(MethodEnum.GeyEquipmentWorkLog);
            ApiServers.Add<GetFenceRange>(MethodEnum.GetFenceRange);
            ApiServers.Add<GetFenceRangeV3>(MethodEnum.GetFenceRangeV3);
            ApiServers.Add<GetPetFenceRange>(MethodEnum.GetPetFenceRange);
            ApiServers.Add<SetPetFenceRange>(MethodEnum.SetPetFenceRange);
            //加盟商 风控人员接口
            ApiServers.Add<Franchisee.AddFranchisee>(MethodEnum.AddFranchisee);
            ApiServers.Add<Franchisee.GetFranchisee>(MethodEnum.GetFranchisee);
            //自由行
            ApiServers.Add<FreeRoadReleaseInfo.GetColumns>(MethodEnum.GetColumns);
            ApiServers.Add<GetInfoDetails>(MethodEnum.GetInfoDetails);
            ApiServers.Add<GetInfoList>(MethodEnum.GetInfoList);
            ApiServers.Add<GetInformation>(MethodEnum.GetInformation);
            //油量配置
            ApiServers.Add<FuelConfigs.AddFuelConfig>(MethodEnum.AddFuelConfig);
            ApiServers.Add<FuelConfigs.DeleteFuelConfig>(MethodEnum.DeleteFuelConfig);
            // FuelConfigs.GetFuelConfig here, AppBlue.getFuel in AppBlueApi and Report.fuelOil in
            // Reports are three unrelated keys despite the shared subject. Only the first belongs
            // to the add, delete and get trio kept in this group.
            ApiServers.Add<FuelConfigs.GetFuelConfig>(MethodEnum.GetFuelConfig);

            ApiServers.Add<GpsDeviceType.AddDeviceType>(MethodEnum.AddDeviceType);
            ApiServers.Add<GpsDeviceType.DeleteDeviceType>(MethodEnum.DeleteDeviceType);
            ApiServers.Add<GpsDeviceType.GetDeviceCmd>(MethodEnum.GetDeviceCmd);
            ApiServers.Add<GpsDeviceType.EditDeviceCmd>(MethodEnum.EditDeviceCmd);
            ApiServers.Add<GpsDeviceType.GetDeviceType>(MethodEnum.GetDeviceType);
            ApiServers.Add<GpsDeviceType.GetDeviceTypeList>(MethodEnum.GetDeviceTypeList);
            // GetDeviceType and GetDeviceTypeList are distinct keys, as are GetDeviceCmd and
            // EditDeviceCmd. The DeleteDeviceTypeExtend, AddDeviceTypeExtend and
            // GetDeviceTypeExtend handlers are registered near the end of the inline list under
            // the BetteryVConfig qualifier, not under GpsDeviceType, so a search by this qualifier
            // will not find them.
            ApiServers.Add<GpsDeviceType.SetDeviceType>(MethodEnum.SetDeviceType);

            ApiServers.Add<GpsReservation.getReservation>(MethodEnum.getReservation);
            ApiServers.Add<GpsReservation.reservation>(MethodEnum.reservation);
            ApiServers.Add<GpsReservation.reservationList>(MethodEnum.reservationList);

            // GpsSIM.getSIM here and SIM.GetSIM in the SIM group differ in the case of one letter
            // and in their container. MethodEnum.getSIM and MethodEnum.GetSIM are therefore
            // separate members with separate handler types. userInfo.SearchSimInfo,
            // SIM.QuerySimInfos and SIM.YueXiangSimQuery further down are three more keys.
            ApiServers.Add<GpsSIM.getSIM>(MethodEnum.getSIM);
            ApiServers.Add<GetGpsStateRecords>(MethodEnum.GetGpsStateRecords);
            ApiServers.Add<GpsTracks.GetGpsTracksInfo>(MethodEnum.GetGpsTracksInfo);
            ApiServers.Add<GetHistoryBySortIdAndGpsTime>(MethodEnum.GetHistoryBySortIdAndGpsTime);

            ApiServers.Add<GpsUser4S.getHelp>(MethodEnum.getHelp);
            ApiServers.Add<GpsUser4S.serviceRecord>(MethodEnum.serviceRecord);
            ApiServers.Add<GpsUser4S.serviceRecordList>(MethodEnum.serviceRecordList);
            ApiServers.Add<GpsUser4S.setOilPrice>(MethodEnum.setOilPrice);
            ApiServers.Add<GpsUser4S.setTime>(MethodEnum.setTime);
            // The GpsUser4S calls all use member names that start lower-case. getHelp is unrelated
            // to AppBlue.getHelpOld and AppBlue.setHelp in AppBlueApi. serviceRecord and
            // serviceRecordList are two keys, even though one name is the other plus a suffix.
            ApiServers.Add<GpsUser4S.submitRescue>(MethodEnum.submitRescue);
            //车险服务接口
            ApiServers.Add<DeleteInsurances>(MethodEnum.DeleteInsurances);
            ApiServers.Add<SaveInsuranceBookingOnline>(MethodEnum.SaveInsuranceBookingOnline);
            ApiServers.Add<DeleteInsurancesProcessLoggings>(MethodEnum.DeleteInsurancesProcessLoggings);
            ApiServers.Add<Itracker.GetAlarmListITracker>(MethodEnum.GetAlarmListITracker);
            // GetProfile, ModifyProfile and RegisterUserItracker are unqualified and follow
            // Itracker.GetAlarmListITracker inside the insurance header. Where a line sits under a
            // header does not affect which key it pairs; only the member named in the argument
            // does.
            ApiServers.Add<GetProfile>(MethodEnum.GetProfile);
            ApiServers.Add<ModifyProfile>(MethodEnum.ModifyProfile);
            ApiServers.Add<RegisterUserItracker>(MethodEnum.RegisterUserItracker);
            ApiServers.Add<Loginlogs.GetLoginlogs>(MethodEnum.GetLoginlogs);
            //保养服务接口
            ApiServers.Add<DeleteMaintenanceProcessLoggings>(MethodEnum.DeleteMaintenanceProcessLoggings);
            ApiServers.Add<DeleteMaintenances>(MethodEnum.DeleteMaintenances);
            ApiServers.Add<DeleteVisitMaintenanceProcessLoggings>(MethodEnum.DeleteVisitMaintenanceProcessLoggings);
            ApiServers.Add<DeleteVisitMaintenances>(MethodEnum.DeleteVisitMaintenances);
            ApiServers.Add<SaveMaintenance>(MethodEnum.SaveMaintenance);
            // SaveMaintenance and SaveVisitMaintenance, and each delete paired with its
            // ProcessLoggings counterpart, are independent keys. The insurance, annual-audit and
            // change-car groups above use the same shape of one save and two deletes, each with
            // its own members.
            ApiServers.Add<SaveVisitMaintenance>(MethodEnum.SaveVisitMaintenance);

            ApiServers.Add<Multimedia.DeletePicture>(MethodEnum.DeletePicture);
            ApiServers.Add<Multimedia.DeleteVideo>(MethodEnum.DeleteVideo);
            ApiServers.Add<Multimedia.GetVideoList>(MethodEnum.GetVideoList);
            ApiServers.Add<Multimedia.GetPictureList>(MethodEnum.GetPictureList);
            ApiServers.Add<Multimedia.MultiMediaDown>(MethodEnum.MultiMediaDown);

            // MultiMediaUpload is set off by a blank line but is still a Multimedia handler in the
            // same inline run. The unqualified PostMultimedia in the GuanAiBao helper and
            // GuanAiBao.GetMultimediaRecords in the inline list are separate keys from it.
            ApiServers.Add<Multimedia.MultiMediaUpload>(MethodEnum.MultiMediaUpload);
            ApiServers.Add<NetworkList.deleteNetwork>(MethodEnum.deleteNetwork);
            ApiServers.Add<NetworkList.getNetwork>(MethodEnum.getNetwork);

            ApiServers.Add<NetworkList.saveNetwork>(MethodEnum.saveNetwork);
            //Notes
            ApiServers.Add<DeleteNotesOnlineRecords>(MethodEnum.DeleteNotesOnlineRecords);
            ApiServers.Add<DeleteNotesOnlines>(MethodEnum.DeleteNotesOnlines);
            ApiServers.Add<GetNotesOnline>(MethodEnum.GetNotesOnline);
            ApiServers.Add<SaveNotesOnline>(MethodEnum.SaveNotesOnline);

            ApiServers.Add<OtherConfig.getAPPconfgV3>(MethodEnum.getAPPconfgV3);
            ApiServers.Add<OtherConfig.getIsLastAppVersion>(MethodEnum.getIsLastAppVersion);
            // OtherConfig handlers are spread across the whole list: these three, the LDW security
            // group, the AppLevel group, the SafetyFile group and several unlabelled calls near
            // the end. Search for the OtherConfig qualifier everywhere before adding one that may
            // already exist.
            ApiServers.Add<OtherConfig.tracking>(MethodEnum.tracking);
            //互助保险图片广告服务接口
            ApiServers.Add<DeletePictureAdvertisements>(MethodEnum.DeletePictureAdvertisements);
            ApiServers.Add<SavePictureAdvertisement>(MethodEnum.SavePictureAdvertisement);
            // UploadPictures here is unqualified. It is distinct from
            // CarScreen.MachineZHUploadPictures, CarScreen.MachineZHUploadPicturesTwo and
            // GuanAiBao.UploadPic further down, and each of those has its own member and handler
            // type.
            ApiServers.Add<UploadPictures>(MethodEnum.UploadPictures);

            ApiServers.Add<RiskControl.AbscissionAlarmVehicle>(MethodEnum.AbscissionAlarmVehicle);
            ApiServers.Add<RiskControl.DisplacementAlarmVehicleList>(MethodEnum.DisplacementAlarmVehicleList);
            ApiServers.Add<RiskControl.GetHomeQuery>(MethodEnum.GetHomeQuery);
            ApiServers.Add<RiskControl.GetOperatingStatistics>(MethodEnum.GetOperatingStatistics);
            ApiServers.Add<RiskControl.GSMInterferenceAlarmVehicle>(MethodEnum.GSMInterferenceAlarmVehicle);
            ApiServers.Add<RiskControl.OffLineVehicleList>(MethodEnum.OffLineVehicleList);
            ApiServers.Add<RiskControl.OutsideOfFenceVehicle>(MethodEnum.OutsideOfFenceVehicle);
            ApiServers.Add<RiskControl.PowerOffAlarmVehicleList>(MethodEnum.PowerOffAlarmVehicleList);
            ApiServers.Add<RiskControl.StationaryVehicleList>(MethodEnum.StationaryVehicleList);
            ApiServers.Add<SaveServicePhone>(MethodEnum.SaveServicePhone);

            ApiServers.Add<SIM.BatchDeleteSIM>(MethodEnum.BatchDeleteSIM);
            ApiServers.Add<SIM.DeleteSupplier>(MethodEnum.DeleteSupplier);
            ApiServers.Add<SIM.GetSIM>(MethodEnum.GetSIM);
            ApiServers.Add<SIM.GetSIMList>(MethodEnum.GetSIMList);
            ApiServers.Add<SIM.GetSupplier>(MethodEnum.GetSupplier);
            ApiServers.Add<SIM.GetSupplierList>(MethodEnum.GetSupplierList);
            ApiServers.Add<SIM.InsertSIM>(MethodEnum.InsertSIM);
            ApiServers.Add<SIM.InsertSupplier>(MethodEnum.InsertSupplier);
            ApiServers.Add<SIM.ModifySupplier>(MethodEnum.ModifySupplier);
            ApiServers.Add<SIM.MoveSIM>(MethodEnum.MoveSIM);
            ApiServers.Add<SIM.QueryMessage>(MethodEnum.QueryMessage);
            ApiServers.Add<SIM.QueryMessageSim>(MethodEnum.QueryMessageSim);
            ApiServers.Add<SIM.QuerySimInfos>(MethodEnum.QuerySimInfos);
            ApiServers.Add<SIM.RefreshSIM>(MethodEnum.RefreshSIM);
            ApiServers.Add<SIM.SelectSIMStatus>(MethodEnum.SelectSIMStatus);
            ApiServers.Add<SIM.SelectSIMStatusSim>(MethodEnum.SelectSIMStatusSim);
            // SendMessage and SendMessageSim, like QueryMessage and QueryMessageSim or
            // SelectSIMStatus and SelectSIMStatusSim, come in pairs whose second name adds Sim.
            // Each half is its own key and needs its own call. DraveNex.CLBSendMessage in the
            // DraveNexs helper is yet another.
            ApiServers.Add<SIM.SendMessage>(MethodEnum.SendMessage);
            ApiServers.Add<SIM.SendMessageSim>(MethodEnum.SendMessageSim);
            ApiServers.Add<TrackService.getUserAndGPSInfoUtc>(MethodEnum.getUserAndGPSInfoUtc);

            ApiServers.Add<AccidentRescue>(MethodEnum.AccidentRescue);
            ApiServers.Add<user4Sinfo.addInfoSend>(MethodEnum.addInfoSend);
            ApiServers.Add<AirConditionerSwitchElectric>(MethodEnum.AirConditionerSwitchElectric);
            ApiServers.Add<CarSpeedLimitElectric>(MethodEnum.CarSpeedLimitElectric);
            ApiServers.Add<ChargeableBatteryElectric>(MethodEnum.ChargeableBatteryElectric);
            ApiServers.Add<user4Sinfo.deleteContacLog>(MethodEnum.deleteContacLog);
            ApiServers.Add<user4Sinfo.deleteAlarmLog>(MethodEnum.deleteAlarmLog);
            ApiServers.Add<user4Sinfo.deleteMantanceLog>(MethodEnum.deleteMantanceLog);
            ApiServers.Add<user4Sinfo.getConditionData>(MethodEnum.getConditionData);
            ApiServers.Add<GetCurCodeElectric>(MethodEnum.GetCurCodeElectric);
            ApiServers.Add<GetExchangeCarCall>(MethodEnum.GetExchangeCarCall);
            ApiServers.Add<user4Sinfo.getExpireRemind>(MethodEnum.getExpireRemind);
            ApiServers.Add<GetGpsUser4SInfo>(MethodEnum.GetGpsUser4SInfo);
            ApiServers.Add<user4Sinfo.getInfoList>(MethodEnum.getInfoList);
            ApiServers.Add<GetInsuranceCall>(MethodEnum.GetInsuranceCall);
            // GetExchangeCarCall, GetInsuranceCall, GetMaintainCall and GetServiceCall are four
            // unqualified keys interleaved with user4Sinfo calls. GetServiceOnlineLogs next to
            // them is a fifth, related to GetServiceCall by nothing but its prefix.
            ApiServers.Add<GetMaintainCall>(MethodEnum.GetMaintainCall);
            ApiServers.Add<user4Sinfo.getMantanceInfo>(MethodEnum.getMantanceInfo);
            ApiServers.Add<user4Sinfo.getMantanceItem>(MethodEnum.getMantanceItem);
            ApiServers.Add<user4Sinfo.getModelsTemplate>(MethodEnum.getModelsTemplate);
            ApiServers.Add<user4Sinfo.getObdCode>(MethodEnum.getObdCode);
            ApiServers.Add<user4Sinfo.getSelectBrand>(MethodEnum.getSelectBrand);
            ApiServers.Add<user4Sinfo.getSelectCodeDict>(MethodEnum.getSelectCodeDict);
            ApiServers.Add<user4Sinfo.getSelectItem>(MethodEnum.getSelectItem);
            ApiServers.Add<user4Sinfo.getSelectModles>(MethodEnum.getSelectModles);
            ApiServers.Add<user4Sinfo.getSelectOtherCompany>(MethodEnum.getSelectOtherCompany);
            ApiServers.Add<GetServiceCall>(MethodEnum.GetServiceCall);
            ApiServers.Add<GetServiceOnlineLogs>(MethodEnum.GetServiceOnlineLogs);
            ApiServers.Add<user4Sinfo.getTemplate>(MethodEnum.getTemplate);
            ApiServers.Add<user4Sinfo.getUser4s>(MethodEnum.getUser4s);
            ApiServers.Add<user4Sinfo.getUser4sall>(MethodEnum.getUser4sall);
            ApiServers.Add<user4Sinfo.getUser4sInfo>(MethodEnum.getUser4sInfo);
            ApiServers.Add<modifyGpsUser4SMantanceInfo>(MethodEnum.modifyGpsUser4SMantanceInfo);
            ApiServers.Add<modifyUser4sAnnualAuditDate>(MethodEnum.modifyUser4sAnnualAuditDate);
            ApiServers.Add<modifyUser4sInsuranceDate>(MethodEnum.modifyUser4sInsuranceDate);
            ApiServers.Add<modifyUser4snextMantanceDate>(MethodEnum.modifyUser4snextMantanceDate);
            ApiServers.Add<user4Sinfo.queryRemindInfo>(MethodEnum.queryRemindInfo);
            ApiServers.Add<user4Sinfo.saveAlarm>(MethodEnum.saveAlarm);
            ApiServers.Add<user4Sinfo.saveConditionData>(MethodEnum.saveConditionData);
            ApiServers.Add<user4Sinfo.saveInfoUser>(MethodEnum.saveInfoUser);
            ApiServers.Add<user4Sinfo.saveMantanceAccepted>(MethodEnum.saveMantanceAccepted);
            ApiServers.Add<user4Sinfo.saveMantanceItem>(MethodEnum.saveMantanceItem);
            ApiServers.Add<user4Sinfo.saveRemind>(MethodEnum.saveRemind);
            ApiServers.Add<user4Sinfo.setAnnualAudit>(MethodEnum.setAnnualAudit);
            ApiServers.Add<user4Sinfo.setBrand>(MethodEnum.setBrand);
            ApiServers.Add<user4Sinfo.setGuide>(MethodEnum.setGuide);
            ApiServers.Add<user4Sinfo.setInfoModels>(MethodEnum.setInfoModels);
            ApiServers.Add<user4Sinfo.setInsurance>(MethodEnum.setInsurance);
            ApiServers.Add<user4Sinfo.setMantanceItem>(MethodEnum.setMantanceItem);
            ApiServers.Add<user4Sinfo.setModels>(MethodEnum.setModels);
            ApiServers.Add<user4Sinfo.setObdCode>(MethodEnum.setObdCode);
            ApiServers.Add<user4Sinfo.setOtherCompany>(MethodEnum.setOtherCompany);
            ApiServers.Add<user4Sinfo.updateTemplate>(MethodEnum.updateTemplate);

            ApiServers.Add<userInfo.ActiveAndAddDevice>(MethodEnum.ActiveAndAddDevice);
            ApiServers.Add<userInfo.AddExperienceDevice>(MethodEnum.AddExperienceDevice);
            ApiServers.Add<userInfo.closesFencesSort>(MethodEnum.closesFencesSort);
            ApiServers.Add<userInfo.deletepic>(MethodEnum.deletepic);
            ApiServers.Add<userInfo.GetActivationCode>(MethodEnum.GetActivationCode);
            ApiServers.Add<userInfo.getBindFence>(MethodEnum.getBindFence);
            ApiServers.Add<userInfo.getBindMac>(MethodEnum.getBindMac);
            ApiServers.Add<userInfo.GETCENTER>(MethodEnum.GETCENTER);
            ApiServers.Add<userInfo.GetCommandResults>(MethodEnum.GetCommandResults);
            ApiServers.Add<getCurrentDefault>(MethodEnum.getCurrentDefault);
            ApiServers.Add<getDeviceList>(MethodEnum.getDeviceList);
            ApiServers.Add<getDeviceListByCustomId>(MethodEnum.getDeviceListByCustomId);
            ApiServers.Add<userInfo.GetEquipmentList>(MethodEnum.GetEquipmentList);
            ApiServers.Add<userInfo.getFenceData>(MethodEnum.getFenceData);
            ApiServers.Add<userInfo.getFenceDataAll>(MethodEnum.getFenceDataAll);
            ApiServers.Add<userInfo.GetGpsUserByMacId>(MethodEnum.GetGpsUserByMacId);
            ApiServers.Add<userInfo.GetGpsUserDefence>(MethodEnum.GetGpsUserDefence);
            ApiServers.Add<userInfo.GetGpsUserOfflineList>(MethodEnum.GetGpsUserOfflineList);
            ApiServers.Add<userInfo.GetGpsUserStopList>(MethodEnum.GetGpsUserStopList);
            ApiServers.Add<userInfo.getHistoryMByMUtc>(MethodEnum.getHistoryMByMUtc);
            ApiServers.Add<getHistoryMByMUtcNew>(MethodEnum.getHistoryMByMUtcNew);
            ApiServers.Add<userInfo.GetIconName>(MethodEnum.GetIconName);
            ApiServers.Add<userInfo.getIllegal>(MethodEnum.getIllegal);
            ApiServers.Add<userInfo.getInfo>(MethodEnum.getInfo);
            ApiServers.Add<userInfo.GETJAMMERPWD>(MethodEnum.GETJAMMERPWD);
            ApiServers.Add<userInfo.getMacCounr>(MethodEnum.getMacCounr);
            ApiServers.Add<userInfo.getOneHistoryTravel>(MethodEnum.getOneHistoryTravel);
            ApiServers.Add<userInfo.getOnlineGpsInfoByIDUtc>(MethodEnum.getOnlineGpsInfoByIDUtc);
            ApiServers.Add<userInfo.GetPowerVAndBetteryV>(MethodEnum.GetPowerVAndBetteryV);
            ApiServers.Add<userInfo.GETSOS>(MethodEnum.GETSOS);
            ApiServers.Add<userInfo.getSubUserStatusList>(MethodEnum.getSubUserStatusList);
            ApiServers.Add<userInfo.getTimeZone>(MethodEnum.getTimeZone);
            // UserSort.getUserAndGpsInfoByIDsUtc sits in the userInfo run, while the next line
            // pairs userInfo.getUserAndGpsInfoByIDsUtcNew; the New suffix makes them two members.
            // TrackService.getUserAndGPSInfoUtc near the SIM group is a third, spelled with GPS in
            // capitals. The container in the type argument, not the block a line sits in, decides
            // which handler is paired.
            ApiServers.Add<UserSort.getUserAndGpsInfoByIDsUtc>(MethodEnum.getUserAndGpsInfoByIDsUtc);
            ApiServers.Add<userInfo.getUserAndGpsInfoByIDsUtcNew>(MethodEnum.getUserAndGpsInfoByIDsUtcNew);
            ApiServers.Add<GetUserNameTel>(MethodEnum.GetUserNameTel);
            ApiServers.Add<userInfo.getUserTypeConfig>(MethodEnum.getUserTypeConfig);
            ApiServers.Add<userInfo.getUserTypes>(MethodEnum.getUserTypes);
            ApiServers.Add<userInfo.gpsOnOff>(MethodEnum.gpsOnOff);
            ApiServers.Add<userInfo.importIMEI>(MethodEnum.importIMEI);
            ApiServers.Add<userInfo.loadUser>(MethodEnum.loadUser);
            ApiServers.Add<userInfo.loadUserV3>(MethodEnum.loadUserV3);
            ApiServers.Add<userInfo.modifyGpsInformation>(MethodEnum.modifyGpsInformation);
            ApiServers.Add<modifyUserAdminTel1>(MethodEnum.modifyUserAdminTel1);
            ApiServers.Add<modifyUserAdminTel2>(MethodEnum.modifyUserAdminTel2);
            ApiServers.Add<userInfo.modifyUserNameSim>(MethodEnum.modifyUserNameSim);
            ApiServers.Add<modifyUserPlatenumber>(MethodEnum.modifyUserPlatenumber);
            ApiServers.Add<modifyUserPwd>(MethodEnum.modifyUserPwd);
            // modifyUserSim and userInfo.modifyUserNameSim are separate keys, and so are
            // UserSort.modifyUser further down and userInfo.modifyUserV3. The unqualified
            // modifyUser* calls here are interleaved with the userInfo-qualified ones, so their
            // containers differ even within this short run.
            ApiServers.Add<modifyUserSim>(MethodEnum.modifyUserSim);
            ApiServers.Add<modifyUserTel>(MethodEnum.modifyUserTel);
            ApiServers.Add<userInfo.modifyUserV3>(MethodEnum.modifyUserV3);
            ApiServers.Add<userInfo.MoveDevice>(MethodEnum.MoveDevice);
            ApiServers.Add<userInfo.MoveEquipment>(MethodEnum.MoveEquipment);
            ApiServers.Add<userInfo.PlaceOrderNotMds>(MethodEnum.PlaceOrderNotMds);
            ApiServers.Add<userInfo.playback>(MethodEnum.playback);
            ApiServers.Add<userInfo.queryViolation>(MethodEnum.queryViolation);
            ApiServers.Add<userInfo.saveBindMac>(MethodEnum.saveBindMac);
            ApiServers.Add<userInfo.saveFenceInfo>(MethodEnum.saveFenceInfo);
            ApiServers.Add<userInfo.saveFencesSort>(MethodEnum.saveFencesSort);
            ApiServers.Add<userInfo.saveRoute>(MethodEnum.saveRoute);
            ApiServers.Add<userInfo.searchDeviceInfo>(MethodEnum.searchDeviceInfo);
            ApiServers.Add<userInfo.SearchSimInfo>(MethodEnum.SearchSimInfo);
            ApiServers.Add<userInfo.selectLatLngBymacid>(MethodEnum.selectLatLngBymacid);
            // SendCommands here, userInfo.SendCommandsSpecial much later, AppBlue.sendCommand and
            // ZhiNengJianKong.BatchSendCommandByUser are four distinct keys. sendCommand differs
            // from SendCommands both in case and in the trailing s.
            ApiServers.Add<userInfo.SendCommands>(MethodEnum.SendCommands);
            ApiServers.Add<userInfo.SetGpsUserDefence>(MethodEnum.SetGpsUserDefence);
            ApiServers.Add<userInfo.SetGpsUserFullNameAndPlateNumber>(MethodEnum.SetGpsUserFullNameAndPlateNumber);
            ApiServers.Add<userInfo.SetGpsUserSpeedLimit>(MethodEnum.SetGpsUserSpeedLimit);
            ApiServers.Add<userInfo.SetIconName>(MethodEnum.SetIconName);
            ApiServers.Add<userInfo.setInfo>(MethodEnum.setInfo);
            ApiServers.Add<userInfo.setTimeZones>(MethodEnum.setTimeZones);
            ApiServers.Add<userInfo.setUserStatus>(MethodEnum.setUserStatus);
            // unbundling and unbundlingDevice are two keys. WeiXing.UnbundlingWeiXingAndAccount
            // and the unqualified UnbundlingMacid in the GuanAiBao helper are separate again, so
            // removing one unbundling pair leaves the others registered.
            ApiServers.Add<userInfo.unbundling>(MethodEnum.unbundling);
            ApiServers.Add<userInfo.unbundlingDevice>(MethodEnum.unbundlingDevice);
            ApiServers.Add<userInfo.VerificationCode>(MethodEnum.VerificationCode);

            ApiServers.Add<UserSort.ArtificialRecharge>(MethodEnum.ArtificialRecharge);
            ApiServers.Add<UserSort.azxuserRegisters>(MethodEnum.azxuserRegisters);
            ApiServers.Add<UserSort.batchDeleteProduct>(MethodEnum.batchDeleteProduct);
            ApiServers.Add<UserSort.batchFlowLimit>(MethodEnum.batchFlowLimit);
            ApiServers.Add<UserSort.deleteEnterprise>(MethodEnum.deleteEnterprise);
            ApiServers.Add<UserSort.deletePoi>(MethodEnum.deletePoi);
            ApiServers.Add<UserSort.deleteUserAllMsg>(MethodEnum.deleteUserAllMsg);
            ApiServers.Add<UserSort.GetAccountIp>(MethodEnum.GetAccountIp);
            ApiServers.Add<UserSort.getAppUrl>(MethodEnum.getAppUrl);
            ApiServers.Add<UserSort.GetBalance>(MethodEnum.GetBalance);
            ApiServers.Add<UserSort.GetBill>(MethodEnum.GetBill);
            ApiServers.Add<UserSort.getCarLocation>(MethodEnum.getCarLocation);
            // MethodEnum.getCityList here and MethodEnum.GetCityList in the administrative-fence
            // group differ only in the case of the first letter. C# treats them as two members, so
            // one is paired with UserSort.getCityList and the other with
            // AdministrativeFence.GetCityList.
            ApiServers.Add<UserSort.getCityList>(MethodEnum.getCityList);
            ApiServers.Add<UserSort.getCode>(MethodEnum.getCode);
            ApiServers.Add<UserSort.getCurrentLoginObj>(MethodEnum.getCurrentLoginObj);
            ApiServers.Add<UserSort.GETCUSTODY>(MethodEnum.GETCUSTODY);
            ApiServers.Add<UserSort.getCustomManage>(MethodEnum.getCustomManage);
            ApiServers.Add<GetCustomTreeById>(MethodEnum.GetCustomTreeById);
            ApiServers.Add<UserSort.GetDataAndPlaceOrder>(MethodEnum.GetDataAndPlaceOrder);
            ApiServers.Add<UserSort.getEnterpriseByID>(MethodEnum.getEnterpriseByID);
            ApiServers.Add<UserSort.getEntrpriseNumInfo>(MethodEnum.getEntrpriseNumInfo);
            ApiServers.Add<UserSort.getFenceInfo>(MethodEnum.getFenceInfo);
            ApiServers.Add<UserSort.getFullName>(MethodEnum.getFullName);
            ApiServers.Add<UserSort.getImgList>(MethodEnum.getImgList);
            ApiServers.Add<UserSort.getIndexLocalAlarmInfoUtc>(MethodEnum.getIndexLocalAlarmInfoUtc);
            ApiServers.Add<UserSort.getJsonTreeByUserType>(MethodEnum.getJsonTreeByUserType);
            ApiServers.Add<UserSort.getNewAddedCustomManage>(MethodEnum.getNewAddedCustomManage);
            ApiServers.Add<UserSort.getProductManage>(MethodEnum.getProductManage);
            ApiServers.Add<UserSort.getProductTotal>(MethodEnum.getProductTotal);
            ApiServers.Add<UserSort.GetPushAlarmSwitch>(MethodEnum.GetPushAlarmSwitch);
            ApiServers.Add<UserSort.GetRechargeFailList>(MethodEnum.GetRechargeFailList);
            ApiServers.Add<UserSort.GetRechargeState>(MethodEnum.GetRechargeState);
            ApiServers.Add<UserSort.GetServiceProviderInfo>(MethodEnum.GetServiceProviderInfo);

            ApiServers.Add<UserSort.getStrokeData>(MethodEnum.getStrokeData);
            ApiServers.Add<UserSort.getSuperContactInfo>(MethodEnum.getSuperContactInfo);
            ApiServers.Add<UserSort.getUnreadMsgNum>(MethodEnum.getUnreadMsgNum);
            ApiServers.Add<UserSort.getUserNodeInfo>(MethodEnum.getUserNodeInfo);
            ApiServers.Add<UserSort.GetUserNotifyAlarmInfo>(MethodEnum.GetUserNotifyAlarmInfo);
            ApiServers.Add<UserSort.GetUserSortAlarmSwitch>(MethodEnum.GetUserSortAlarmSwitch);
            ApiServers.Add<UserSort.getUserStatus>(MethodEnum.getUserStatus);
            ApiServers.Add<UserSort.getVehicleData>(MethodEnum.getVehicleData);
            ApiServers.Add<UserSort.getVersion>(MethodEnum.getVersion);
            ApiServers.Add<UserSort.GetWeiXinRechargeState>(MethodEnum.GetWeiXinRechargeState);
            ApiServers.Add<UserSort.haveChildSchool>(MethodEnum.haveChildSchool);
            ApiServers.Add<UserSort.loadUsersort>(MethodEnum.loadUsersort);
            ApiServers.Add<UserSort.LoginOut>(MethodEnum.LoginOut);
            ApiServers.Add<UserSort.loginSystem>(MethodEnum.loginSystem);
            ApiServers.Add<UserSort.macActivating>(MethodEnum.macActivating);
            // macActivating, macActivatings, macActivatingsItracker and macActivatingsBridatia are
            // four members. Each is paired with its own UserSort handler, and no call here falls
            // back from a suffixed name to the plain one.
            ApiServers.Add<UserSort.macActivatings>(MethodEnum.macActivatings);
            ApiServers.Add<UserSort.macActivatingsItracker>(MethodEnum.macActivatingsItracker);
            ApiServers.Add<UserSort.macActivatingsBridatia>(MethodEnum.macActivatingsBridatia);
            ApiServers.Add<UserSort.modifyEnterprise>(MethodEnum.modifyEnterprise);
            ApiServers.Add<UserSort.modifyEnterpriseExtend>(MethodEnum.modifyEnterpriseExtend);
            ApiServers.Add<UserSort.modifyEnterprisePwd>(MethodEnum.modifyEnterprisePwd);
            ApiServers.Add<UserSort.ModifyNotifyNumber>(MethodEnum.ModifyNotifyNumber);
            ApiServers.Add<UserSort.modifyUser>(MethodEnum.modifyUser);
            ApiServers.Add<UserSort.moveCustom>(MethodEnum.moveCustom);
            ApiServers.Add<UserSort.moveUser>(MethodEnum.moveUser);
            ApiServers.Add<UserSort.QRMakerUrl>(MethodEnum.QRMakerUrl);
            ApiServers.Add<UserSort.Recharge>(MethodEnum.Recharge);
            ApiServers.Add<UserSort.registerCustomer>(MethodEnum.registerCustomer);
            ApiServers.Add<UserSort.RegisterNew>(MethodEnum.RegisterNew);
            // WeiXing.RegisterUser sits in the UserSort run but is a WeiXing handler.
            // RegisterUserSort, RegisterNew, RegisterNewLx, registerCustomer and
            // RegisterUserItracker are further keys with their own handlers.
            ApiServers.Add<WeiXing.RegisterUser>(MethodEnum.RegisterUser);
            ApiServers.Add<UserSort.RegisterUserSort>(MethodEnum.RegisterUserSort);
            ApiServers.Add<UserSort.resetCustomerPWD>(MethodEnum.resetCustomerPWD);
            // ResetPassword here, DraveNex.resetPassword in the DraveNexs helper,
            // ResetPassWordWMS, resetUserPWD and resetCustomerPWD are five members. The first two
            // differ only in the case of the first letter, yet they are separate keys with
            // separate handler types.
            ApiServers.Add<UserSort.ResetPassword>(MethodEnum.ResetPassword);
            ApiServers.Add<UserSort.ResetPassWordWMS>(MethodEnum.ResetPassWordWMS);
            ApiServers.Add<UserSort.resetUserPWD>(MethodEnum.resetUserPWD);
            ApiServers.Add<UserSort.retrievePassword>(MethodEnum.retrievePassword);
            ApiServers.Add<UserSort.saleProduct>(MethodEnum.saleProduct);
            ApiServers.Add<UserSort.saveFence>(MethodEnum.saveFence);
            ApiServers.Add<UserSort.searchEnterpriseByName>(MethodEnum.searchEnterpriseByName);
            ApiServers.Add<UserSort.searchMAC>(MethodEnum.searchMAC);
            // searchMAC and searchMACS are separate keys, and so is searchMACSMax added much
            // later. userInfo.searchDeviceInfo and userInfo.SearchEquipment are further, unrelated
            // search keys.
            ApiServers.Add<UserSort.searchMACS>(MethodEnum.searchMACS);
            ApiServers.Add<UserSort.sellBatchExtension>(MethodEnum.sellBatchExtension);
            ApiServers.Add<UserSort.sellBatchProduct>(MethodEnum.sellBatchProduct);
            ApiServers.Add<UserSort.SendVerificationCode>(MethodEnum.SendVerificationCode);
            ApiServers.Add<UserSort.serviceProviders>(MethodEnum.serviceProviders);
            ApiServers.Add<UserSort.SetAccountIp>(MethodEnum.SetAccountIp);
            ApiServers.Add<UserSort.SetEquipmentType>(MethodEnum.SetEquipmentType);
            ApiServers.Add<UserSort.setFilterAlarmInfo>(MethodEnum.setFilterAlarmInfo);
            ApiServers.Add<UserSort.SetPushAlarmSwitch>(MethodEnum.SetPushAlarmSwitch);
            ApiServers.Add<UserSort.setTimeZone>(MethodEnum.setTimeZone);
            ApiServers.Add<UserSort.SetUserInfo>(MethodEnum.SetUserInfo);
            ApiServers.Add<UserSort.SetUserNotifyAlarmInfo>(MethodEnum.SetUserNotifyAlarmInfo);
            ApiServers.Add<UserSort.SetUserSortAlarmSwitch>(MethodEnum.SetUserSortAlarmSwitch);
            ApiServers.Add<UserSort.switchFence>(MethodEnum.switchFence);
            ApiServers.Add<UserSort.updateMsgStatus>(MethodEnum.updateMsgStatus);
            ApiServers.Add<UserSort.WeChatModifyUserSort>(MethodEnum.WeChatModifyUserSort);

            ApiServers.Add<VerifyMessage.SendVerifyMessage>(MethodEnum.SendVerifyMessage);

            ApiServers.Add<WeiXing.AddPickUpShare>(MethodEnum.AddPickUpShare);
            ApiServers.Add<WeiXing.AddWeiXinTokenInfo>(MethodEnum.AddWeiXinTokenInfo);
            ApiServers.Add<WeiXing.BindingWeiXingAndAccount>(MethodEnum.BindingWeiXingAndAccount);
            ApiServers.Add<WeiXing.DeletePickUpShare>(MethodEnum.DeletePickUpShare);
            ApiServers.Add<WeiXing.DeleteWeiXinTokenInfo>(MethodEnum.DeleteWeiXinTokenInfo);
            ApiServers.Add<WeiXing.GetCardPackage>(MethodEnum.GetCardPackage);
            ApiServers.Add<WeiXing.GetEquipmentInfoByOpenId>(MethodEnum.GetEquipmentInfoByOpenId);
            ApiServers.Add<WeiXing.GetPushApplicationTemPlate>(MethodEnum.GetPushApplicationTemPlate);
            ApiServers.Add<WeiXing.GetWeiXinTokenInfo>(MethodEnum.GetWeiXinTokenInfo);
            ApiServers.Add<WeiXing.GetWeiXinTokenInfoList>(MethodEnum.GetWeiXinTokenInfoList);
            ApiServers.Add<WeiXing.SendNavigationPosition>(MethodEnum.SendNavigationPosition);
            ApiServers.Add<WeiXing.SendPosition>(MethodEnum.SendPosition);
            ApiServers.Add<WeiXing.SetDefaultDevice>(MethodEnum.SetDefaultDevice);
            ApiServers.Add<WeiXing.SetPushApplicationTemPlate>(MethodEnum.SetPushApplicationTemPlate);
            ApiServers.Add<WeiXing.SetWeiXinTokenInfo>(MethodEnum.SetWeiXinTokenInfo);
            ApiServers.Add<WeiXing.UnbundlingWeiXingAndAccount>(MethodEnum.UnbundlingWeiXingAndAccount);
            ApiServers.Add<WeiXing.WeChatRemoveOrder>(MethodEnum.WeChatRemoveOrder);
            ApiServers.Add<WeiXing.WeiXinUnifiedorder>(MethodEnum.WeiXinUnifiedorder);
            // WeiXinUnifiedorder and WeiXinUnifiedorderNotMds are two keys. A NotMds or NoMds
            // suffix, as also on userInfo.PlaceOrderNotMds and Banners.DownloadPicNoMds, is part
            // of each name, so each such variant needs its own call.
            ApiServers.Add<WeiXing.WeiXinUnifiedorderNotMds>(MethodEnum.WeiXinUnifiedorderNotMds);

            // userInfo.GetDeviceOnlineByMacid is registered on its own between the WeiXing and
            // YunZhiXing groups rather than in the userInfo block. Its place in the list has no
            // bearing on the pair it makes.
            ApiServers.Add<userInfo.GetDeviceOnlineByMacid>(MethodEnum.GetDeviceOnlineByMacid);

            ApiServers.Add<YunZhiXing.DownLoadPicOrVideo>(MethodEnum.DownLoadPicOrVideo);
            ApiServers.Add<YunZhiXing.GetHomeData>(MethodEnum.GetHomeData);
            //车辆档案管理新增接口
            ApiServers.Add<Enterprise.InsertVehiclelog>(MethodEnum.InsertVehiclelog);
            ApiServers.Add<Enterprise.GetGpsVehicleLogByMacid>(MethodEnum.GetGpsVehicleLogByMacid);
            ApiServers.Add<Enterprise.GetVehicleFilesByCustid>(MethodEnum.GetVehicleFilesByCustid);
            ApiServers.Add<Enterprise.GetInsuranceInfoById>(MethodEnum.GetInsuranceInfoById);
            ApiServers.Add<Enterprise.GetServiceSetById>(MethodEnum.GetServiceSetById);
            ApiServers.Add<Enterprise.GetVehicleInfoById>(MethodEnum.GetVehicleInfoById);
            ApiServers.Add<Enterprise.GetCarOwnerInfoById>(MethodEnum.GetCarOwnerInfoById);
            ApiServers.Add<Enterprise.SetVehicleInfoById>(MethodEnum.SetVehicleInfoById);
            ApiServers.Add<Enterprise.SetCarOwnerInfoById>(MethodEnum.SetCarOwnerInfoById);
            ApiServers.Add<Enterprise.SetInsuranceInfoById>(MethodEnum.SetInsuranceInfoById);
            // The Enterprise handlers come as Get and Set pairs for vehicle, owner, insurance and
            // service settings, plus InsertVehiclelog, GetGpsVehicleLogByMacid and
            // GetVehicleFilesByCustid. The user4Sinfo.Brand4 and user4Sinfo.Machine handlers
            // further down cover similar subjects under their own members.
            ApiServers.Add<Enterprise.SetServiceSetById>(MethodEnum.SetServiceSetById);

            ApiServers.Add<WeiXing.SetVehicleInfoJRH>(MethodEnum.SetVehicleInfoJRH);
            ApiServers.Add<WeiXing.GetVehicleInfoJRH>(MethodEnum.GetVehicleInfoJRH);

            //车载屏接口
            ApiServers.Add<userInfo.GetVehcileInfo>(MethodEnum.GetVehcileInfo);
            ApiServers.Add<userInfo.GetVechilesInOutAreaInfo>(MethodEnum.GetVechilesInOutAreaInfo);

            //轮胎压力
            ApiServers.Add<userInfo.GetTirePressureInfo>(MethodEnum.GetTirePressureInfo);
            ApiServers.Add<userInfo.SetPressureParam>(MethodEnum.SetPressureParam);

            //近期动态点的最新上报信息（车载屏）
            ApiServers.Add<userInfo.GetRecentlyInfo>(MethodEnum.GetRecentlyInfo);

            //获得设防状态
            ApiServers.Add<Enclosure.GetProtectState>(MethodEnum.GetProtectState);

            //查询自己的客户是否存在存在
            ApiServers.Add<DraveNex.IsYourCustomerExsit>(MethodEnum.IsYourCustomerExsit);
            // Cmd.GetBeforeParam sits under the DraveNex header but is a Cmd handler. The headers
            // are only reading aids, and most DraveNex handlers are registered in the DraveNexs
            // helper instead.
            ApiServers.Add<Cmd.GetBeforeParam>(MethodEnum.GetBeforeParam);

            //入口设置
            ApiServers.Add<UserSort.GetLeaseMange>(MethodEnum.GetLeaseMange);
            ApiServers.Add<UserSort.SetLeaseMange>(MethodEnum.SetLeaseMange);

            ApiServers.Add<user4Sinfo.SetShopTel>(MethodEnum.SetShopTel);
            ApiServers.Add<user4Sinfo.GetShopTel>(MethodEnum.GetShopTel);
            // GetShopTel and GetShopTelForWeb are separate keys with separate handler types, so
            // the two reads are served independently. SetShopTel is the only setter among the
            // three.
            ApiServers.Add<user4Sinfo.GetShopTelForWeb>(MethodEnum.GetShopTelForWeb);

            //取得设备轨迹绘制模式.
            ApiServers.Add<WeiXing.GetWorkmodeBymacid>(MethodEnum.GetWorkmodeBymacid);

            //获取价格配置
            ApiServers.Add<UserSort.GetUnitPrices>(MethodEnum.GetUnitPrices);

            //获取角色列表
            ApiServers.Add<UserSort.GetSystemRoleList>(MethodEnum.GetSystemRoleList);

            //新增角色
            ApiServers.Add<UserSort.AddSystemRole>(MethodEnum.AddSystemRole);

            //修改角色
            ApiServers.Add<UserSort.EditSystemRole>(MethodEnum.EditSystemRole);

            //系统名称
            ApiServers.Add<UserSort.GetSystemRole>(MethodEnum.GetSystemRole);

            //系统名称列表
            ApiServers.Add<UserSort.GetSystemNameList>(MethodEnum.GetSystemNameList);

            //设备所有人列表
            ApiServers.Add<UserSort.ModifyoOwnerFile>(MethodEnum.ModifyoOwnerFile);
            // ModifyoOwnerFile and GetOwnerFile are not a simple swap of verb: the modify member
            // carries an extra o. Code that builds one name from the other by changing the prefix
            // would not land on the right member.
            ApiServers.Add<UserSort.GetOwnerFile>(MethodEnum.GetOwnerFile);

            //新增车况报告
            ApiServers.Add<Report.CarConditionReport>(MethodEnum.CarConditionReport);

            ApiServers.Add<UserSort.SaveTwoPoints>(MethodEnum.SaveTwoPoints);

            ApiServers.Add<UserSort.DeletePledge>(MethodEnum.DeletePledge);

            //注册
            ApiServers.Add<UserSort.RegisterNewLx>(MethodEnum.RegisterNewLx);

            //人脸识别设备绑定
            ApiServers.Add<userInfo.AddMachine>(MethodEnum.AddMachine);

            //人脸识别设备解绑
            ApiServers.Add<userInfo.DeleteMachine>(MethodEnum.DeleteMachine);

            //添加居住点
            ApiServers.Add<userInfo.AddResident>(MethodEnum.AddResident);

            //删除居住点
            ApiServers.Add<userInfo.DeleteResident>(MethodEnum.DeleteResident);

            //设置居住点停留时间
            ApiServers.Add<userInfo.SetResidentTimeout>(MethodEnum.SetResidentTimeout);

            //按照设备条件进行查询
            ApiServers.Add<userInfo.SearchEquipment>(MethodEnum.SearchEquipment);

            //按照用户条件进行查询
            ApiServers.Add<UserSort.SearchUserSort>(MethodEnum.SearchUserSort);

            //脱机报警开关
            ApiServers.Add<userInfo.SetOfflineAlarmSwitch>(MethodEnum.SetOfflineAlarmSwitch);

            //实时日志开关
            ApiServers.Add<userInfo.SetWifiAndLbsSwitch>(MethodEnum.SetWifiAndLbsSwitch);

            //设备启用高级功能信息查询
            ApiServers.Add<userInfo.GetAdvancedFunctionInfo>(MethodEnum.GetAdvancedFunctionInfo);

            //遗失物查寻功能
            ApiServers.Add<Report.LostArticleSearch>(MethodEnum.LostArticleSearch);

            //安全问题与密码重置
            ApiServers.Add<OtherConfig.LDWGetSecuritySettings>(MethodEnum.LDWGetSecuritySettings);
            ApiServers.Add<OtherConfig.LDWSetTheSecurityQuestion>(MethodEnum.LDWSetTheSecurityQuestion);
            ApiServers.Add<OtherConfig.LDWGetReceiptNumber>(MethodEnum.LDWGetReceiptNumber);
            // The four LDW calls are separate keys, and nothing here orders them. Any required
            // sequence between reading settings, setting a question, getting a receipt number and
            // setting a new password has to come from the handlers themselves.
            ApiServers.Add<OtherConfig.LDWSetNewPassword>(MethodEnum.LDWSetNewPassword);

            //加减油车辆档案
            ApiServers.Add<user4Sinfo.Brand4ActivateVehicleFiles>(MethodEnum.Brand4ActivateVehicleFiles);
            ApiServers.Add<user4Sinfo.Brand4SetVehicleInfo>(MethodEnum.Brand4SetVehicleInfo);
            ApiServers.Add<user4Sinfo.Brand4GetVehicleInfo>(MethodEnum.Brand4GetVehicleInfo);
            ApiServers.Add<user4Sinfo.Brand4SetOwnerInfo>(MethodEnum.Brand4SetOwnerInfo);
            ApiServers.Add<user4Sinfo.Brand4GetOwnerInfo>(MethodEnum.Brand4GetOwnerInfo);
            ApiServers.Add<user4Sinfo.Brand4SetServerInfo>(MethodEnum.Brand4SetServerInfo);
            ApiServers.Add<user4Sinfo.Brand4GetServerInfo>(MethodEnum.Brand4GetServerInfo);
            ApiServers.Add<user4Sinfo.Brand4AddDailyRecord>(MethodEnum.Brand4AddDailyRecord);
            ApiServers.Add<user4Sinfo.Brand4GetDailyCount>(MethodEnum.Brand4GetDailyCount);
            ApiServers.Add<user4Sinfo.Brand4DailyDetailed>(MethodEnum.Brand4DailyDetailed);
            // The Brand4 group makes eleven pairs, from activating vehicle files to expiration
            // queries, all through user4Sinfo. The related user4Sinfo.VioGetVehicleFiles and
            // user4Sinfo.VioQueryServiceInfo are registered separately further down.
            ApiServers.Add<user4Sinfo.Brand4ExpirationQuery>(MethodEnum.Brand4ExpirationQuery);

            //加减油获取车辆档案
            ApiServers.Add<user4Sinfo.VioGetVehicleFiles>(MethodEnum.VioGetVehicleFiles);

            //管爱宝 历史多媒体记录查询
            ApiServers.Add<GuanAiBao.GetMultimediaRecords>(MethodEnum.GetMultimediaRecords);

            //平台超速轨迹
            ApiServers.Add<Report.GetOverspeedTrajectoryList>(MethodEnum.GetOverspeedTrajectoryList);

            //月享车联网卡状态查询
            ApiServers.Add<SIM.YueXiangSimQuery>(MethodEnum.YueXiangSimQuery);

            //--------------别滑走 这里是配合前端的gps间途经点的设置 开始--------------

            //修改和保存GPS线路
            ApiServers.Add<userInfo.GRouteLineSet>(MethodEnum.GRouteLineSet);
            //获得单个GPS线路
            ApiServers.Add<userInfo.GRouteLineGetSingle>(MethodEnum.GRouteLineGetSingle);
            //获得GPS线路列表
            ApiServers.Add<userInfo.GRouteLineGetList>(MethodEnum.GRouteLineGetList);
            //删除GPS线路
            ApiServers.Add<userInfo.GRouteLineDelete>(MethodEnum.GRouteLineDelete);
            //绑定设备和线路
            ApiServers.Add<userInfo.GRouteLineBinding>(MethodEnum.GRouteLineBinding);
            //解绑设备和线路
            ApiServers.Add<userInfo.GRouteLineUnbind>(MethodEnum.GRouteLineUnbind);
            //获得所有GPS线路
            ApiServers.Add<Report.GRouteLineReportList>(MethodEnum.GRouteLineReportList);

            //--------------途经点配置 结束！偶麦嘎！--------------


            //获得抵押点规则  APP端
            ApiServers.Add<Report.AppGetMortgagePointRecord>(MethodEnum.AppGetMortgagePointRecord);
            //获得报警显示class的属性
            ApiServers.Add<Report.GetAlarmShow>(MethodEnum.GetAlarmShow);
            //保存报警显示class的属性
            ApiServers.Add<Report.SaveAlarmShow>(MethodEnum.SaveAlarmShow);

            //微信二次绑定和登录API
            ApiServers.Add<userInfo.WeChatTwoBindingLogin>(MethodEnum.WeChatTwoBindingLogin);

            //向第三方推送数据的API
            ApiServers.Add<UserSort.DataPushServiceSet>(MethodEnum.DataPushServiceSet);
            // DataPushServiceSet and DataPushServiceGet are UserSort handlers. They are separate
            // from OtherConfig.PushServiceApi near the end and from UserSort.GetPushAlarmSwitch
            // and SetPushAlarmSwitch, so push-related names do not share a key.
            ApiServers.Add<UserSort.DataPushServiceGet>(MethodEnum.DataPushServiceGet);

            //指定账户两步骤充值
            ApiServers.Add<UserSort.OpenSystemTwoCharge>(MethodEnum.OpenSystemTwoCharge);
            ApiServers.Add<UserSort.GetSystemTwoCharge>(MethodEnum.GetSystemTwoCharge);

            //电子围栏报表数据
            ApiServers.Add<Report.GetFenceAlarmList>(MethodEnum.GetFenceAlarmList);
            ApiServers.Add<Report.polygonFenceReport>(MethodEnum.polygonFenceReport);

            //获得多个设备的最后定位信息
            ApiServers.Add<userInfo.GetGpsInfoByMacsUtc>(MethodEnum.GetGpsInfoByMacsUtc);

            //判断设备是不是可以被找到(脱机服务)
            ApiServers.Add<userInfo.DeviceCanBeFind>(MethodEnum.DeviceCanBeFind);

            // 风险管理统计--城市分布
            ApiServers.Add<Statistics.RISKcityDistribution>(MethodEnum.RISKcityDistribution);
            // 风险管理统计--报警设备
            ApiServers.Add<Statistics.RISKalarmEquipment>(MethodEnum.RISKalarmEquipment);
            // 风险管理统计--报警类型
            ApiServers.Add<Statistics.RISKalarmType>(MethodEnum.RISKalarmType);
            // 风险管理统计--报警列表
            ApiServers.Add<Statistics.RISKlarmList>(MethodEnum.RISKlarmList);

            //重点关注车辆
            ApiServers.Add<RiskControl.FKSetFollow>(MethodEnum.FKSetFollow);
            ApiServers.Add<RiskControl.FKRemoveFollow>(MethodEnum.FKRemoveFollow);

            //设置存车模式
            ApiServers.Add<userInfo.SetUncontact>(MethodEnum.SetUncontact);
            //设置附近GPS定位模式
            ApiServers.Add<userInfo.SetLbsLocation>(MethodEnum.SetLbsLocation);
            //设置wifi定位模式
            ApiServers.Add<userInfo.SetWifiLocation>(MethodEnum.SetWifiLocation);

            //批量加时功能
            ApiServers.Add<userInfo.BatchUserDelay>(MethodEnum.BatchUserDelay);

            //获得【语音监听】列表
            ApiServers.Add<Report.GetVoiceHistory>(MethodEnum.GetVoiceHistory);
            //【支持多云】微信二次绑定和登录场景：自动登录并内嵌【个人信息】WebView
            ApiServers.Add<UserSort.WeChatTwoBindingLoginMax>(MethodEnum.WeChatTwoBindingLoginMax);
            //清空所以设备的报警左上角提示
            ApiServers.Add<OtherConfig.CleAlarmSignAll>(MethodEnum.CleAlarmSignAll);
            //报警提示的左上角提示
            ApiServers.Add<OtherConfig.GetAlarmSignNum>(MethodEnum.GetAlarmSignNum);

            //【支持多云标准接口】立即操作
            ApiServers.Add<userInfo.SendCommandsSpecial>(MethodEnum.SendCommandsSpecial);
            //【跑步机抬头】
            ApiServers.Add<Report.RunIndexWechatMax>(MethodEnum.RunIndexWechatMax);
            //【支持多云】语音微信版的txt
            ApiServers.Add<GuanAiBao.DownVoiceFile>(MethodEnum.DownVoiceFile);
            //【管爱宝暨语音听新】列表
            ApiServers.Add<Report.GetVoiceHistoryMax>(MethodEnum.GetVoiceHistoryMax);

            //根据macid
            ApiServers.Add<UserSort.batchDeleteProductMax>(MethodEnum.batchDeleteProductMax);
            // batchDeleteProductMax and searchMACSMax add a Max suffix to
            // UserSort.batchDeleteProduct and UserSort.searchMACS. The suffixed and plain members
            // are separate keys, as are the other Max variants such as ModifyNotifyNumberMax,
            // WeChatTwoBindingLoginMax, GetVoiceHistoryMax and VehiclePolicyEditMax.
            ApiServers.Add<UserSort.searchMACSMax>(MethodEnum.searchMACSMax);

            //【微信用户端围栏路线显示】
            ApiServers.Add<GpsTracks.GetMacidBingFenc>(MethodEnum.GetMacidBingFenc);
            // GetMacidBingFenc and GetMacidBingLine are GpsTracks handlers registered far from
            // GpsTracks.GetGpsTracksInfo. Their spelling must match MethodEnum exactly as written.
            ApiServers.Add<GpsTracks.GetMacidBingLine>(MethodEnum.GetMacidBingLine);
            //管理账户上线接口
            ApiServers.Add<UserSort.MultiTerminalLogon>(MethodEnum.MultiTerminalLogon);
            //将你系统中已有的热点添加到到【GPS综合配置表】的扩展配置表
            ApiServers.Add<BetteryVConfig.DeleteDeviceTypeExtend>(MethodEnum.DeleteDeviceTypeExtend);
            ApiServers.Add<BetteryVConfig.AddDeviceTypeExtend>(MethodEnum.AddDeviceTypeExtend);
            // These device-type extension handlers are reached through BetteryVConfig, the same
            // qualifier as the voltage handlers at the top. The members DeleteDeviceTypeExtend,
            // AddDeviceTypeExtend and GetDeviceTypeExtend are still separate from
            // DeleteBetteryVConfig and its two siblings.
            ApiServers.Add<BetteryVConfig.GetDeviceTypeExtend>(MethodEnum.GetDeviceTypeExtend);

            //圆形围栏修改和添加
            ApiServers.Add<userInfo.CircularFenceModify>(MethodEnum.CircularFenceModify);
            ApiServers.Add<userInfo.CircularFenceSave>(MethodEnum.CircularFenceSave);
            ApiServers.Add<userInfo.CircularFenceDelete>(MethodEnum.CircularFenceDelete);
            // The four CircularFence keys are separate from the other fence calls such as
            // userInfo.saveFenceInfo, UserSort.saveFence and AppBlue.setFence. Changing a
            // CircularFence handler does not alter those pairs.
            ApiServers.Add<userInfo.CircularFenceGetList>(MethodEnum.CircularFenceGetList);

            //报警铃声接口
            ApiServers.Add<OtherConfig.AlarmSoundGetState>(MethodEnum.AlarmSoundGetState);
            ApiServers.Add<OtherConfig.AlarmSoundSwitchSetting>(MethodEnum.AlarmSoundSwitchSetting);

            //模糊搜索
            ApiServers.Add<userInfo.FuzzySearchForapp>(MethodEnum.FuzzySearchForapp);
            //获取点火行驶 or 点火行驶 和 多级线路
            ApiServers.Add<Report.ACCMileage>(MethodEnum.ACCMileage);

            //获得机动车类型视图
            ApiServers.Add<user4Sinfo.MachineFileListGet>(MethodEnum.MachineFileListGet);

            //【语音监听】删除
            ApiServers.Add<Report.DeleteSingleVoice>(MethodEnum.DeleteSingleVoice);

            //添加新的操控权限
            ApiServers.Add<userInfo.AddNewAuthorize>(MethodEnum.AddNewAuthorize);

            //获得权限列表
            ApiServers.Add<userInfo.GetAuthorizeList>(MethodEnum.GetAuthorizeList);

            //取消操控权限
            ApiServers.Add<userInfo.CancelAuthorize>(MethodEnum.CancelAuthorize);

            //获取机动车车辆信息
            ApiServers.Add<user4Sinfo.MachineInfoGet>(MethodEnum.MachineInfoGet);
            ApiServers.Add<user4Sinfo.MachineInfoSet>(MethodEnum.MachineInfoSet);
            ApiServers.Add<user4Sinfo.MachineLicenseInfoGet>(MethodEnum.MachineLicenseInfoGet);
            ApiServers.Add<user4Sinfo.MachineLicenseInfoSet>(MethodEnum.MachineLicenseInfoSet);
            ApiServers.Add<user4Sinfo.MachineSecureInfoGet>(MethodEnum.MachineSecureInfoGet);
            // Each machine record part has both a Get key and a Set key: info, licence info,
            // secure info and, just below, loan info. Reading and writing the same part are
            // therefore served by two different handler types.
            ApiServers.Add<user4Sinfo.MachineSecureInfoSet>(MethodEnum.MachineSecureInfoSet);

            //获取机动车 车辆抵押信息
            ApiServers.Add<user4Sinfo.MachineLoanInfoSet>(MethodEnum.MachineLoanInfoSet);
            ApiServers.Add<user4Sinfo.MachineLoanInfoGet>(MethodEnum.MachineLoanInfoGet);

            //保险保险相关的接口
            ApiServers.Add<user4Sinfo.VehiclePolicyEdit>(MethodEnum.VehiclePolicyEdit);
            ApiServers.Add<user4Sinfo.VehiclePolicyInitiate>(MethodEnum.VehiclePolicyInitiate);
            ApiServers.Add<user4Sinfo.VehiclePolicyUploadPhoto>(MethodEnum.VehiclePolicyUploadPhoto);
            ApiServers.Add<user4Sinfo.VehiclePolicyDownloadPhoto>(MethodEnum.VehiclePolicyDownloadPhoto);
            ApiServers.Add<user4Sinfo.VehiclePolicyChoice>(MethodEnum.VehiclePolicyChoice);
            ApiServers.Add<user4Sinfo.DownloadPolicyPhoto>(MethodEnum.DownloadPolicyPhoto);
            // The seven calls in this insurance group, the later VehiclePolicyPerfect,
            // VehiclePolicyEditMax and VehiclePolicyManual, and DownloadPolicyPhotoMax are all
            // distinct keys. VehiclePolicyDownloadPhoto and DownloadPolicyPhoto in particular are
            // two members with two handler types despite their similar names.
            ApiServers.Add<user4Sinfo.VehiclePolicyTTList>(MethodEnum.VehiclePolicyTTList);

            //【GPS测试】批量查询设备特征
            ApiServers.Add<userInfo.GetAlarmTimesForMacids>(MethodEnum.GetAlarmTimesForMacids);

            //【GPS测试】设置设备特征
            ApiServers.Add<userInfo.SetAlarmTimesForMacid>(MethodEnum.SetAlarmTimesForMacid);

            //多云修改左上角提示语意
            ApiServers.Add<UserSort.ModifyNotifyNumberMax>(MethodEnum.ModifyNotifyNumberMax);

            //保险字段移植
            ApiServers.Add<user4Sinfo.VehiclePolicyPerfect>(MethodEnum.VehiclePolicyPerfect);
            ApiServers.Add<user4Sinfo.VehiclePolicyEditMax>(MethodEnum.VehiclePolicyEditMax);
            ApiServers.Add<user4Sinfo.VehiclePolicyManual>(MethodEnum.VehiclePolicyManual);

            //获取手机信息(小B在使用)
            ApiServers.Add<Report.AppGetResidentAlarm>(MethodEnum.AppGetResidentAlarm);
            ApiServers.Add<Report.AppGetSubmachineAlarm>(MethodEnum.AppGetSubmachineAlarm);

            //清空指令库
            ApiServers.Add<Cmd.ClearCmdList>(MethodEnum.ClearCmdList);

            //obd 最新车况
            ApiServers.Add<CarHardWare.OBDLatestCarCondition>(MethodEnum.OBDLatestCarCondition);

            //修改皮肤
            ApiServers.Add<OtherConfig.SetMacidSkin>(MethodEnum.SetMacidSkin);

            //保存设备的开关提醒
            ApiServers.Add<Alarm.SwitchgearRemindEdit>(MethodEnum.SwitchgearRemindEdit);

            //设置设备的延迟时间
            ApiServers.Add<userInfo.SetVehicleDelayHY>(MethodEnum.SetVehicleDelayHY);

            //外观配置
            ApiServers.Add<OtherConfig.AppLevelEdit>(MethodEnum.AppLevelEdit);
            ApiServers.Add<OtherConfig.AppLevelList>(MethodEnum.AppLevelList);
            ApiServers.Add<OtherConfig.AppLevelInfo>(MethodEnum.AppLevelInfo);
            ApiServers.Add<OtherConfig.AppLevelExtendAdd>(MethodEnum.AppLevelExtendAdd);
            ApiServers.Add<OtherConfig.AppLevelExtendDelete>(MethodEnum.AppLevelExtendDelete);
            // The AppLevel group has six keys. Edit, list and info cover the level itself, and
            // ExtendAdd, ExtendDelete and ExtendGet cover its extend records, following the same
            // add, delete and get shape as BetteryVConfig and FuelConfigs.
            ApiServers.Add<OtherConfig.AppLevelExtendGet>(MethodEnum.AppLevelExtendGet);

            //验证车辆信息 口岸
            ApiServers.Add<userInfo.ValidationVehicleInfo>(MethodEnum.ValidationVehicleInfo);
            //获取车辆出厂记录 口岸
            ApiServers.Add<userInfo.LeaveTheFactoryRecord>(MethodEnum.LeaveTheFactoryRecord);
            ApiServers.Add<WeiXing.SetShareLocation>(MethodEnum.SetShareLocation);
            ApiServers.Add<WeiXing.GetShareLocation>(MethodEnum.GetShareLocation);
            //添加口岸设备
            ApiServers.Add<OtherConfig.AddingEquipment>(MethodEnum.AddingEquipment);
            //获取口岸设备
            ApiServers.Add<OtherConfig.GetLocation>(MethodEnum.GetLocation);

            //设置GPS的累计里程
            ApiServers.Add<userInfo.SetGpsMilesge>(MethodEnum.SetGpsMilesge);

            //绑定车辆
            ApiServers.Add<Drivering.KBplatformInfoSet>(MethodEnum.KBplatformInfoSet);
            ApiServers.Add<Drivering.KBplatformInfoGet>(MethodEnum.KBplatformInfoGet);
            ApiServers.Add<Drivering.KBcustomerInfoAdd>(MethodEnum.KBcustomerInfoAdd);
            ApiServers.Add<Drivering.KBcustomerInfoEdit>(MethodEnum.KBcustomerInfoEdit);
            ApiServers.Add<Drivering.KBcustomerInfoSingle>(MethodEnum.KBcustomerInfoSingle);
            ApiServers.Add<Drivering.KBcustomerInfoList>(MethodEnum.KBcustomerInfoList);
            ApiServers.Add<Drivering.KBcustomerInfoDelete>(MethodEnum.KBcustomerInfoDelete);
            ApiServers.Add<Drivering.KBcustomerInfoGet>(MethodEnum.KBcustomerInfoGet);
            ApiServers.Add<Drivering.KBvehicleInfoGet>(MethodEnum.KBvehicleInfoGet);
            // The ten Drivering.KB calls split into platform info (set and get), customer info
            // (add, edit, single, list, delete and get), and single getters for vehicle and
            // condition info. KBcustomerInfoSingle and KBcustomerInfoGet are separate keys.
            ApiServers.Add<Drivering.KBConditionInfoGet>(MethodEnum.KBConditionInfoGet);

            //导入excel设备
            ApiServers.Add<userInfo.ImportEquipmentExcel>(MethodEnum.ImportEquipmentExcel);

            //获取车辆信息
            ApiServers.Add<Drivering.HuiLgetVehicleInfo>(MethodEnum.HuiLgetVehicleInfo);

            //批量导入授权码
            ApiServers.Add<Enjoy.BatchImportRegisterCode>(MethodEnum.BatchImportRegisterCode);

            //验证授权码
            ApiServers.Add<Enjoy.VerifyActivationCodeBRADANEX>(MethodEnum.VerifyActivationCodeBRADANEX);

            //查询多云列表
            ApiServers.Add<UserSort.RaldatroGetCustInformation>(MethodEnum.RaldatroGetCustInformation);

            //将新增设备与某个用户关联
            ApiServers.Add<userInfo.AddDeviceForKB>(MethodEnum.AddDeviceForKB);

            //获取电压以及电压趋势
            ApiServers.Add<userInfo.GetVoltageListKB>(MethodEnum.GetVoltageListKB);

            //当天使用情况-行驶/停车里程统计
            ApiServers.Add<Report.SimpleTripStatistics>(MethodEnum.SimpleTripStatistics);

            //获取客户头像地址
            ApiServers.Add<UserSort.RaldatroSettingCustHead>(MethodEnum.RaldatroSettingCustHead);

            //首页展示
            ApiServers.Add<userInfo.GetACBHomeInfo>(MethodEnum.GetACBHomeInfo);

            //设备状态里程查询
            ApiServers.Add<userInfo.GetDeviceStateMileage>(MethodEnum.GetDeviceStateMileage);

            //加减油
            ApiServers.Add<user4Sinfo.VioQueryServiceInfo>(MethodEnum.VioQueryServiceInfo);

            //渣浆罐车清空抓拍
            ApiServers.Add<Report.CementTransportList>(MethodEnum.CementTransportList);

            //单条渣浆信息
            ApiServers.Add<Report.CementTransSingle>(MethodEnum.CementTransSingle);

            //获取机动车 车辆信息相关的接口
            ApiServers.Add<user4Sinfo.MachineZHAdd>(MethodEnum.MachineZHAdd);
            ApiServers.Add<user4Sinfo.MachineZHDelete>(MethodEnum.MachineZHDelete);
            ApiServers.Add<user4Sinfo.MachineZHList>(MethodEnum.MachineZHList);
            ApiServers.Add<user4Sinfo.MachineZHsingle>(MethodEnum.MachineZHsingle);
            ApiServers.Add<user4Sinfo.MachineZHModify>(MethodEnum.MachineZHModify);
            ApiServers.Add<user4Sinfo.MachineZHvehicleInfoGet>(MethodEnum.MachineZHvehicleInfoGet);
            ApiServers.Add<user4Sinfo.MachineZHvehicleInfoSet>(MethodEnum.MachineZHvehicleInfoSet);
            ApiServers.Add<user4Sinfo.MachineZHoperationGet>(MethodEnum.MachineZHoperationGet);
            // The nine MachineZH keys here cover the record itself and its vehicle and operation
            // parts. The picture handlers with the same MachineZH prefix are CarScreen types
            // registered just below, not user4Sinfo ones.
            ApiServers.Add<user4Sinfo.MachineZHoperationSet>(MethodEnum.MachineZHoperationSet);

            //征信违章查询
            ApiServers.Add<Drivering.CreditViolationInquiry>(MethodEnum.CreditViolationInquiry);
            ApiServers.Add<Drivering.GPSSendVerifyMessage>(MethodEnum.GPSSendVerifyMessage);

            //拍照功能
            ApiServers.Add<CarScreen.MachineZHUploadPictures>(MethodEnum.MachineZHUploadPictures);
            ApiServers.Add<CarScreen.MachineZHGetPictures>(MethodEnum.MachineZHGetPictures);
            ApiServers.Add<CarScreen.RaldatroGetPic>(MethodEnum.RaldatroGetPic);
            ApiServers.Add<CarScreen.MachineZHUploadPicturesTwo>(MethodEnum.MachineZHUploadPicturesTwo);

            //清空渣浆抓拍修改
            ApiServers.Add<Report.CementTransportModify>(MethodEnum.CementTransportModify);

            //安全文档
            ApiServers.Add<OtherConfig.SafetyFile>(MethodEnum.SafetyFile);
            ApiServers.Add<OtherConfig.GetSafetyFile>(MethodEnum.GetSafetyFile);
            ApiServers.Add<OtherConfig.SafetyFileList>(MethodEnum.SafetyFileList);
            ApiServers.Add<OtherConfig.loginSafetyFile>(MethodEnum.loginSafetyFile);
            ApiServers.Add<OtherConfig.SafetyFileUplaodPicture>(MethodEnum.SafetyFileUplaodPicture);
            // SafetyFile, GetSafetyFile, SafetyFileList, loginSafetyFile and the two picture calls
            // are six separate OtherConfig keys. SafetyFileUplaodPicture must keep that exact
            // spelling in both the member and the type.
            ApiServers.Add<OtherConfig.SafetyFileUpdatePicture>(MethodEnum.SafetyFileUpdatePicture);

            //车主相返回保险信息
            ApiServers.Add<user4Sinfo.DownloadPolicyPhotoMax>(MethodEnum.DownloadPolicyPhotoMax);

            //redis测试接口
            ApiServers.Add<Drivering.GetBaseData>(MethodEnum.GetBaseData);

            //单车批量导入 weixin
            ApiServers.Add<Enjoy.BatchImportMechanics>(MethodEnum.BatchImportMechanics);
            //检测设备状态（设备详情接口修改）
            ApiServers.Add<userInfo.DetectionDeviceStatus>(MethodEnum.DetectionDeviceStatus);
            //子账户状态
            ApiServers.Add<userInfo.GetStatuAndDeviceInfo>(MethodEnum.GetStatuAndDeviceInfo);

            //授权相关的接口
            ApiServers.Add<userInfo.EmpowerGetList>(MethodEnum.EmpowerGetList);
            ApiServers.Add<userInfo.EmpowerGetAuthorizedList>(MethodEnum.EmpowerGetAuthorizedList);
            ApiServers.Add<userInfo.EmpowerAdd>(MethodEnum.EmpowerAdd);
            // EmpowerGetList, EmpowerGetAuthorizedList, EmpowerAdd and EmpowerDelete are separate
            // from the earlier userInfo.AddNewAuthorize, userInfo.GetAuthorizeList and
            // userInfo.CancelAuthorize. Both sets stay registered side by side.
            ApiServers.Add<userInfo.EmpowerDelete>(MethodEnum.EmpowerDelete);

            //获取头盔sn数据
            ApiServers.Add<Drivering.GetBmsSNInfo>(MethodEnum.GetBmsSNInfo);

            //充电桩获取瞬时数据
            ApiServers.Add<userInfo.GetTemporaryData>(MethodEnum.GetTemporaryData);

            //添加法钥一机一密接口获取rootkey
            ApiServers.Add<userInfo.GetBleRootKey>(MethodEnum.GetBleRootKey);

            //账户注册接口
            ApiServers.Add<Drivering.DYGetVerificationCode>(MethodEnum.DYGetVerificationCode);
            ApiServers.Add<Drivering.DYVerifyingRegister>(MethodEnum.DYVerifyingRegister);
            ApiServers.Add<Drivering.DYRetrievePassword>(MethodEnum.DYRetrievePassword);

            //获取头盔数据
            ApiServers.Add<Drivering.SupplyGetBmsInfo>(MethodEnum.SupplyGetBmsInfo);

            //获取设备配置类(充电桩)
            ApiServers.Add<userInfo.GetEquipmentConfig>(MethodEnum.GetEquipmentConfig);

            //设置设备配置类(充电桩)
            ApiServers.Add<userInfo.SetEquipmentConfig>(MethodEnum.SetEquipmentConfig);

            //---------------------扶手方项目接口---------------------
            //--发布套餐
            ApiServers.Add<Drivering.PaymentModelAdd>(MethodEnum.PaymentModelAdd);
            //--注册接口
            ApiServers.Add<Drivering.FYregister>(MethodEnum.FYregister);
            //--重置密码
            ApiServers.Add<Drivering.FYreset>(MethodEnum.FYreset);
            //--查询套餐列表
            ApiServers.Add<Drivering.PaymentModelList>(MethodEnum.PaymentModelList);
            //--套餐配置
            ApiServers.Add<Drivering.PackageConfigAdd>(MethodEnum.PackageConfigAdd);
            //--查询单个设备扩展表信息
            ApiServers.Add<Drivering.PackageConfigList>(MethodEnum.PackageConfigList);
            //--提交订单
            ApiServers.Add<Drivering.PayAdd>(MethodEnum.PayAdd);
            //--订单状态查询
            ApiServers.Add<Drivering.PayGetList>(MethodEnum.PayGetList);
            //微信收货接口
            ApiServers.Add<Teamwork.Pay.TW_DelayGetGoods>(MethodEnum.TW_DelayGetGoods);
            //微信下单接口
            ApiServers.Add<Teamwork.Pay.TW_DelayPlaceOrder>(MethodEnum.TW_DelayPlaceOrder);

            //--删除套餐
            ApiServers.Add<Drivering.PaymentModelDel>(MethodEnum.PaymentModelDel);
            //--删除套餐与设备的绑定
            ApiServers.Add<Drivering.PackageConfigDel>(MethodEnum.PackageConfigDel);
            //--派单接口
            ApiServers.Add<Drivering.SupplyBatteryInfo>(MethodEnum.SupplyBatteryInfo);
            //--扶手方微信实时查询充值状态
            ApiServers.Add<Teamwork.Pay.GetShopMallsRechargeState>(MethodEnum.GetShopMallsRechargeState);
            // GetParentAndPath is registered inside this project's header block even though no
            // comment labels it. The closing header below marks the end of the group for readers
            // only.
            ApiServers.Add<Drivering.GetParentAndPath>(MethodEnum.GetParentAndPath);
            //---------------------扶手方项目接口--end---------------------

            ApiServers.Add<ZDBMS.BMSStateZD>(MethodEnum.BMSStateZD);
            // RunIndexApp here, the unqualified RunIndex and Report.RunIndexwechat in Reports, and
            // Report.RunIndexWechatMax in the inline list are four keys. RunIndexwechat and
            // RunIndexWechatMax also differ in the case of the W, so neither name can stand in for
            // the other.
            ApiServers.Add<Report.RunIndexApp>(MethodEnum.RunIndexApp);
            ApiServers.Add<Report.PM2D5Api>(MethodEnum.PM2D5Api);
            ApiServers.Add<Report.LoadStatementApi>(MethodEnum.LoadStatementApi);
            ApiServers.Add<Report.ACCMileageMax>(MethodEnum.ACCMileageMax);
            ApiServers.Add<OtherConfig.AdvertisingManageApi>(MethodEnum.AdvertisingManageApi);
            ApiServers.Add<userInfo.SetGpsExtendInfo>(MethodEnum.SetGpsExtendInfo);
            ApiServers.Add<OtherConfig.PushServiceApi>(MethodEnum.PushServiceApi);
            ApiServers.Add<userInfo.GetMilForArea>(MethodEnum.GetMilForArea);
            // Utils.FileServer and Iot.QueryApi are the only calls here with these qualifiers.
            // Like the rest of this unlabelled tail, they are ordinary pairs made before any
            // helper runs.
            ApiServers.Add<Utils.FileServer>(MethodEnum.FileServer);
            ApiServers.Add<OtherConfig.TimesRechargeForAdmin>(MethodEnum.TimesRechargeForAdmin);
            // StayDetailTwo here and the unqualified StayDetail in Reports are separate keys,
            // because the Two suffix is part of the member name.
            ApiServers.Add<Report.StayDetailTwo>(MethodEnum.StayDetailTwo);
            ApiServers.Add<Iot.QueryApi>(MethodEnum.QueryApi);

            // The helpers run only after every inline pair above has been made, and in this order.
            // Each is a plain sequence of Add calls, so a new pair can go in any of them or in the
            // inline list and will still be made within this one run of the static constructor.
            BridaTia();
            // GuanAiBao() here is a method call, and in an expression, lookup finds the private
            // method of that name. Type arguments written as GuanAiBao.X elsewhere are looked up
            // as type or namespace names, where methods are not considered, so the two uses of the
            // name do not collide. The same holds for CarScreen and ZhiNengJianKong.
            GuanAiBao();
            CarScreen();
            Reports();
            DraveNexs();
            AppBlueApi();
            // ZhiNengJianKong runs last, so its three pairs, for the batch command and the
            // street-light and lighting-control data queries, are the final ones made.
            ZhiNengJianKong();
        }

        /// <summary>
        /// BridaTia is private and is called only from the static constructor above, so its six
        /// pairs are made exactly once. Calling it from anywhere else would run all six Add calls
        /// again.
        /// </summary>
        private static void BridaTia()
        {
            //亲情号码
            ApiServers.Add<AddFamilyNumberByMacid>(MethodEnum.AddFamilyNumberByMacid);
            // GetAlarmSwitch and SetAlarmSwitch are separate from UserSort.GetPushAlarmSwitch and
            // SetPushAlarmSwitch, and from UserSort.GetUserSortAlarmSwitch and
            // SetUserSortAlarmSwitch, in the inline list. That makes three switch pairs and six
            // distinct keys.
            ApiServers.Add<GetAlarmSwitch>(MethodEnum.GetAlarmSwitch);
            ApiServers.Add<GetFamilyNumberListByMacid>(MethodEnum.GetFamilyNumberListByMacid);
            ApiServers.Add<RemoveFamilyNumberListByMacidAndId>(MethodEnum.RemoveFamilyNumberListByMacidAndId);
            ApiServers.Add<SetAlarmSwitch>(MethodEnum.SetAlarmSwitch);
            ApiServers.Add<StopThisAlarmSound>(MethodEnum.StopThisAlarmSound);
        }

        /// <summary>
        /// This helper makes thirty-eight pairs: thirty-seven in the main run, mostly unqualified,
        /// and GetCarLocationGAB last. Seven of the handler types are reached through the GuanAiBao
        /// qualifier, which shares its name with this method.
        /// </summary>
        private static void GuanAiBao()
        {
            ApiServers.Add<AddBaby>(MethodEnum.AddBaby);
            ApiServers.Add<AddFamilyNumber>(MethodEnum.AddFamilyNumber);
            ApiServers.Add<AddQuietPeriod>(MethodEnum.AddQuietPeriod);
            ApiServers.Add<AddWhiteList>(MethodEnum.AddWhiteList);
            // BindingMacid, UnbundlingMacid and ValidateMacid are three unqualified keys. They are
            // separate from WeiXing.BindingWeiXingAndAccount and userInfo.unbundlingDevice in the
            // inline list.
            ApiServers.Add<BindingMacid>(MethodEnum.BindingMacid);
            ApiServers.Add<CancelSOSWarn>(MethodEnum.CancelSOSWarn);
            ApiServers.Add<CancelSOSWarnByMacid>(MethodEnum.CancelSOSWarnByMacid);
            ApiServers.Add<GuanAiBao.DeletePic>(MethodEnum.DeletePic);
            ApiServers.Add<GuanAiBao.DownGuanAiBaoBabyPic>(MethodEnum.DownGuanAiBaoBabyPic);
            ApiServers.Add<GuanAiBao.DownGuanAiBaoUserPic>(MethodEnum.DownGuanAiBaoUserPic);
            ApiServers.Add<GuanAiBao.DownloadPic>(MethodEnum.DownloadPic);
            ApiServers.Add<GuanAiBao.DownVoice>(MethodEnum.DownVoice);
            // GetAlarmListGAB and the final GetCarLocationGAB carry a GAB suffix that keeps them
            // apart from the inline GetAlarmList and UserSort.getCarLocation. Each is its own
            // member with its own handler type.
            ApiServers.Add<GetAlarmListGAB>(MethodEnum.GetAlarmListGAB);
            ApiServers.Add<GetBabyInfo>(MethodEnum.GetBabyInfo);
            ApiServers.Add<GetBabyList>(MethodEnum.GetBabyList);
            ApiServers.Add<GetBabyPicAndName>(MethodEnum.GetBabyPicAndName);
            ApiServers.Add<GetFamilyNumbleList>(MethodEnum.GetFamilyNumbleList);
            ApiServers.Add<GetQuietTimeList>(MethodEnum.GetQuietTimeList);
            // GetUserInfo here and DraveNex.getUserInfo in the DraveNexs helper differ only in the
            // case of the first letter, so they are two members. ModifyUserInfo is likewise
            // separate from DraveNex.modifyLCBUserInfo.
            ApiServers.Add<GetUserInfo>(MethodEnum.GetUserInfo);
            ApiServers.Add<GetWhiteList>(MethodEnum.GetWhiteList);
            ApiServers.Add<ModifyBabyHead>(MethodEnum.ModifyBabyHead);
            ApiServers.Add<ModifyBabyInfo>(MethodEnum.ModifyBabyInfo);
            ApiServers.Add<ModifyFamilyNumber>(MethodEnum.ModifyFamilyNumber);
            ApiServers.Add<GuanAiBao.ModifyPic>(MethodEnum.ModifyPic);

            ApiServers.Add<ModifyQuietPeriod>(MethodEnum.ModifyQuietPeriod);
            ApiServers.Add<ModifyUserInfo>(MethodEnum.ModifyUserInfo);
            ApiServers.Add<ModifyWhiteList>(MethodEnum.ModifyWhiteList);
            ApiServers.Add<PostMultimedia>(MethodEnum.PostMultimedia);
            ApiServers.Add<RemoveBaby>(MethodEnum.RemoveBaby);
            ApiServers.Add<RemoveFamilyNumber>(MethodEnum.RemoveFamilyNumber);
            ApiServers.Add<RemoveQuietPeriod>(MethodEnum.RemoveQuietPeriod);
            ApiServers.Add<RemoveWhiteList>(MethodEnum.RemoveWhiteList);
            ApiServers.Add<SendLocationCmd>(MethodEnum.SendLocationCmd);
            ApiServers.Add<SetRingDown>(MethodEnum.SetRingDown);
            ApiServers.Add<UnbundlingMacid>(MethodEnum.UnbundlingMacid);
            ApiServers.Add<GuanAiBao.UploadPic>(MethodEnum.UploadPic);
            ApiServers.Add<ValidateMacid>(MethodEnum.ValidateMacid);

            //管爱宝获取分享链接信息
            ApiServers.Add<UserSort.GetCarLocationGAB>(MethodEnum.GetCarLocationGAB);
        }

        /// <summary>
        /// 车载屏
        /// </summary>
        private static void CarScreen()
        {
            // This helper makes five pairs, all unqualified. The CarScreen-qualified picture
            // handlers, such as CarScreen.MachineZHUploadPictures, are registered in the inline
            // list instead. StartWork, the counterpart of EndWork, is inline as well.
            ApiServers.Add<AddDriverInfo>(MethodEnum.AddDriverInfo);
            ApiServers.Add<AddWorkType>(MethodEnum.AddWorkType);
            ApiServers.Add<EndWork>(MethodEnum.EndWork);
            ApiServers.Add<GetWorkType>(MethodEnum.GetWorkType);
            ApiServers.Add<LoginByEmployeeID>(MethodEnum.LoginByEmployeeID);
        }

        /// <summary>
        /// 四个报告
        /// </summary>
        private static void Reports()
        {
            // This helper makes fourteen pairs, mixing Report-qualified types, Alarm.AlarmIndex
            // and unqualified ones such as RunIndex, StayDetail, alarmOperation and alarmSum. The
            // header count above does not limit what can be added here.
            ApiServers.Add<Report.ACCReport>(MethodEnum.ACCReport);
            ApiServers.Add<Report.fuelOil>(MethodEnum.fuelOil);
            ApiServers.Add<Report.GetEnclosure>(MethodEnum.GetEnclosure);
            ApiServers.Add<Report.OutSpeedDetail>(MethodEnum.OutSpeedDetail);
            ApiServers.Add<Report.report>(MethodEnum.report);
            ApiServers.Add<RunIndex>(MethodEnum.RunIndex);
            ApiServers.Add<Report.RunIndexwechat>(MethodEnum.RunIndexwechat);
            ApiServers.Add<StayDetail>(MethodEnum.StayDetail);
            ApiServers.Add<Report.strokeStatis>(MethodEnum.strokeStatis);
            ApiServers.Add<Report.strokeStatisCount>(MethodEnum.strokeStatisCount);
            ApiServers.Add<Report.TemperatureStatistics>(MethodEnum.TemperatureStatistics);
            // Alarm.AlarmIndex, alarmOperation and alarmSum are alarm handlers placed in this
            // reports helper. alarmOperation and alarmSum start lower-case while AlarmIndex does
            // not, and each member must match its casing exactly.
            ApiServers.Add<Alarm.AlarmIndex>(MethodEnum.AlarmIndex);
            ApiServers.Add<alarmOperation>(MethodEnum.alarmOperation);
            ApiServers.Add<alarmSum>(MethodEnum.alarmSum);
        }

        /// <summary>
        /// 车乐邦接口
        /// </summary>
        private static void DraveNexs()
        {
            //车乐邦接口
            //添加二维码
            ApiServers.Add<DraveNex.AddQRCode>(MethodEnum.AddQRCode);
            //二维码绑定
            ApiServers.Add<DraveNex.BindingQRcode>(MethodEnum.BindingQRcode);
            //关闭车费车检
            ApiServers.Add<DraveNex.CLBClosePayMessage>(MethodEnum.CLBClosePayMessage);
            //获取车乐邦余额
            ApiServers.Add<DraveNex.CLBGetBalances>(MethodEnum.CLBGetBalances);
            //获取车乐邦账单
            ApiServers.Add<DraveNex.CLBGetBills>(MethodEnum.CLBGetBills);
            //查询二维码数量
            ApiServers.Add<DraveNex.CLBGetDataAndPlaceOrder>(MethodEnum.CLBGetDataAndPlaceOrder);
            //获取车主联系方式
            ApiServers.Add<DraveNex.CLBGetOwnerLinkTel>(MethodEnum.CLBGetOwnerLinkTel);
            //车乐邦注册接口
            ApiServers.Add<DraveNex.CLBRegister>(MethodEnum.CLBRegister);
            //发送短信
            ApiServers.Add<DraveNex.CLBSendMessage>(MethodEnum.CLBSendMessage);
            //通过APP和接收端发送短信
            ApiServers.Add<DraveNex.CLBSendMessageByAPP>(MethodEnum.CLBSendMessageByAPP);
            //车乐邦发送验证码
            ApiServers.Add<DraveNex.CLBSendVerifyMessage>(MethodEnum.CLBSendVerifyMessage);
            //验证车乐邦验证码
            ApiServers.Add<DraveNex.CLBVerifyMessage>(MethodEnum.CLBVerifyMessage);
            //验证通知短信电话
            ApiServers.Add<DraveNex.CLBVerifyMessageNoticeTel>(MethodEnum.CLBVerifyMessageNoticeTel);
            //删除短信
            ApiServers.Add<DraveNex.DeleteMessage>(MethodEnum.DeleteMessage);
            //关于我们
            ApiServers.Add<DraveNex.getAboutUsInfo>(MethodEnum.getAboutUsInfo);
            ApiServers.Add<DraveNex.GetAccountType>(MethodEnum.GetAccountType);
            // getLCBUserInfo and modifyLCBUserInfo are DraveNex keys separate from
            // DraveNex.getUserInfo. The LCB part is part of each name and has to appear exactly as
            // written in MethodEnum.
            ApiServers.Add<DraveNex.getLCBUserInfo>(MethodEnum.getLCBUserInfo);
            //挪车留言
            ApiServers.Add<DraveNex.getMoveCarMessage>(MethodEnum.getMoveCarMessage);
            ApiServers.Add<DraveNex.GetNumberPrivateStatus>(MethodEnum.GetNumberPrivateStatus);
            //指定二维码信息
            ApiServers.Add<DraveNex.GetQRCodeInfo>(MethodEnum.GetQRCodeInfo);
            ApiServers.Add<DraveNex.GetQRCodeInfoList>(MethodEnum.GetQRCodeInfoList);
            ApiServers.Add<DraveNex.GetQRCodeList>(MethodEnum.GetQRCodeList);
            ApiServers.Add<DraveNex.GetRechargePackage>(MethodEnum.GetRechargePackage);
            // GetRechargeStatus here is separate from UserSort.GetRechargeState,
            // UserSort.GetWeiXinRechargeState and Teamwork.Pay.GetShopMallsRechargeState. Status
            // and State are different words in the member names, so these are four keys.
            ApiServers.Add<DraveNex.GetRechargeStatus>(MethodEnum.GetRechargeStatus);
            ApiServers.Add<DraveNex.getUserInfo>(MethodEnum.getUserInfo);
            ApiServers.Add<DraveNex.modifyLCBUserInfo>(MethodEnum.modifyLCBUserInfo);
            ApiServers.Add<DraveNex.MoveQRCode>(MethodEnum.MoveQRCode);
            ApiServers.Add<DraveNex.resetPassword>(MethodEnum.resetPassword);
            ApiServers.Add<DraveNex.SetAccountType>(MethodEnum.SetAccountType);
            ApiServers.Add<DraveNex.TemporaryRecharge>(MethodEnum.TemporaryRecharge);
            ApiServers.Add<DraveNex.UnBingPhone>(MethodEnum.UnBingPhone);
            //仓库管理查询二维码信息
            ApiServers.Add<DraveNex.QueryQRCodeInfo>(MethodEnum.QueryQRCodeInfo);
            //分发二维码
            ApiServers.Add<DraveNex.DispenseQRCode>(MethodEnum.DispenseQRCode);
            //仓库二维码管理-签收
            ApiServers.Add<DraveNex.GetAutograph>(MethodEnum.GetAutograph);
            ApiServers.Add<DraveNex.SetAutograph>(MethodEnum.SetAutograph);
            //仓库二维码管理-协管员管理
            ApiServers.Add<DraveNex.GetAssistInfo>(MethodEnum.GetAssistInfo);
            ApiServers.Add<DraveNex.PromotedBusiness>(MethodEnum.PromotedBusiness);
            //二维码扫描时的广告展示
            ApiServers.Add<DraveNex.SetQRCodeAdvertise>(MethodEnum.SetQRCodeAdvertise);
            ApiServers.Add<DraveNex.GetQRCodeADpic>(MethodEnum.GetQRCodeADpic);
            // DispenseQRCode and DispenseQRCodeSingle are two keys. GetQRCodeInfo,
            // GetQRCodeInfoList, GetQRCodeList and QueryQRCodeInfo are four more QR code read
            // keys, each with its own handler.
            ApiServers.Add<DraveNex.DispenseQRCodeSingle>(MethodEnum.DispenseQRCodeSingle);
            ApiServers.Add<DraveNex.GetQRcodeTypeList>(MethodEnum.GetQRcodeTypeList);
            ApiServers.Add<DraveNex.AddQRcodeType>(MethodEnum.AddQRcodeType);
            ApiServers.Add<DraveNex.GetQRcodeTypeNames>(MethodEnum.GetQRcodeTypeNames);
            ApiServers.Add<DraveNex.GetSingleQRcodeType>(MethodEnum.GetSingleQRcodeType);
            ApiServers.Add<DraveNex.UpdateSingleQRcodeType>(MethodEnum.UpdateSingleQRcodeType);
            // CLBregisterSH and CLBRegister differ in the case of the R and in the SH suffix, so
            // they are separate members with separate DraveNex handlers.
            ApiServers.Add<DraveNex.CLBregisterSH>(MethodEnum.CLBregisterSH);
        }

        /// <summary>
        /// AppBlue接口
        /// </summary>
        private static void AppBlueApi()
        {
            //AppBlue接口
            ApiServers.Add<AppBlue.delPushMsg>(MethodEnum.delPushMsg);
            // Several AppBlue members end in Old, for example getalarmcountOld, getCarHardWareOld,
            // getCarLocationOld and getCurCodeOld. Each is a separate key from the unsuffixed
            // getAlarmCount, getCarHardWare, UserSort.getCarLocation and getCurCode registered in
            // the inline list, so the two sets can be changed or removed independently.
            ApiServers.Add<AppBlue.getalarmcountOld>(MethodEnum.getalarmcountOld);
            ApiServers.Add<AppBlue.getCarHardWareOld>(MethodEnum.getCarHardWareOld);
            ApiServers.Add<AppBlue.getCarLocationOld>(MethodEnum.getCarLocationOld);
            ApiServers.Add<AppBlue.getFence>(MethodEnum.getFence);
            ApiServers.Add<AppBlue.getCurCodeOld>(MethodEnum.getCurCodeOld);
            ApiServers.Add<AppBlue.getFuel>(MethodEnum.getFuel);
            ApiServers.Add<AppBlue.getGpsOnOff>(MethodEnum.getGpsOnOff);
            ApiServers.Add<AppBlue.getHelpOld>(MethodEnum.getHelpOld);
            ApiServers.Add<AppBlue.getHisCode>(MethodEnum.getHisCode);
            ApiServers.Add<AppBlue.getPushIP>(MethodEnum.getPushIP);
            ApiServers.Add<AppBlue.getSAFE>(MethodEnum.getSAFE);
            ApiServers.Add<AppBlue.getService>(MethodEnum.getService);
            ApiServers.Add<AppBlue.getServiceStatus>(MethodEnum.getServiceStatus);
            ApiServers.Add<AppBlue.getSrvType>(MethodEnum.getSrvType);
            ApiServers.Add<AppBlue.getUserVehicleList>(MethodEnum.getUserVehicleList);
            ApiServers.Add<AppBlue.getVehicleInfo>(MethodEnum.getVehicleInfo);
            // gpsOnOffOld and getGpsOnOff here, and userInfo.gpsOnOff in the inline list, are
            // three keys. The Old suffix and the get prefix each yield a different member name.
            ApiServers.Add<AppBlue.gpsOnOffOld>(MethodEnum.gpsOnOffOld);
            ApiServers.Add<AppBlue.gpsProblem>(MethodEnum.gpsProblem);
            ApiServers.Add<AppBlue.modifyPassword>(MethodEnum.modifyPassword);
            ApiServers.Add<AppBlue.msgCC>(MethodEnum.msgCC);
            ApiServers.Add<AppBlue.pal>(MethodEnum.pal);
            ApiServers.Add<AppBlue.perfectInfo>(MethodEnum.perfectInfo);
            ApiServers.Add<AppBlue.perfectInfos>(MethodEnum.perfectInfos);
            ApiServers.Add<AppBlue.phis>(MethodEnum.phis);
            ApiServers.Add<AppBlue.pzx>(MethodEnum.pzx);
            ApiServers.Add<AppBlue.queryViolationOld>(MethodEnum.queryViolationOld);
            ApiServers.Add<AppBlue.saveUser>(MethodEnum.saveUser);
            ApiServers.Add<AppBlue.sendCommand>(MethodEnum.sendCommand);
            ApiServers.Add<AppBlue.sendManageList>(MethodEnum.sendManageList);
            ApiServers.Add<AppBlue.serviceProvidersOld>(MethodEnum.serviceProvidersOld);
            ApiServers.Add<AppBlue.setAlarmStatus>(MethodEnum.setAlarmStatus);
            ApiServers.Add<AppBlue.setFence>(MethodEnum.setFence);
            ApiServers.Add<AppBlue.setHelp>(MethodEnum.setHelp);
            ApiServers.Add<AppBlue.strokeStatic>(MethodEnum.strokeStatic);
            ApiServers.Add<AppBlue.userList>(MethodEnum.userList);
            // userlogin is an AppBlue key separate from UserSort.loginSystem, LoginByEmployeeID in
            // the CarScreen helper, and OtherConfig.loginSafetyFile. The four logins are paired
            // with four different handler types.
            ApiServers.Add<AppBlue.userlogin>(MethodEnum.userlogin);
            //状态查询
            ApiServers.Add<userInfo.BMSrealTimeState>(MethodEnum.BMSrealTimeState);
        }

        /// <summary>
        /// 智能监控
        /// </summary>
        private static void ZhiNengJianKong()
        {
            //智能监控相关的API
            ApiServers.Add<ZhiNengJianKong.BatchSendCommandByUser>(MethodEnum.BatchSendCommandByUser);

            //查询路灯设备的最新数据
            ApiServers.Add<ZhiNengJianKong.GetStreetLightDeviceData>(MethodEnum.GetStreetLightDeviceData);

            //查询照明设备的最新数据
            ApiServers.Add<ZhiNengJianKong.GetLightControlDeviceData>(MethodEnum.GetLightControlDeviceData);
        }
    }
}
