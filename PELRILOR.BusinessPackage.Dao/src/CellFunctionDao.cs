/*
 * Serves cell-function records through one shared instance that keeps two lists, loaded on first
 * use: every function, and the functions whose FunClass equals the environment-function category
 * text. Each list is queried on its first read and then reused. UpdateChange copies edited values
 * from a form copy onto a stored object.
 */
using System.Collections;
using PELRILOR.DataAccess;
using PELRILOR.Model;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Type;
using NHibernate.Criterion;
using System.Collections.Generic;
using PELRILOR.Common;
namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary> 
    /// CellFunctionDao 
    /// </summary> 
    public class CellFunctionDao : DataAccess<CellFunctionInfo>
    {
        public static readonly CellFunctionDao Instance = new CellFunctionDao();

        /// <summary>
        /// Filled on the first read of AllFunction and kept for the life of the singleton. Nothing
        /// in this class clears it, so later database changes are not seen through the property.
        /// </summary>
        private IList<CellFunctionInfo> _allFunction = null;
        private IList<CellFunctionInfo> _envFunction = null;

        private CellFunctionDao()
        {
        }

        /// <summary>
        /// 所有函数 
        /// </summary>
        public IList<CellFunctionInfo> AllFunction
        {
            get
            {
                if (_allFunction == null)
                {
                    _allFunction = this.GetAll();
                }
                return _allFunction;
            }
        }  
        /// <summary>
        /// 环境变量函数
        /// </summary>
        public IList<CellFunctionInfo> EnvFunction
        {
            get
            {
                if (_envFunction == null)
                {
                    // The filter compares the FunClass text, so only rows whose class text matches
                    // exactly are cached here.
                    _envFunction = this.GetListByPropertyValue("FunClass", "环境函数");
                }
                return _envFunction;
            }
        }

        /// <summary>
        /// 更改修改，用于编辑界面数据修改到原始对象
        /// </summary>
        /// <param name="sourceItem"></param>
        /// <param name="changeItem"></param>
        /// <returns></returns>
        public CellFunctionInfo UpdateChange(CellFunctionInfo sourceItem, CellFunctionInfo changeItem)
        {
            // Only these seven fields are copied. Every other property of sourceItem keeps its
            // current value.
            sourceItem.Remark = changeItem.Remark;
            sourceItem.FunClass = changeItem.FunClass;
            sourceItem.ParamName = changeItem.ParamName;
            sourceItem.ParamType = changeItem.ParamType;
            sourceItem.ParamRemark = changeItem.ParamRemark;
            sourceItem.IsMust = changeItem.IsMust;
            sourceItem.HelpLink = changeItem.HelpLink;
            return sourceItem;
        }
    }
}
