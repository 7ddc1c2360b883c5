/*
 * Compiles C# source into an in-memory assembly with the CodeDom C# provider and writes each step
 * to the Windows event log. Each public method returns a tuple whose first item is the joined
 * compiler messages and whose second is the assembly; exactly one of the two is non-null. The
 * tuple itself is null when a file that is read turns out empty. The path overload pulls reference
 * names from leading directive lines and passes the rest as source text to the three-argument
 * overload, which resolves references and runs the compiler. CompileAssemblyDebuger resolves
 * references the same way but compiles straight from the file and asks for debug information.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.CodeDom.Compiler;
using System.Reflection;
using Microsoft.CSharp;
using System.Diagnostics;
using System.IO;

namespace BRARITOR.Base.CommonFunctions
{

    /// <summary>  
    /// 动态编译cs的C#类 
    /// </summary>  
    public class CSharpCodeProviderHelper
    {
        /// <summary>
        /// Reads the file only to test for emptiness, and an empty file gives null without
        /// compiling. Because it compiles from the path, reported error positions refer to the file
        /// on disk.
        /// </summary>
        public Tuple<string, Assembly> CompileAssemblyDebuger(string file, IList<string> dlls) {
            // If the "ObbeVik" event source does not exist yet, WriteEntry tries to create it. That
            // needs administrative rights and throws without them.
            EventLog.WriteEntry("ObbeVik", "准备编译文件：" + file, EventLogEntryType.Information);
            var codes = File.ReadAllLines(file);
            if (codes == null || codes.Length == 0)
                return null;
            CSharpCodeProvider cs = new CSharpCodeProvider();
            CompilerParameters cp = new CompilerParameters();
            cp.GenerateExecutable = false;
            cp.GenerateInMemory = true;
            cp.IncludeDebugInformation = true;
            foreach (var dll in dlls)
            {
                // Each entry is a file name such as "System.Data.dll". Stripping ".dll" gives
                // "System.Data"; if an assembly of that simple name is already loaded, its full
                // Location is referenced, otherwise the entry is passed unchanged for the compiler
                // to resolve. SingleOrDefault throws InvalidOperationException if two loaded
                // assemblies share that name.
                var assName = dll.Replace(".dll", "");
                Assembly ass = AppDomain.CurrentDomain.GetAssemblies().SingleOrDefault(assembly => assembly.GetName().Name == assName);
                if (ass != null)
                {
                    cp.ReferencedAssemblies.Add(ass.Location);
                }
                else
                {
                    cp.ReferencedAssemblies.Add(dll);
                }
            }
            CodeDomProvider cdp = CodeDomProvider.CreateProvider("CSharp");
            CompilerResults cr = cdp.CompileAssemblyFromFile(cp, new[] {
                 file
            });
            if (cr.Errors.HasErrors)
            {
                var sb = new StringBuilder();
                sb.Append("Compile Error：");
                // cr.Errors holds warnings as well as errors, so once any error exists every
                // entry's text is appended, each followed by a semicolon.
                foreach (CompilerError ce in cr.Errors)
                {
                    sb.Append(ce.ErrorText + ";");
                }
                EventLog.WriteEntry("ObbeVik", "编译文件：" + file + ", 失败：" + sb.ToString(), EventLogEntryType.Information);
                return new Tuple<string, Assembly>(sb.ToString(), null);
            }
            EventLog.WriteEntry("ObbeVik", "编译文件成功.", EventLogEntryType.Information);
            return new Tuple<string, Assembly>(null, cr.CompiledAssembly);
        }
        /// <summary>
        /// Takes a path. Only the run of lines at the very top that start with "//dll:" counts as
        /// references; the first other line ends the scan, so a directive after a blank line or
        /// after code stays in the source.
        /// </summary>
        public Tuple<string, Assembly> CompileAssembly(string file) {
            EventLog.WriteEntry("ObbeVik", "准备编译文件：" + file, EventLogEntryType.Information);
            var codes = File.ReadAllLines(file);
            if (codes == null || codes.Length == 0)
                return null;
            var dlls = new List<string>();
            for (int i = 0; i < codes.Length; i++)
            {
                if (codes[i].StartsWith("//dll:"))
                {
                    dlls.Add(codes[i].Replace("//dll:", ""));
                    // The directive line is blanked rather than removed, so the remaining code
                    // keeps its line positions in compiler messages.
                    codes[i] = "";
                }
                else {
                    break;
                }
            }
            // The joined text is compiled as source, so the compiler never sees the file path.
            return CompileAssembly(string.Join(Environment.NewLine, codes), false, dlls);
        }
        /// <summary>
        /// Joins the lines with the platform newline and compiles them as source; no directive
        /// lines are read here.
        /// </summary>
        public Tuple<string, Assembly> CompileAssembly(IList<string> codes, IList<string> dlls) {
            return CompileAssembly(string.Join(Environment.NewLine, codes), false, dlls);
        }
        ///<summary>  
        /// 动态编译文件或代码  
        ///</summary>  
        ///<param name="code">要动态编译的代码或文件（注意：必须绝对路径）</param>  
        ///<param name="isFile">是否是文件 </param>  
        ///<param name="dlls">引用的DLL路径数组</param>  
        ///<returns>编译产生的新的程序集</returns>  
        public Tuple<string, Assembly> CompileAssembly(string code, bool isFile, IList<string> dlls)
        {
            // The full source text goes into the event log entry when it fits the entry size limit.
            try
            {
                // An ArgumentException from writing the entry is ignored, so source that is too
                // long to log still compiles.
                EventLog.WriteEntry("ObbeVik", "准备编译代码：" + code, EventLogEntryType.Information);
            }
            catch (ArgumentException)
            {
            }
            CSharpCodeProvider cs = new CSharpCodeProvider();
            CompilerParameters cp = new CompilerParameters();
            cp.GenerateExecutable = false;//是否生成可执行文件  
            cp.GenerateInMemory = true;//是否只在内存生成  
            cp.IncludeDebugInformation = false;//是否包含调试信息  

            // Same reference resolution as in CompileAssemblyDebuger; dlls must not be null, since
            // it is enumerated directly.
            foreach (var dll in dlls) {
                var assName = dll.Replace(".dll", "");
                Assembly ass = AppDomain.CurrentDomain.GetAssemblies().SingleOrDefault(assembly => assembly.GetName().Name == assName);
                if (ass != null)
                {
                    cp.ReferencedAssemblies.Add(ass.Location);
                }
                else {
                    cp.ReferencedAssemblies.Add(dll);
                }
            }

            ////生成提供者  
            CodeDomProvider cdp = CodeDomProvider.CreateProvider("CSharp");
            CompilerResults cr;
            // With isFile true, code is treated as a path and compiled from disk; otherwise it is
            // the source text itself.
            if (isFile)
            {
                cr = cdp.CompileAssemblyFromFile(cp, new[] {
                 code
            });
            }
            else
            {
                cr = cdp.CompileAssemblyFromSource(cp, new[] { code });
            }


            if (cr.Errors.HasErrors)
            {
                var sb = new StringBuilder();
                sb.Append("Compile Error：");
                foreach (CompilerError ce in cr.Errors)
                {
                    sb.Append(ce.ErrorText + ";");
                }
                EventLog.WriteEntry("ObbeVik", "编译失败：" + sb.ToString(), EventLogEntryType.Information);
                // On failure Item1 holds the joined messages and Item2 is null; on success it is
                // the reverse.
                return new Tuple<string, Assembly>(sb.ToString(), null);
            }
            EventLog.WriteEntry("ObbeVik", "编译文件成功.", EventLogEntryType.Information);
            return new Tuple<string, Assembly>(null, cr.CompiledAssembly);
        }
    }
}
