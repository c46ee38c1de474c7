using System.Reflection;

// 系统工具版本（“关于”页显示）
[assembly: AssemblyVersion("1.0.0.0")]
