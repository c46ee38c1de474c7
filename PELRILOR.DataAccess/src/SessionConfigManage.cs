/*
 * A single compile-time constant; code that stores and fetches the item must use this same key.
 */
namespace PELRILOR.DataAccess
{
    /// <summary>
    /// 会话配置:WebNHSession在HttpContext.Items中保存NHibernate会话所用的键
    /// </summary>
    public class SessionConfigManage
    {
        public const string SessionSourceItemName = "PELRILOR.DataAccess.NHSession";
    }
}
