/*
 * Creates a batch of QR code records for one account, then publishes an AddQrCodeEvent that lists
 * them. A per-day counter kept by QRCodeInfoBll is used for the daily limit check and also
 * supplies the sequence part of each code id. Ids therefore follow the order of the IncrementCount
 * calls. All inserts share one unit of work that is committed after the loop, and the event is
 * published after that commit whatever the commit returned.
 */
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll.Events.Datas.QRCodes;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel.DraveNex;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.ToolKit.Event;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    public class AddQRCodeBll
    {
        /// <summary>
        /// 当日添加最大数量
        /// </summary>
        public static long MaxNumber = 99999;

        public bool AddQRCode(int qrCodeNumber, Guid sortId, DateTime time, string qRcodeType, ref string errorInfo, ref int erroeCode)
        {
            try
            {
                var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var ckRe = repFactory.CreateQRCodeInfo();
                var ckbll = new QRCodeInfoBll();
                // Requests above 49999 are rejected with code 27; zero or negative counts pass
                // this check and insert nothing.
                if (qrCodeNumber > 49999)
                {
                    errorInfo = "二维码数量不能超过50000个";
                    erroeCode = 27;
                    return false;
                }
                // An empty sortId returns false without setting errorInfo or the error code.
                if (sortId == Guid.Empty)
                {
                    return false;
                }
                //当日添加最大数量检查
                int count = (int)ckbll.GetCount(time);
                // This limit is checked once before the loop; inside the loop, the count of 99998
                // below stops it early.
                if (count >= MaxNumber)
                {
                    errorInfo = "已超过当日最大数量";
                    erroeCode = 38;
                    return false;
                }
                var dics = new Dictionary<long, AddQrCodeItem>();
                for (int i = 0; i < qrCodeNumber; i++)
                {
                    var number = ckbll.IncrementCount(time, 1);//强制最大数量不能超过10万
                    //记录添加二维码记录
                    var data = new QRCodeInfo();
                    data.QRCodeModel = qRcodeType;
                    data.UserId = sortId;
                    data.AddTime = DateTime.UtcNow.GetTime();
                    data.PlateNumber = "";
                    data.QRCode = "";//生成二维码之后回写
                    // The id is the eight-digit day of time followed by the counter padded to five
                    // digits, so counter 42 gives the day digits followed by 00042.
                    data.QRCodeId = long.Parse(string.Format("{0}{1:d5}", time.ToString("yyyyMMdd"), number));
                    data.LinkTel = "";
                    ckRe.Insert(data);
                    dics[data.QRCodeId] = new AddQrCodeItem { QrCodeId = data.QRCodeId, QrCodeName = "" };

                    // With MaxNumber at 99999, the loop stops after the code numbered 99998, even
                    // if fewer than qrCodeNumber codes were made.
                    if (number >= MaxNumber - 1)
                        break;
                }
                var result = repFactory.GetUnitOfWork().Commit();

                //添加完成后 通知统计模块。
                EventNotice(sortId, dics);

                return result > 0;
            }

            catch (Exception ex)
            {
                // Exceptions are logged and give false without setting errorInfo; if the exception
                // comes from EventNotice, the commit has already happened.
                Logger.Error(ex.Message, ex);
                return false;
            }
        }

        #region 通知统计模块生成二维码
        /// <summary>
        /// 生成二维码通知统计模块
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="qrCodes"></param>
        private void EventNotice(Guid userid, Dictionary<long, AddQrCodeItem> qrCodes)
        {
            // Datas is keyed by QRCodeId, and each entry has an empty QrCodeName.
            var addQrCode = new AddQrCodeEvent { SortId = userid, Datas = qrCodes };
            EventBus.Instance.Publish(addQrCode);
        }
        #endregion

    }
}
