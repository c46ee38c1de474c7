/*
 * Passes cell-type records, which the GetAll summary describes as row height and column width
 * settings, through to the shared CellTypeDao singleton. That DAO does the listing, adding,
 * updating and removing, for one item or a batch. The class also holds a single record in
 * CurrentInstanceInfo, which getInstance hands back.
 */
using System;
using System.Collections.Generic;
using PELRILOR.DataAccess;
using PELRILOR.Common;
using PELRILOR.BusinessPackage.Dao;
using System.Runtime.Remoting.Lifetime;
using System.EnterpriseServices;

namespace PELRILOR.BusinessPackage.Imp
{
	/// <summary>
	/// CellType entity interface.
	/// </summary>
	public partial class CellType : MarshalByRefObject, ICellType
	{
		/// <summary>
		/// Static and shared by every CellType instance; every data call in this class goes through
		/// it.
		/// </summary>
		protected static CellTypeDao Dal = CellTypeDao.Instance;

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public CellType()
		{

		}

		#endregion

		#region Public Methods

		protected Model.CellTypeInfo _CellType;

		/// <summary>
		///  Info
		/// </summary>		
		public Model.CellTypeInfo CurrentInstanceInfo
		{
			get { return _CellType; }
			set { _CellType = value; }
		}

        public Model.CellTypeInfo getInstance(Object Id)
		{
			// Id is not used: this returns whatever CurrentInstanceInfo last held, or null if it
			// was never set.
			return _CellType;
		}

        #region public IList<Model.CellTypeInfo> GetAll()
        /// <summary>
        /// 获取所有的行高列宽信息
        /// </summary>
        public IList<Model.CellTypeInfo> GetAll()
        {
            return Dal.GetAll();
        }
        #endregion
        #endregion

        #region ICommand<CellTypeInfo> 成员

        public void Add(Model.CellTypeInfo item)
        {
            Dal.AddItem(item);
        }

        public void Add(IEnumerable<Model.CellTypeInfo> data)
        {
            Dal.AddItem(data);
        }

        public void Update(Model.CellTypeInfo item)
        {
            Dal.Update(item);
        }

        public void Update(IEnumerable<Model.CellTypeInfo> data)
        {
            Dal.Update(data);
        }

        public void Remove(Model.CellTypeInfo item)
        {
            Dal.Delete(item);
        }

        public void Remove(IEnumerable<Model.CellTypeInfo> data)
        {
            Dal.Delete(data);
        }

        #endregion

 		static CellType()
 		{}
	}
}
