/*
 * Custom entry point that hooks assembly resolution before starting the WPF App, so that
 * assemblies the runtime cannot find are loaded from DLL resources embedded in this executable.
 */
using System;
using System.Windows;
using System.Linq;
using System.Reflection;
using System.IO;


namespace RemoteColorAppChkTool{
	public class StartUp{
		[STAThread]
		public static void Main(){
			// The handler is registered before App.Main runs, so it is already in place when the
			// first lookup of a missing assembly happens.
			AppDomain.CurrentDomain.AssemblyResolve += OnResolveAssembly;
			App.Main();
		}
	
		private static Assembly OnResolveAssembly(object sender, ResolveEventArgs e){
			Assembly executingAssembly = Assembly.GetExecutingAssembly();
			AssemblyName   assemblyName = new AssemblyName(e.Name);
	
			var dllName = assemblyName.Name + ".dll";
	
      // Matching is by suffix and the first match wins, so a resource named "X.Foo.dll" answers a
      // request for an assembly named "Foo".
      var resources = executingAssembly.GetManifestResourceNames().Where(s => s.EndsWith(dllName));
		  if(resources.Any()){
        var resourceName = resources.First();
			  using(var stream = executingAssembly.GetManifestResourceStream(resourceName)){
				  if(stream == null) return null;
				  var block = new byte[stream.Length];
					try{
						stream.Read(block, 0, block.Length);
						return Assembly.Load(block);
					}catch(IOException){
						return null;
					}catch(BadImageFormatException){
						return null;
					}
				}
			}
	
			return null;
		}
	}
}
