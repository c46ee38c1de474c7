/*
 * Keeps the NHibernate session in HttpContext.Current.Items, so each HTTP request gets its own
 * session; both methods require a current request.
 */
using System.Collections.Generic;
using System.Web;
using NHibernate;
using PELRILOR.DataAccess;

namespace PELRILOR.DataAccess
{
    public class WebNHSession:ISessionManage
    {
        public WebNHSession()
        { }

        public ISession Get()
        {
            return (ISession)HttpContext.Current.Items[SessionConfigManage.SessionSourceItemName];
            
        }
        public void Set(ISession session)
        {
            // Items.Add throws if the key is already present; passing null removes the entry
            // instead.
            if (session != null)
                HttpContext.Current.Items.Add(SessionConfigManage.SessionSourceItemName, session);
            else
                HttpContext.Current.Items.Remove(SessionConfigManage.SessionSourceItemName);
        }
    }
}
