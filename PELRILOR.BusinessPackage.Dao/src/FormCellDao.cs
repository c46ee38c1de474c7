using System;
using System.IO;
using System.Text;
using NHibernate.Criterion;
using PELRILOR.Model;
using PELRILOR.DataAccess;
using System.Data.SqlClient;
using PELRILOR.Common.Exceptions;

using System.Web;
using System.Configuration;

using System.Web.Configuration;

namespace PELRILOR.BusinessPackage.Dao
{
    public class FormCellDao : DataAccess<FormCellInfo>
    {

        #region	Static instance
        public static readonly FormCellDao Instance = new FormCellDao();
        private FormCellDao()
        {
        }
        #endregion

        public FormCellInfo UpdateChange(FormCellInfo sourceItem, FormCellInfo changeItem)
        {
            sourceItem.Formid = changeItem.Formid;
            sourceItem.TempFile = changeItem.TempFile;
            sourceItem.WorkFlow = changeItem.WorkFlow;
            sourceItem.InitTemp = changeItem.InitTemp;
            sourceItem.Bpid = changeItem.Bpid;
            sourceItem.State = changeItem.State;
            sourceItem.BillOne = changeItem.BillOne;
            return sourceItem;

        }

        //根据业务模块ID，得到表单模板信息
        public FormCellInfo GeByFormId(Guid formid)
        {
            return Instance.Get("Formid", formid);
        }

        public bool GetIsWorkFlow(Guid formId)
        {
            FormCellInfo fcInfo = this.Get("Formid", formId);
            if (fcInfo == null)
                return false;
            else
                return !string.IsNullOrEmpty(fcInfo.WorkFlow);
        }

        public override void AddItem(FormCellInfo item)
        {
            // 状态1表示已使用过，状态为1时不允许修改
            TableMapDao.Instance.ExecuteSql(@"UPDATE FormCell SET state = 1 WHERE FormID='" + item.Formid.ToString() + "'");
            base.AddItem(item);
        }

        public byte[] ReadCellBinary(Guid formid)
        {
            FormCellInfo item = Instance.Get("Formid", formid);
            if (item == null) return null;
            else return item.TempFile;
        }

        public string ReadCell(Guid formid)
        {
            FormListInfo FormItem = FormListDao.Instance.Get(formid);
            FormCellInfo item = Instance.Get("Formid", formid);
            //查询该表单有否模板
            string strCell = null;

            //如果找不到表单，返回null
            if (FormItem == null) return strCell;


            string savepath = GetSavePath();
            strCell = savepath + FormItem.FormName + ".cll";

            if (!File.Exists(strCell)) //判断路径文件是否存在
            {

                //从数据库中读取表单模板数据
                if (item != null)
                {
                    //创建文件结构，并写入数据
                    FileStream fs = new FileStream(strCell, FileMode.Create);
                    BinaryWriter bw = new BinaryWriter(fs);

                    for (int i = 0; i < item.TempFile.Length; i++)
                    {
                        bw.Write(item.TempFile[i]);
                    }

                    bw.Close();
                    fs.Close();
                }
            }

            return strCell;

        }

        public string GetFieldLength()
        {
            string fieldLength = "50";
            try
            {
                fieldLength = ConfigurationManager.AppSettings["FieldLength"];
            }
            catch
            {
                return "50";
            }
            if (string.IsNullOrEmpty(fieldLength))
            {
                return "50";
            }

            return fieldLength;
        }

        public string GetSavePath()
        {
            string tempPath = "d:/E-cell/";
            try
            {
                tempPath = ConfigurationManager.AppSettings["SavePath"];
            }
            catch
            {
                return "d:/E-cell/";
            }
            if (string.IsNullOrEmpty(tempPath))
            {
                return "d:/E-cell/";
            }
            return tempPath;
        }

        private string GetSavePath(string configPath)
        {
            Configuration config = WebConfigurationManager.OpenWebConfiguration(configPath);

            AppSettingsSection appSetting = (AppSettingsSection)config.GetSection("appSettings");

            string tempVal = "d:/E-cell/";
            if (0 < appSetting.Settings.Count)
            {
                KeyValueConfigurationElement elm = appSetting.Settings["SavePath"];
                if (elm != null)
                {
                    tempVal = elm.Value;
                }
            }

            if (tempVal == null)
            {
                return "d:/E-cell/";
            }
            return tempVal;
        }



        private void SaveLogMessage(String strContent)
        {
            string logPath = GetSavePath();
            logPath = logPath + "log";
            //判断日志目录是否存在
            if (Directory.Exists(logPath))
            {
                logPath = logPath + "/log_" + DateTime.Now.ToString("yyyy-MM-dd") + ".log";

                FileStream fs = new FileStream(logPath, FileMode.Append);
                StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                sw.WriteLine(DateTime.Now.ToString() + "\t" + strContent);
                sw.Close();
                fs.Close();

            }



        }

        //把错误写到日志里
        private void SaveLogMessage(string strTitle, Exception ex)
        {
            string logPath = GetSavePath();
            logPath = logPath + "log";

            if (Directory.Exists(logPath))
            {
                logPath = logPath + "/log_" + DateTime.Now.ToString("yyyy-MM-dd") + ".log";

                FileStream fs = new FileStream(logPath, FileMode.Append);
                StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                sw.WriteLine(DateTime.Now.ToString() + "\t" + strTitle + "\t" + ex.Message + "\t" + ex.StackTrace);
                sw.Close();
                fs.Close();
            }
        }



    }
}
