/*
 * Implements ITicketStore over the WebConfigTicket repository, keyed by app id. Get copies the
 * stored ticket, expires_in and RefreshTime into a TicketResult. Set upserts the same three fields
 * and commits. Both methods log any exception and swallow it, so Get reports a repository failure
 * as a missing ticket and Set fails silently.
 */
using Raldatro.GpsModel.WeiXin;
using Raldatro.LocationService.Infrastructure;
using System;
using Raldatro.OpenApi.WeiXin;
using Raldatro.OpenApi.WeiXin.Data.Wechat;
using Raldatro.Framework.Log;

namespace Raldatro.GpsBasicsBll.WeiXin
{
    public class TicketStore : ITicketStore
    {

        public TicketResult Get(string key)
        {
            try
            {
                var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var repository = repositoryFactory.CreateWebConfigTicket();
                var data = repository.Load(key);
                // A missing key returns null, the same as the error path, so null means either
                // absent or failed.
                if (data == null) return null;
                return new TicketResult
                {
                    expires_in = data.expires_in,
                    RefreshTime = data.RefreshTime,
                    ticket = data.ticket
                };
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                return null;
            }
        }

        public void Set(string key, TicketResult value)
        {
            try
            {
                var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var repository = repositoryFactory.CreateWebConfigTicket();
                var model = new WebConfigTicket
                {
                    AppId = key,
                    expires_in = value.expires_in,
                    RefreshTime = value.RefreshTime,
                    ticket = value.ticket
                };
                // The load only chooses between Update and Insert; the newly built model is what
                // gets saved in both cases.
                var Data = repository.Load(key);
                if (Data != null)
                {
                    repository.Update(model);
                }
                else
                {
                    repository.Insert(model);
                }
                repositoryFactory.GetUnitOfWork().Commit();
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
            }
            
        }
    }
}
