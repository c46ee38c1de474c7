/*
 * Plain data holder for one entry of a compressed file set: its index, paths, folder, timestamp,
 * length and progress flags.
 */
namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary>
    /// GZipResult.Files 中的一个压缩文件项
    /// </summary>
    public class GZippedFile
    {
        public int Index;
        public string RelativePath;
        public System.DateTime ModifiedDate;
        public int Length;
        public bool AddedToTempFile;
        public bool Restored;
        public string LocalPath;
        public string Folder;
    }
}
