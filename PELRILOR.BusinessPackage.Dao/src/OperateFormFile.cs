/*
 * Maps a base directory, a form id and a data id to an XML file path, then reads or writes that
 * file as GB2312 text. Both public methods pass their arguments through SetXmlPath first, so an id
 * that would resolve outside the base directory raises ArgumentException before any file is
 * touched.
 */
using System;
using System.Text;
using System.IO;

namespace PELRILOR.BusinessPackage.Dao
{
    public class OperateFormFile
    {
        /// <summary>
        /// 读取文件类
        /// </summary>
        public OperateFormFile()
        {
        }

        /// <summary>
        /// 读XML文件
        /// </summary>
        /// <param name="sRealPath">XML虚拟路径</param>
        /// <param name="formId">表单Id或数据类型</param>
        /// <param name="dataId">数据Id</param>
        /// <returns>文件以字符串方式返回</returns>
        public string ReadXmlFile(String sRealPath, String formId, String dataId)
        {
            sRealPath = SetXmlPath(sRealPath, formId, dataId);

            // An absent file is not an error: callers get "", the same result as for an empty
            // file.
            if (!File.Exists(sRealPath)) return "";

            return File.ReadAllText(sRealPath, Encoding.GetEncoding("gb2312")); 
        }

        /// <summary>
        /// 创建xml文件
        /// </summary>
        /// <param name="strCreateFilePath">路径</param>
        /// <param name="strContext">文件内容</param>
        private void CreateXmlFile(string strCreateFilePath, string strContext)
        {
            // FileMode.Create replaces any existing file, so each save overwrites the whole
            // document; the folder named by the form id must already exist.
            FileStream fs = new FileStream(strCreateFilePath, FileMode.Create);
            StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.GetEncoding("gb2312"));
            sw.Write(strContext.ToString());
            sw.Close();
            fs.Close();
        }

        /// <summary>
        /// 新建 XML文件
        /// </summary>
        /// <param name="sPath">路径</param>
        /// <param name="formId">表单Id或数据类型</param>
        /// <param name="dataId">数据ID</param>
        /// <param name="strContext">文件内容</param>
        public void CreateXmlFile(string sPath, string formId, string dataId, string strContext)
        {
            sPath = SetXmlPath(sPath, formId, dataId);
            CreateXmlFile(sPath, strContext);
        }

        /// <summary>
        /// 查找Xml文件的绝对路径
        /// </summary>
        /// <param name="sPath"></param>
        /// <param name="formId"></param>
        /// <param name="dataId"></param>
        /// <returns></returns>
        private string SetXmlPath(string sPath, string formId, string dataId)
        {
            // No separator is added after sPath, so it must end with one: D:\data\ with F1 and 42
            // gives D:\data\F1\42.xml.
            string xmlPath = sPath + formId + "\\" + dataId + ".xml";

            string baseFullPath = Path.GetFullPath(string.IsNullOrEmpty(sPath) ? "." : sPath);
            string xmlFullPath = Path.GetFullPath(xmlPath);
            // Resolving both paths collapses ".." segments, so a data id such as ..\..\x lands
            // outside the base and fails this prefix test; an empty sPath is checked against the
            // current directory.
            if (!xmlFullPath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("表单Id或数据Id无效");
            }

            // The unresolved path is returned, so a relative base stays relative to the current
            // directory.
            return xmlPath;
        }
    }
}
