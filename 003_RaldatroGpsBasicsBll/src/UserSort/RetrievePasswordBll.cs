/*
 * Finds accounts by phone number. When at least one exists, it redirects the current HTTP response
 * to /emailSend.aspx with the email, the first match's stored password and its username as
 * URL-encoded query values. Nothing happens when no account matches.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;

using Raldatro.Framework.Repositories;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class RetrievePasswordBll
    {
        public void RetrievePassword(string email, string tel, string qq)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var re = repositoryFactory.CreateGpsUserSort();

            // The account is chosen by tel alone; email only sets the redirect's dest value.
            var authority = re.Query().Where(o => o.tel == tel).ToList();
            StringBuilder sb = new StringBuilder();
            if (authority.Count() > 0)
            {
                // This needs HttpContext.Current, which is null outside a request. Redirect with
                // one argument also ends the current response.
                HttpContext.Current.Response.Redirect("/emailSend.aspx?dest=" + HttpUtility.UrlEncode(email) + "&pass=" + HttpUtility.UrlEncode(authority.First().password) + "&uid=" + HttpUtility.UrlEncode(authority.First().username));

            }
        }
    }
}
