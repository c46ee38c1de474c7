/*
 * Turns organisation, person, post and level ids into display names by querying DaoHelper.Context.
 * Every method returns an empty string when its lookup throws for any reason, so a caller cannot
 * tell a missing id from a database error.
 */
using System;
using System.Linq;
using PELRILOR.SysManager.Model;
using PELRILOR.SysManager.DataContext;

namespace PELRILOR.SysManager
{
    public class SystemIdConverts
    {
        /// <summary>
        /// 将id转化为页面中需要的数据
        /// </summary>
        /// <param name="companyId"></param>
        /// <returns></returns>
        public static string ToCompanyName(System.Guid companyId)
        {
            // OfType keeps only company rows, so the id of a department returns an empty string.
            // Single throws when there are zero or several matches, and the catch turns both cases
            // into "".
            try
            {
                return DaoHelper.Context.OrganizationInfo.OfType<CompanyInfo>().Single(a => a.Id == companyId).Name;
            }
            catch (Exception)
            {

            }
            return "";
        }
        /// <summary>
        /// Same pattern for departments: the id of a company or group yields an empty string.
        /// </summary>
        public static string ToDeptementName(System.Guid deptId)
        {
            try
            {
                return DaoHelper.Context.OrganizationInfo.OfType<DepartementInfo>().Single(a => a.Id == deptId).Name;
            }
            catch (Exception)
            {

            }
            return "";
        }

        /// <summary>
        /// Only group rows are searched, so any other organisation id gives an empty string.
        /// </summary>
        public static string ToGroupName(System.Guid groupId)
        {
            try
            {
                return DaoHelper.Context.OrganizationInfo.OfType<GroupInfo>().Single(a => a.Id == groupId).Name;
            }
            catch (Exception)
            {

            }
            return "";
        }
        /// <summary>
        /// 将id转化为页面中需要的数据
        /// </summary>
        /// <param name="personId"></param>
        /// <returns></returns>
        public static string ToPersonName(System.Guid personId)
        {
            // Matches on Userid rather than Id and returns RealName.
            try
            {
                return DaoHelper.Context.PersonInfo.Single(a => a.Userid == personId).RealName;
            }
            catch (Exception)
            {

            }
            return "";
        }
        /// <summary>
        /// Post and level lookups work the same way on their own tables; a row found with a null
        /// Name returns null rather than an empty string.
        /// </summary>
        public static string ToPostName(System.Guid postId)
        {
            try
            {
                return DaoHelper.Context.PostInfo.Single(a => a.Id == postId).Name;
            }
            catch (Exception)
            {

            }
            return "";
        }

        public static string ToLevelName(System.Guid levelId)
        {
            try
            {
                return DaoHelper.Context.LevelInfo.Single(a => a.Id == levelId).Name;
            }
            catch (Exception)
            {

            }
            return "";
        }
    }
}
