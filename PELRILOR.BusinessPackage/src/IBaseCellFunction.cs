/*
 * Declares one WCF operation, exposed as GetAllCellFunction, that returns every Cell function
 * definition.
 */
using System.Collections.Generic;
using System.ServiceModel;
using PELRILOR.Model;


namespace PELRILOR.BusinessPackage
{
    [ServiceContract]
    public interface IBaseCellFunction
    {
        #region 业务代码

        #region 基本操作
       
        /// <summary>
        /// 返回所有Cell函数
        /// </summary>
        [OperationContract(Name="GetAllCellFunction")]
        IList<CellFunctionInfo>  GetAll();

        #endregion

        #endregion
    }

}
