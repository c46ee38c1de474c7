/*
 * Compiles C# source at runtime with CSharpCodeProvider and, if there are no errors, creates
 * MyClass from the new assembly and stores what its GetResult returns as a string. Results come
 * back only through two static fields that each call resets first, so a caller must read them
 * before the next Compile overwrites them.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Microsoft.CSharp;

namespace PELRILOR.BusinessPackage.Imp
{
    /// <summary>
    /// 编译并执行一段C#代码：类 MyClass 的 GetResult() 的结果放在 Message，编译错误放在 ErrorMessage
    /// </summary>
    public static class CodeCompiler
    {
        public static IList<string> ErrorMessage = new List<string>();
        public static string Message = "";

        /// <param name="references">引用的程序集</param>
        /// <param name="source">源代码</param>
        /// <param name="outputAssembly">输出的程序集文件，空串时在内存中编译</param>
        public static void Compile(string[] references, string source, string outputAssembly)
        {
            ErrorMessage = new List<string>();
            Message = "";
            CompilerParameters cp = new CompilerParameters(references);
            // An empty or null outputAssembly keeps the assembly in memory; any other value writes
            // it to that file.
            cp.GenerateInMemory = string.IsNullOrEmpty(outputAssembly);
            if (!cp.GenerateInMemory)
            {
                cp.OutputAssembly = outputAssembly;
            }
            CompilerResults cr = new CSharpCodeProvider().CompileAssemblyFromSource(cp, source);
            foreach (CompilerError err in cr.Errors)
            {
                // Warnings are dropped, so only real errors block execution and show up in
                // ErrorMessage.
                if (!err.IsWarning)
                {
                    ErrorMessage.Add(err.ErrorText);
                }
            }
            if (ErrorMessage.Count == 0)
            {
                // The source must declare a public MyClass outside any namespace, with a
                // parameterless constructor and a public parameterless GetResult.
                object obj = cr.CompiledAssembly.CreateInstance("MyClass");
                // Convert.ToString turns a null result into an empty string, so Message is never
                // null after a successful run.
                Message = Convert.ToString(obj.GetType().GetMethod("GetResult").Invoke(obj, null));
            }
        }
    }
}
