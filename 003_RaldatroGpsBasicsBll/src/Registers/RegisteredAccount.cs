/*
 * Every method builds a fresh AboutUserSort and passes its argument straight through, returning
 * that result unchanged. WMSMoveDevice is the only method with an extra step: it clears the
 * activation time after a move returns ErrMessgeDto.成功.
 */
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.RegistereDtos;

namespace Raldatro.GpsBasicsBll.Registers
{
    public class RegisteredAccount
    {
        public ErrMessgeDto Registere(RegistereReqDto reqData)
        {
            return new AboutUserSort().Registere(reqData);
        }

        public ErrMessgeDto MoveDevice(MoveDeviceDto deviceDto)
        {
            return new AboutUserSort().MoveDevice(deviceDto);
        }

        public ErrMessgeDto WMSMoveDevice(MoveDeviceDto deviceDto)
        {
            AboutUserSort bll = new AboutUserSort();
            var result = bll.MoveDevice(deviceDto);//迁移设备
            // One AboutUserSort instance serves both calls. Any result other than ErrMessgeDto.成功
            // leaves the activation time alone and is passed back as is.
            if (result == ErrMessgeDto.成功)
                bll.ClearActivationTime(deviceDto);//清除激活时间
            return result;
        }

        public ErrMessgeDto MoveDeviceSimple(MoveDeviceDtoSimple deviceDto)
        {
            return new AboutUserSort().MoveDeviceSimple(deviceDto);
        }

        public string GetRegisterId(string loginname)
        {
            return new AboutUserSort().GetRegisterId(loginname);
        }
    }
}
