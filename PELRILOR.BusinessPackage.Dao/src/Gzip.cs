/*
 * Holds one public, mutable string field named cutStr and has a parameterless constructor.
 */
using System.IO.Compression;

namespace PELRILOR.BusinessPackage.Dao
{
    public class Gzip
    {
        public string cutStr = "";
		public Gzip()
		{
		}
	}
}
