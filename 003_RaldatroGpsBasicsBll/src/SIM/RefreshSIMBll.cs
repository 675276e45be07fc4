/*
 * Refreshes stored SIM records with live card data from the supplier's remote service. RefreshSIM
 * walks every SIM of one customer and, only for China Mobile suppliers, copies the remote card
 * state into the record, then commits once. SetData does similar work for a given list through
 * GetOutsideData, which asks each SIM's supplier service via GetData and keeps only the cards it
 * could read. SetData then writes each matched record and commits per card.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsModel.SIM;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Log;
using Raldatro.Framework.Infrastructure;
using Raldatro.CardManager.RemoteService.Data;

namespace Raldatro.GpsBasicsBll.SIM
{
    /// <summary>
    /// 刷新sim
    /// </summary>
    public class RefreshSIMBll
    {
        /// <summary>
        /// Errors are reported through errorInfo instead of being thrown, and errorInfo is left
        /// untouched on success.
        /// </summary>
        public void RefreshSIM(Guid custid, ref string errorInfo)
        {
            try
            {
                var iRepositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var iSimSim = iRepositoryFactory.CreateSIM();
                var supplier = iRepositoryFactory.CreateSupplier();
                // Selects the SIM rows whose SortId equals the customer id.
                var simInfo = iSimSim.Query().Where(row => row.SortId == custid).ToList();
                if (simInfo != null)
                {
                    foreach (var model in simInfo)
                    {
                        var supplierModel = supplier.Load(model.SupplierId);
                        //获取简称
                        var serviceCode = supplierModel.SupplierType;

                    // Only ChinaMobile does any work; ChinaUnicom and any other supplier type
                    // leave the record unchanged.
                    switch (serviceCode)
                    {
                       //如果是中国联通，则跳出
                            case SupplierType.ChinaUnicom:
                            break;
                        // The supplier's Account must hold an integer, since Int32.Parse throws
                        // otherwise.
                        case SupplierType.ChinaMobile://中国移动  
                            //使用移动接口
                            //实例化接口
                            CardManager.RemoteService.M10086ChinaMobile.Service m10086 =
                                new CardManager.RemoteService.M10086ChinaMobile.Service(
                                    supplierModel.Server, Int32.Parse(supplierModel.Account), supplierModel.Password);
                            CardData state = null;
                            //如果获取到了数据则加入至表
                            if (m10086.GetCard(model.SimCard, out state))
                            {
                                // Activation and expiry dates are copied only when present, so a
                                // missing value keeps the stored date.
                                if (state.ActivedTime.HasValue)
                                    model.TurnOnTime = state.ActivedTime.Value;
                                if (state.ExpiredDate.HasValue)
                                    model.LastActivationDate = state.ExpiredDate.Value;
                                model.Balance = state.Balance;
                                // Traffic is rounded to one decimal by formatting with "f1" and
                                // parsing it back, so 12.345 becomes 12.3; both steps use the
                                // current culture.
                                model.SurplusFlow = double.Parse(state.Traffic.ToString("f1"));
                                model.IsShutdown = state.RunState;
                                iSimSim.Update(model);
                            }
                            break;
                    }
                    }
                }
                //提交事物
                iRepositoryFactory.GetUnitOfWork().Commit();
            }
            catch (Exception er)
            {
                // Any exception, from parsing or from a remote call, leaves the loop before the
                // single commit after it, so no update from this call is saved; the message is
                // passed back through errorInfo.
                Logger.Error(er.Message, er);
                errorInfo = er.Message;
            }
        }

        /// <summary>
        /// sim开启关闭状态返回
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public List<SIMInfo> SetData(List<SIMInfo> list)
        {
            // The result holds only the SIMs whose remote lookup succeeded, in input order.
            var iRepositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var iSimSim = iRepositoryFactory.CreateSIM();
            var iccidlist = list.Select(c => c.ICCID).ToList();
            var carddataList = GetOutsideData(list);
            List<SIMInfo> result = new List<SIMInfo>();
            foreach (var item in carddataList)
            {
                // Matches the remote card back to its input record by ICCID.
                var model = list.FirstOrDefault(c => c.ICCID == item.IccId);
                model.Balance = item.Balance;
                model.ExpirationDate = item.ExpiredDate;
                model.IsShutdown = item.RunState;
                model.SurplusFlow = (double)item.Traffic;
                if (item.ActivedTime != null)
                    model.ActivaTionCardDate = item.ActivedTime.Value;
                iSimSim.Update(model);
                // Commits after each card, so cards written before a later failure stay saved.
                iRepositoryFactory.GetUnitOfWork().Commit();
                result.Add(model);
            }
            return result;
        }

        /// <summary>
        /// 获取所有sim的最新数据
        /// </summary>
        /// <returns></returns>
        public List<CardData> GetOutsideData(List<SIMInfo> list)
        {
            var iRepositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var iSupplier = iRepositoryFactory.CreateSupplier();
            bool st = false;

            List<CardData> result = new List<CardData>();
            foreach (var item in list)
            {
                var cardModel = new CardData
                {
                    SimId = item.SimCard
                };
                // Finds the supplier by the SIM's SupplierId.
                var supplier = iSupplier.Query().FirstOrDefault(c => c.Id == item.SupplierId);
               //使用方法
                st = GetData(st, ref cardModel, supplier, item);
                // After GetData, cardModel holds the object that GetCard assigned to its out
                // parameter and passed back through ref, not the one built above with SimId.
                if (st)
                {
                    result.Add(cardModel);
                }
            }
            return result;
        }

        /// <summary>
        /// 使用方法
        /// </summary>
        /// <returns></returns>
        public bool GetData(bool status, ref CardData cardData, Supplier supplier, SIMInfo model)
        {
            try
            {
                // Picks the remote service for the supplier through SimService.ReturnService and
                // reads the card by its SimCard number. Any exception is logged with the supplier
                // account, server and SIM number and reported as false.
                Raldatro.CardManager.RemoteService.IService service = new SimService().ReturnService(supplier);
                bool result = service.GetCard(model.SimCard, out cardData);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message + "账号:" + supplier.Account + "服务ip:" + supplier.Server + "sim卡号:" + model.SimCard, ex);
                return false;
            }
        }
    }
}
