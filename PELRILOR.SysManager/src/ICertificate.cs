using System;
using System.Collections.Generic;

using PELRILOR.SysManager.Model;

namespace PELRILOR.SysManager
{
    /// <summary>
    /// 系统运行过程中的用户身份认证方式。
    /// </summary>
    public interface ICertificate
    {
        /// <summary>
        /// 用户详细信息
        /// </summary>
        PersonInfo Onwer { get; }

        /// <summary>
        /// 已拥有的功能权限
        /// </summary>
        IList<RightInfo> HasRights { get; }

        /// <summary>
        /// 已拥有的视图权限
        /// </summary>
        IList<DataRightState> OpenRights { get; }

        /// <summary>
        /// 已拥有的数据限制
        /// </summary>
        IList<DataRestrictInfo> DataRestricts { get; }
        /// <summary>
        /// 用户相关的记录查看限制
        /// </summary>
        IList<DataRestrictInfo> DataRestrictAboutView { get; }

        /// <summary>
        /// /检测当前用户权限
        /// </summary>
        /// <param name="rightcode">功能编码集合</param>
        /// <returns>有权限返回true</returns>
        IList<bool> hasRight(params string[] rightcode);

        /// <summary>
        /// /检测当前用户权限
        /// </summary>
        /// <param name="right">功能编码集合</param>
        /// <returns>有权限返回true</returns>
        bool hasOrgRight(Guid orgid, Rights right);

        /// <summary>
        /// 检测指定组织的权限。
        /// </summary>
        /// <param name="orgid"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        IList<bool> hasOrgRight(Guid orgid,params Rights[] right);

        /// <summary>
        /// /检测当前用户权限
        /// </summary>
        /// <param name="right">功能编码集合</param>
        /// <returns>有权限返回true</returns>
        bool hasRight(Rights right);

        /// <summary>
        /// /检测当前用户权限
        /// </summary>
        /// <param name="right">功能编码集合</param>
        /// <returns>有权限返回true</returns>
        IList<bool> hasRight(params Rights[] right);

        /// <summary>
        /// 查看当前用户是否有某数据包的权限。
        /// </summary>
        /// <param name="packageId"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        bool hasRight(Guid packageId,Rights right);

        /// <summary>
        /// 查看当前用户是否有某数据包对应权限集合的权限。
        /// </summary>
        /// <param name="packageId"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        IList<bool> hasRight(Guid packageId,params Rights[] right);

        /// <summary>
        /// 查看当前用户是否有某表单的权限。参数right中已包含表单编号。
        /// </summary>
        /// <param name="formId"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        bool hasRight(string formId, Rights right);

        /// <summary>
        /// 查看当前用户是否有某表单的权限集合的权限。参数right中已包含表单编号。
        /// </summary>
        /// <param name="formId"></param>
        /// <param name="rights"></param>
        /// <returns></returns>
        IList<bool> hasRight(string formId, params Rights[] rights);
        /// <summary>
        /// /检测当前用户权限
        /// </summary>
        /// <param name="right">功能编码集合</param>
        /// <returns>有权限返回true</returns>
        bool hasRight(RightInfo right);

        /// <summary>
        /// /检测当前用户权限
        /// </summary>
        /// <param name="right">功能编码集合</param>
        /// <returns>有权限返回true</returns>
        IList<bool> hasRight(params RightInfo[] rights);
               
        /// <summary>
        /// 检测当前用户对指定数据的最终权限
        /// </summary>
        /// <param name="restrict">数据提供类，此对象应包含至少一个权限声明点</param>
        /// <param name="right">权限</param>
        /// <returns>是否允许</returns>
        bool hasFinallyRight(IRightExternal restrict, Rights right);

        /// <summary>
        /// 检测当前用户对指定数据的最终权限
        /// </summary>
        /// <param name="restrict">数据提供类，此对象应包含至少一个权限声明点</param>
        /// <param name="rights">权限数组</param>
        /// <returns>是否允许</returns>
        IList<bool> hasFinallyRight(IRightExternal restrict, params Rights[] rights);

        /// <summary>
        /// 检测当前用户对指定数据的最终权限
        /// </summary>
        /// <param name="restrict">数据提供类，此对象应包含至少一个权限声明点</param>
        /// <param name="rightcode">权限编码</param>
        /// <returns>是否允许</returns>
        bool hasFinallyRight(IRightExternal restrict, string rightcode);

        /// <summary>
        /// 检测当前用户对指定数据的最终权限
        /// </summary>
        /// <param name="restrict">数据提供类，此对象应包含至少一个权限声明点</param>
        /// <param name="rightcodes">权限编码数组</param>
        /// <returns>是否允许</returns>
        IList<bool> hasFinallyRight(IRightExternal restrict, params string[] rightcodes);

        /// <summary>
        /// 检测当前用户对指定数据的最终权限
        /// </summary>
        /// <param name="restrict">数据提供类，此对象应包含至少一个权限声明点</param>
        /// <param name="model">权限类型</param>
        /// <param name="right">权限标记</param>
        /// <returns>是否允许</returns>
        bool hasFinallyRight(IRightExternal restrict, RightModel model, Rights right);

        /// <summary>
        /// 检测当前用户对指定数据的最终权限
        /// </summary>
        /// <param name="restrict">数据提供类，此对象应包含至少一个权限声明点</param>
        /// <param name="model">权限类型</param>
        /// <param name="rights">权限标记数据</param>
        /// <returns>是否允许</returns>
        IList<bool> hasFinallyRight(IRightExternal restrict, RightModel model, params Rights[] rights);

        /// <summary>
        /// 检测当前用户对指定数据的最终权限
        /// </summary>
        /// <param name="restrict">数据提供类，此对象应包含至少一个权限声明点</param>
        /// <param name="model">权限类型</param>
        /// <param name="rightcode">权限编码</param>
        /// <returns>是否允许</returns>
        bool hasFinallyRight(IRightExternal restrict, RightModel model, string rightcode);

        /// <summary>
        /// 检测当前用户对指定数据的最终权限
        /// </summary>
        /// <param name="restrict">数据提供类，此对象应包含至少一个权限声明点</param>
        /// <param name="model">权限类型</param>
        /// <param name="rightcodes">权限编码数组</param>
        /// <returns>是否允许</returns>
        IList<bool> hasFinallyRight(IRightExternal restrict, RightModel model, params string[] rightcodes);
                
        /// <summary>
        /// 检测当前用户对指定数据的最终权限。
        /// 在本类中如果Assign模式下任一权限允许则返回允许；如果Assign模式都为否，Limit模式任一否则返回否。
        /// 一切都不符合返回false
        /// </summary>
        /// <param name="restrict">数据提供类，此对象应包含至少一个权限声明点</param>
        /// <param name="rightcode">权限数组</param>
        /// <returns>是否允许</returns>
        bool containAnyRight(IRightExternal restrict, string rightcode);

        /// <summary>
        /// 检测当前用户对指定数据的最终权限。
        /// 在本类中如果Assign模式下任一权限允许则返回允许；如果Assign模式都为否，Limit模式任一否则返回否。
        /// 一切都不符合返回false
        /// </summary>
        /// <param name="restrict">数据提供类，此对象应包含至少一个权限声明点</param>
        /// <param name="rights">权限数组</param>
        /// <returns>是否允许</returns>
        IList<bool> containAnyRight(IRightExternal restrict, params string[] rightcodes);

        /// <summary>
        /// 检测当前用户对指定数据的最终权限。
        /// 在本类中如果Assign模式下任一权限允许则返回允许；如果Assign模式都为否，Limit模式任一否则返回否。
        /// 一切都不符合返回false
        /// </summary>
        /// <param name="restrict">数据提供类，此对象应包含至少一个权限声明点</param>
        /// <param name="right">权限标记数据</param>
        /// <returns>是否允许</returns>
        bool containAnyRight(IRightExternal restrict, Rights right);

        /// <summary>
        /// 检测当前用户对指定数据的最终权限。
        /// 在本类中如果Assign模式下任一权限允许则返回允许；如果Assign模式都为否，Limit模式任一否则返回否。
        /// 一切都不符合返回false
        /// </summary>
        /// <param name="restrict">数据提供类，此对象应包含至少一个权限声明点</param>
        /// <param name="rights">权限标记数据</param>
        /// <returns>是否允许</returns>
        IList<bool> containAnyRight(IRightExternal restrict, params Rights[] rights);


        /// <summary>
        /// 检查是否可浏览符合外部限权属性对象的记录。
        /// </summary>
        /// <param name="restrict"></param>
        /// <returns></returns>
        bool IsOpenView(IRightExternal restrict);
               
        /// <summary>
        /// 登陆人的数字签名
        /// </summary>
        /// <returns></returns>
        string getSigneString();
               
        /// <summary>
        /// 提供一个数据本身的限权导航查询语句。
        /// </summary>
        /// <param name="restrict"></param>
        /// <returns></returns>
        string getDataQueryString(IRightExternal restrict);
    }

    /// <summary>
    /// 身份认证
    /// </summary>
    interface IAuthentication
    {
        /// <summary>
        /// 身份是否合法
        /// </summary>
        bool Legitimate { get; }
    }
}
