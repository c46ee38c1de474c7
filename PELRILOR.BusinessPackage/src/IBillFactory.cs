namespace PELRILOR.BusinessPackage
{
    /// <summary>
    /// 业务包工厂，主要用于返回业务范围的相应类型
    /// </summary>
    public interface IBillFactory
    {
        /// <summary>
        /// 返回业务包类型
        /// </summary>
        /// <returns>返回业务包类型</returns>
        IBusinessPackage CreateBusenessPackge();

        /// <summary>
        /// 返回表单列表类型
        /// </summary>
        /// <returns>返回表单列表类型</returns>
        IFormList CreateFormList();

        /// <summary>
        /// 返回单据类型
        /// </summary>
        /// <returns>返回相应的单据</returns>
        IBill CreateBill();

        /// <summary>
        /// 返回单元格类型
        /// </summary>
        /// <returns>返回相应的单元格</returns>
        IFormCell CreateFormCell();

        /// <summary>
        /// 返回单元格函数
        /// </summary>
        /// <returns>返回相应的单元格函数</returns>
        ICellFunction CreateCellFunction();

        /// <summary>
        /// 返回参照类型
        /// </summary>
        /// <returns>返回相应的参照类型</returns>
        IRefer CreateRefer();

        /// <summary>
        /// 返回表字段类型
        /// </summary>
        /// <returns>返回相应的表字段类型</returns>
        IFieldMap CreateFieldMap();

        /// <summary>
        /// 返回表类型
        /// </summary>
        /// <returns>返回相应的表类型</returns>
        ITableMap CreateTableMap();

        /// <summary>
        /// 创建编号规则
        /// </summary>
        /// <returns>返回编号规则</returns>
        ICodeRule CreateCodeRule();
        
        /// <summary>
        /// 返回用户函数
        /// </summary>
        /// <returns>返回相应的用户函数</returns>
        IUserFunctions CreateUserFunctions();

        /// <summary>
        /// 返回参照中所选用的数据源信息
        /// </summary>
        /// <returns>返回相应的参照选用的数据源信息</returns>
        IDataSource CreateDataSource();

        
    }
}
