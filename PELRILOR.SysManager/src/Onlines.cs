/*
 * Keeps a process-wide map from session id to the ISystem logged in under it, and every static
 * member here shares that map. AddOnline and Remove change the map. The count properties and
 * OnlineUser read it by login info. The Logout overloads and Clear look up entries and call Logout
 * on them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.Common;

namespace PELRILOR.SysManager
{
    /// <summary>
    /// 当前系统中在线用户管理
    /// </summary>
    public static class Onlines
    {
        /// <summary>
        /// Keyed by session id; a value may be null, which OnlineUser and Logout(sessionId) check
        /// for.
        /// </summary>
        private static Dictionary<string, ISystem> hUsers = new Dictionary<string, ISystem>();

        /// <summary>
        /// 加入一个在线用户
        /// </summary>
        public static void AddOnline(string sessionId, ISystem system)
        {
            // A repeated session id replaces the stored system without calling Logout on the one
            // it replaces.
            if (hUsers.ContainsKey(sessionId))
            {
                hUsers[sessionId] = system;
            }
            else
            {
                hUsers.Add(sessionId, system);
            }
        }  

        /// <summary>
        /// 获取B/S的在线数
        /// </summary>
        public static int BrowserCount
        {
            get
            {
                // Counts sessions, not users, so one user with two browser sessions counts as 2.
                return hUsers.Values.Where(a => a.LoginInfo.ClientType == ClientType.Browser).Count();
            }
        }

        /// <summary>
        /// 获取C/S的在线数
        /// </summary>
        public static int WindowFormCount
        {
            get
            {
                return hUsers.Values.Where(a => a.LoginInfo.ClientType == ClientType.WindowForm).Count();
            }
        }

        /// <summary>
        /// 获取在线用户
        /// </summary>
        public static List<LoginInfo> OnlineUser
        {
            get
            {
                List<LoginInfo> lstLoginInfo = new List<LoginInfo>();
                foreach (ISystem system in hUsers.Values)
                {
                    // Null systems and systems without login info are skipped, so the list can be
                    // shorter than the number of sessions.
                    if (system != null && system.LoginInfo != null)
                    {
                        lstLoginInfo.Add(system.LoginInfo);
                    }
                }
                return lstLoginInfo;
            }
        }

        /// <summary>
        /// 移除当前登录的用户
        /// </summary>
        public static void Remove(string sessionId)
        {
            // An unknown session id does nothing, and removing an entry does not log it out.
            if (hUsers.ContainsKey(sessionId))
            {
                hUsers.Remove(sessionId);
            }
        }

        /// <summary>
        /// 用户注销
        /// </summary>
        public static void Logout(string sessionId)
        {
            if (hUsers.ContainsKey(sessionId))
            {
                ISystem hbSystem = hUsers[sessionId];
                if (hbSystem != null)
                {
                    hbSystem.Logout();
                }
            }
        }

        public static void Logout(string loginId, ClientType type)
        {

            // Only the first match in the map's enumeration order is logged out: with two browser
            // sessions for one LogId, the second is untouched.
            var session = hUsers.Values.Where(a=>a.LoginInfo.LogId == loginId && a.LoginInfo.ClientType == type).FirstOrDefault();

            if (session!=null)
            {
                session.Logout();
            }
        }

        /// <summary>
        /// 系统全体用户注销
        /// </summary>
        public static void Clear()
        {
            // The loop runs over a copy of the values, so Logout can change the map without
            // breaking the loop.
            List<ISystem> lstSystem = new List<ISystem>(hUsers.Values);
            for (int i = 0; i < lstSystem.Count; i++)
            {
                lstSystem[i].Logout();
            }
        }
    }
}
