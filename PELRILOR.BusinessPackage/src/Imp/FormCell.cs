/*
 * Implements form cell services over the shared FormCellDao: generic CRUD wrappers, loading a
 * form's cell record, and storing a cell file read from disk. SaveCell resolves the file against
 * the application base directory, reads it whole into memory, and inserts a new FormCellInfo under
 * a fresh id for the given form and package. GetByFormId matches only records whose State is 0.
 * GetBillOneByFormId reads BillOne from that record, or returns null when none matches.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PELRILOR.Common;
using PELRILOR.Common.Exceptions;
using PELRILOR.Model;
using PELRILOR.DataAccess;
using PELRILOR.BusinessPackage.Dao;
using System.EnterpriseServices;

namespace PELRILOR.BusinessPackage.Imp
{
    [Transaction(TransactionOption.Required)]
    public class FormCell:MarshalByRefObject,IFormCell,IBaseFormCell
    {
        #region 业务代码
        /// <summary>
        /// Static, so every FormCell instance shares this one DAO.
        /// </summary>
        private static FormCellDao Dal = FormCellDao.Instance;

    	private void SaveCell(string cellFile, Guid formid, Guid bpid)
    	{
            // Plain string concatenation, so cellFile is expected to be a path relative to
            // ApplicationBase with no leading separator.
            cellFile = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + cellFile;
            // A missing file raises a WarningException before anything is written.
            if (!File.Exists(cellFile))
    			throw new WarningException("未找到要保存的文件！");
            FileInfo fi = new FileInfo(cellFile);
    		using (FileStream fs = fi.OpenRead())
            {
            // The buffer is sized to the whole file; Convert.ToInt32 throws OverflowException for
            // a file longer than int.MaxValue bytes.
            Byte[] fileBytes = new Byte[fs.Length];
            fs.Read(fileBytes, 0, Convert.ToInt32(fs.Length));

            // A new Guid is used on every call, so saving the same form again inserts another row
            // rather than replacing one; the same byte array is passed in two argument positions.
            Dal.AddItem(new FormCellInfo(Guid.NewGuid(), formid, fileBytes, null, null, fileBytes, bpid,0));
            }

    	}

        #region 基本操作

        /// <summary>
        /// 获取集合
        /// </summary>
        /// <param name="propertyName">属性名称</param>
        /// <param name="propertyValue">属性参数</param>
        public IList<FormCellInfo> GetList(string propertyName, Object propertyValue)
        {
            return Dal.GetListByPropertyValue(propertyName, propertyValue);
        }

        /// <summary>
        /// 获取详细信息
        /// </summary>
        /// <param name="propertyName">属性名称</param>
        /// <param name="propertyValue">属性参数</param>
        public FormCellInfo GetInfo(string propertyName, Object propertyValue)
        {
            return Dal.Get(propertyName, propertyValue);
        }

        private FormCellInfo _FormCell;
        public FormCellInfo CurrentInstanceInfo
        {
            get
            {
                return _FormCell;
            }
            set
            {
                _FormCell = value;
            }
        }

        /// <summary>
        /// Also caches the loaded cell so CurrentInstanceInfo returns it afterwards.
        /// </summary>
        public FormCellInfo getInstance(Object Id)
        {
            _FormCell = Dal.Get(Id);
            return _FormCell;
        }

        public void Add(FormCellInfo item)
        {
            Dal.AddItem(item);
        }

        public void Save(FormCellInfo item)
        {
            Dal.Save(item);
        }

        public void Remove(FormCellInfo item)
        {
            Dal.Delete(item);
        }

        public void Add(IEnumerable<FormCellInfo> items)
        {
            Dal.AddItem(items);
        }

        public void Save(IEnumerable<FormCellInfo> items)
        {
            Dal.Save(items);
        }

        public void Remove(IEnumerable<FormCellInfo> items)
        {
            Dal.Delete(items);
        }
        public IList<FormCellInfo> GetAll()
        {
            return Dal.GetAll();
        }

        public void Update(FormCellInfo item)
        {
            Dal.Update(item);
        }

        public void Update(IEnumerable<FormCellInfo> data)
        {
            Dal.Update(data);
        }

        #endregion

        /// <summary>
        /// 返回单据名称
        /// </summary>
        /// <param name="formId"></param>
        /// <returns></returns>
        public string GetBillOneByFormId(Guid formId)
        {
            // Returns null both when no State-0 cell exists for the form and when that cell's
            // BillOne is itself null.
            FormCellInfo obj = this.GetByFormId(formId);
            if (obj != null)
                return obj.BillOne;
            else
                return null;
        }
        public FormCellInfo GetByFormId(Guid formId)
        {
            // Matches on Formid and a State of 0; short.Parse yields a short 0 rather than an int.
            return Dal.Get("Formid", formId, "State",short.Parse("0"));
        }
        #endregion 
    }
}
