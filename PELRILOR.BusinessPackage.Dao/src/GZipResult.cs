namespace PELRILOR.BusinessPackage.Dao
{
    public class GZipResult
    {
        public GZippedFile[] Files;

        public int FileCount;
        public long TempFileSize;
        public long ZipFileSize;
        public int CompressionPercent;
        public string TempFile;
        public string ZipFile;
        public bool TempFileDeleted;
    }
}
