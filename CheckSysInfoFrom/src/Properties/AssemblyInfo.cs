using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("CheckSysInfo.Tests")]
