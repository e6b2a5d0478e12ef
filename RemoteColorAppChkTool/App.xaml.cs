/*
 * Prepares the process environment at startup so that native libraries in one of two fixed install
 * directories can be found. Only the first directory that exists is used. The PPSP directory is
 * appended to PATH, may add ini paths to BASIC_SUBSYSTEM_FILE and BASIC_SYSTEM_FILE, and becomes
 * the current directory. The GSVR directory only gets the PATH and current-directory changes. All
 * changes apply to this process only, and any exception shuts the application down.
 */
using System;
using System.Windows;

namespace RemoteColorAppChkTool
{
	/// <summary>
	/// App.xaml の相互作用ロジック
	/// </summary>
	public partial class App : Application
	{
		public static readonly string PPSP_SystemLib =@"D:\opt\PrtSrv\system\lib";
		public static readonly string GSVR_SystemLib =@"D:\TalviTec\Print Server PX\bin";

		private void Application_Startup(object sender, StartupEventArgs e)
		{
			try{
				if(System.IO.Directory.Exists(PPSP_SystemLib)){
					// EncodecToolkit.dll等を参照できるようにする
					string curPath=Environment.GetEnvironmentVariable("PATH");
					curPath=curPath+";" + PPSP_SystemLib;
					Environment.SetEnvironmentVariable("PATH",curPath);
					// BasicSubSystem.dllが読み込む設定ファイル類のパスを設定する
						string list="",iniFilepath="";
						// ※PPSPの368はc:/に置いていることもあるが、$CIMMSRINIに書いているため、MakeInstallで生成されるc:/だけではなく、以下のd:/も設定追加
						// BasicSubSystem.iniの拡張
						iniFilepath=Environment.GetEnvironmentVariable("BASIC_SUBSYSTEM_FILE",EnvironmentVariableTarget.User);
						// The append is skipped when the user-level value already equals this
						// path; otherwise the D: path is appended to the process-level value with
						// ';', and if that value is null the list becomes just the D: path.
						if(iniFilepath!=@"/opt/PrtSrv/ini/BasicSubSystem.ini"){
							list=Environment.GetEnvironmentVariable("BASIC_SUBSYSTEM_FILE");
							if(list!=null) list += ";";
							list +=@"D:/opt/PrtSrv/ini/BasicSubSystem.ini";
							Environment.SetEnvironmentVariable("BASIC_SUBSYSTEM_FILE",list);
						}

						// BasicSystem.iniの拡張
						iniFilepath=Environment.GetEnvironmentVariable("BASIC_SYSTEM_FILE",EnvironmentVariableTarget.User);
						if(iniFilepath!=@"/opt/PrtSrv/ini/BasicSystem.ini"){
							list=Environment.GetEnvironmentVariable("BASIC_SYSTEM_FILE");
							if(list!=null) list += ";";
							list +=@"D:/opt/PrtSrv/ini/BasicSystem.ini";
							Environment.SetEnvironmentVariable("BASIC_SYSTEM_FILE",list);
						}

					// DLLの相対パスになるので、これが正しくないと動かない
					Environment.CurrentDirectory = PPSP_SystemLib;
				}else if(System.IO.Directory.Exists(GSVR_SystemLib)){
					// EncodecToolkit.dll等を参照できるようにする
					string curPath=Environment.GetEnvironmentVariable("PATH");
					curPath=curPath+";" + GSVR_SystemLib;
					Environment.SetEnvironmentVariable("PATH",curPath);

					// GSVRのCIMMSlibはBasicSubSystemを使わないので、何もしない
					// GSVRも相対パスでDLLをリンクしているため、カレントをこのディレクトリに変更しないといけない
					Environment.CurrentDirectory = GSVR_SystemLib;
				}else{
					// PPSP,GSVR共通フォルダにCIMMSlibがない場合、何もしない
				}
			}catch{
				// Any failure, such as a refused current-directory change, ends the application
				// instead of letting it continue with a partly changed environment.
				Shutdown();
			}
		}
	}
}
