using System.Reflection;

// 客户端版本：登录（Loginning）时随凭据送到服务端，与服务端（MelveTor）的版本比较，须一致
[assembly: AssemblyVersion("1.0.0.0")]
