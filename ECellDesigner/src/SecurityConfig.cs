using System;

namespace ECellDesigner
{
    /// <summary>
    /// Serialized by number, so keep the existing values when adding members.
    /// </summary>
    [Serializable]
    public  enum OrgType
    {
        /// <summary>
        /// 不限制组织权限
        /// </summary>
        不限制 = 0,

        /// <summary>
        /// 按照部门或者岗位职务
        /// </summary>
        按照部门或岗位职务 = 1,

        /// <summary>
        /// 只按照岗位级别
        /// </summary>
        仅按照岗位级别 = 2,

        /// <summary>
        /// 按照部门或者岗位级别
        /// </summary>
        按照部门或岗位级别 = 3,

        按照组职务 = 4,

        与查看权限相同 = 5,
    }
    /// <summary>
    /// 功能
    /// </summary>
    [Serializable]
    public enum FunctionEnum
    {
        /// <summary>
        /// 拥有该权限的所有组件权限
        /// </summary>
        全部 = 0,

        查看 = 0x1,

        打印 = 0x2,

        /// <summary>
        /// 该值不管组件是查询的组件还是表单设计的组件一律叫做导出
        /// 原来是导出Ｅｘｃｅｌ 后改为导出 有份Release与现Release中用的就是导出
        /// 而查询组件中的导出到Excel不用再控制,客户端也不用再生成所 以一旦 使用应注意这点
        /// </summary>
        导出 = 0x4,

        作废 = 0x8,

        取消作废 = 0x10,

        新增 = 0x20,

        修改 = 0x40,

        删除 = 0x80,

        导入 = 0x100
    }
    /// <summary>
    /// 权限时的比较查询
    /// </summary>
    [Serializable]
    public enum RightOperator
    {
        等于 = 0 ,

        大于 = 1 ,

        小于 = 2
    }
}
