/*
 * Declares the WCF contract for maintaining business packages: reading a package's arguments,
 * checking name uniqueness, saving a package together with its argument list, deleting one, and
 * fetching one or all. Save and Delete are exposed to clients as SaveBusinessPackage and
 * DeleteBusinessPackage.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage
{
    [ServiceContract]
    public interface IBaseBusinessPackage
    {
        /// <summary>
        /// 获取业务包参数
        /// </summary>
        /// <param name="bpid">业务包Id</param>
        [OperationContract]
        IList<BusinessArgInfo> GetListBPArgByBpId(Guid bpid);

        /// <summary>
        /// 判断业务包名称是否存在（帮助文档：3.2.1）
        /// </summary>
        /// <param name="bpName">业务包名称</param>
        /// <param name="bpId">业务包Id</param>
        [OperationContract]
        bool ExistBPName(string bpName, Guid bpId);

        #region 业务代码

        #region 基本操作
        
        /// <summary>
        /// 保存业务包
        /// </summary>
        /// <param name="businessPackage"></param>
        /// <param name="businessArgList"></param>
        [OperationContract(Name="SaveBusinessPackage")]
        void Save(BusinessPackageInfo businessPackage, IList<BusinessArgInfo> businessArgList);

        /// <summary>
        /// 删除业务包
        /// </summary>
        /// <param name="bpid"></param>
        [OperationContract(Name = "DeleteBusinessPackage")]
        void Delete(Guid bpid);

        /// <summary>
        /// Returns every package with no permission filtering and is exposed to clients as
        /// GetAllBusinessPackage.
        /// </summary>
        [OperationContract( Name = "GetAllBusinessPackage" )]
        IList<BusinessPackageInfo> GetAll();

        /// <summary>
        /// The id is typed Object; the shown implementation loads the package with that id and also
        /// keeps it as its current instance.
        /// </summary>
        [OperationContract( Name = "GetBusinessPackage" )]
        BusinessPackageInfo getInstance(Object Id) ;

        #endregion

        #endregion
    }

}
