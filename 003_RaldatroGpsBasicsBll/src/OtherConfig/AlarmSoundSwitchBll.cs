namespace Raldatro.GpsBasicsBll.OtherConfig
{
    using Raldatro.GpsBasicsBll.UserInfo;
    using Raldatro.GpsBasicsBll.UserSort;
    using Raldatro.GpsModel;
    using Raldatro.GpsModel.States;
    using Raldatro.LocationService.Dtos.ErrEnumDto;
    using Raldatro.LocationService.Infrastructure;
    using System;

    public class AlarmSoundSwitchBll
    {
        public ApiErrDto Set(Guid loginId, int state, LoginTypeEnum loginType)
        {
            IRepositoryFactory service = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            if (loginType == LoginTypeEnum.USER)
            {
                GpsUserBll bll = new GpsUserBll();
                GpsUser user = bll.LoadById(loginId);
                if (user != null)
                {
                    Raldatro.Framework.Infrastructure.IRepositoryLoad<GpsUserPushConfig, string> load = service.CreateGpsUserPushConfig();
                    GpsUserPushConfig config = new GpsUserPushConfigBll().LoadOrAdd(user.macid);
                    config.FVoiceSwitch = state;
                    load.Update(config);
                    return (service.GetUnitOfWork().Commit() > 0) ? ApiErrDto.成功 : ApiErrDto.数据添加失败error;
                }
            }
            else
            {
                GpsUserSortConfig config3;
                Raldatro.Framework.Infrastructure.IRepositoryLoad<GpsUserSortConfig, Guid> load2 = service.CreateGpsUserSortConfig();
                GpsUserSortConfigBll bll2 = new GpsUserSortConfigBll();
                config3 = bll2.LoadOrDefault(loginId);
                config3.FVoiceSwitch = state;
                load2.Update(config3);
                return (service.GetUnitOfWork().Commit() > 0) ? ApiErrDto.成功 : ApiErrDto.数据添加失败error;
            }
            return ApiErrDto.参数有误error;
        }

        public int GetState(Guid loginId, LoginTypeEnum loginType)
        {
            int num = 0;
            if (loginType == LoginTypeEnum.USER)
            {
                GpsUserBll bll = new GpsUserBll();
                GpsUser user = bll.LoadById(loginId);
                if (user != null)
                {
                    GpsUserPushConfigBll bll2 = new GpsUserPushConfigBll();
                    GpsUserPushConfig config = bll2.LoadOrAdd(user.macid);
                    num = config.FVoiceSwitch;
                }
            }
            else
            {
                GpsUserSortConfigBll bll3 = new GpsUserSortConfigBll();
                GpsUserSortConfig config2 = bll3.LoadOrDefault(loginId);
                num = config2.FVoiceSwitch;
            }
            return num;
        }
    }
}
