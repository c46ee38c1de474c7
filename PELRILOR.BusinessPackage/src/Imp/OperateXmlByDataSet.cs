/*
 * Writes a DataSet, with its schema, to an .xml file in a folder under the application base
 * directory, and creates that folder first if it does not exist.
 */
using System;
using System.Data;
using System.IO;

namespace PELRILOR.BusinessPackage.Imp
{
    /// <summary>
    /// 把数据集写为程序目录下的XML文件
    /// </summary>
    public class OperateXmlByDataSet
    {
        /// <param name="path">程序目录下的文件夹，如 \XML_TEMP\</param>
        /// <param name="fileName">文件名（不含扩展名）</param>
        public void SaveXmlByDataSet(string path, string fileName, DataSet ds)
        {
            // Slashes are trimmed from both ends so Path.Combine treats the folder as relative. A
            // rooted value such as \XML_TEMP\ would otherwise replace the base directory.
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path.Trim('\\', '/'));
            Directory.CreateDirectory(dir);
            ds.WriteXml(Path.Combine(dir, fileName + ".xml"), XmlWriteMode.WriteSchema);
        }
    }
}
