using System.Reflection;

// 服务端版本：登录（Loginning）时与客户端（DrameTix）送来的版本比较，须一致
[assembly: AssemblyVersion("1.0.0.0")]
