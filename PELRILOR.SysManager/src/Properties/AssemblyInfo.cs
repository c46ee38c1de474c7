using System.Reflection;

// 服务器版本：登录时与数据库中的版本（DictionaryInfo 系统数据库信息/Version）比较，须一致
[assembly: AssemblyVersion("1.0.0.0")]

// 系统工具（EcellDataBack）直接读取加密狗（CElepKey）
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("EcellDataBack")]
