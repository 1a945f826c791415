/*
 * Runs a target executable inside a new application domain with shadow copying on, and starts it
 * again in a fresh domain whenever it returns exit code 47. Main reads switches that choose the
 * assembly name and an optional directory, and passes the arguments after "--" on to the child.
 * Errors are shown in a message box, and the process then exits with code 1.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace FendeTra.Wrapper
{
	public class TWrapper
	{
		private static void UnhandledException(object sender, UnhandledExceptionEventArgs args)
		{
			try
			{
				Exception e=(Exception)args.ExceptionObject;
				// Thread aborts are ignored, so they show no error box and do not exit.
				if (e is ThreadAbortException) return;
				MessageBox.Show("An unrecoverable error has occured. Please contact your SOLTEDEX supplier with following information. We are sorry for any inconvience.\n"+e.ToString(),"SOLTEDEX Wrapper",MessageBoxButtons.OK,MessageBoxIcon.Error);
				Environment.Exit(1);
			}
			catch {}
		}

		[STAThread]
		public static void Main(string[] args)
		{
			AppDomain.CurrentDomain.UnhandledException+=new UnhandledExceptionEventHandler(UnhandledException);
			try
			{
				AppDomain.CurrentDomain.SetShadowCopyFiles();

				string[] childArgs=new string[0];
				string dir=null;
				string assembly="FendeTraController";

				for (int i=0;i<args.Length;i++)
				{
					// The switch prefix is matched case-insensitively, and the value is the text
					// after the first colon, so "/a:Tool" gives "Tool".
					if (args[i].ToUpper().StartsWith("/ASSEMBLY:")||args[i].ToUpper().StartsWith("/A:"))
						assembly=args[i].Substring(args[i].IndexOf(':')+1);
					else if (args[i].ToUpperInvariant().StartsWith("/DIR:"))
						dir=args[i].Substring(args[i].IndexOf(':')+1);
					else if (args[i]=="--")
					{
						// For "/a:X -- p q", "--" is at i=1, so the length is 4-1-1=2, holding "p"
						// and "q".
						childArgs=new string[args.Length-i-1];
						for (int j=0;j<childArgs.Length;j++)
							childArgs[j]=args[i+j+1];
						break;
					}
					else
						MessageBox.Show("Wrong argument "+args[i]+".","SOLTEDEX Wrapper",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}

				if (dir!=null)
				{
					// A relative dir is resolved against the current directory.
					dir=Path.Combine(Directory.GetCurrentDirectory(),dir);
					assembly=Path.Combine(dir,assembly);
				}

				// The name has no extension, so ".exe" is added for both the check and the launch.
				if (assembly==null||!File.Exists(assembly+".exe"))
				{
					MessageBox.Show("Assembly "+assembly+" not found.","SOLTEDEX Wrapper",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}

				AppDomainSetup setup=new AppDomainSetup();
				if (dir!=null)
				{
					setup.ApplicationBase=dir;
					Directory.SetCurrentDirectory(dir);
				}
				setup.ShadowCopyFiles="true";

				int exitCode;
				do
				{
					AppDomain domain=AppDomain.CreateDomain("Soltedex",AppDomain.CurrentDomain.Evidence,setup);
					if (dir!=null) Directory.SetCurrentDirectory(dir);
					exitCode=domain.ExecuteAssembly(assembly+".exe",AppDomain.CurrentDomain.Evidence,childArgs);
					AppDomain.Unload(domain);
				}
				while (exitCode==47);
			}
			catch (Exception e)
			{
				// Errors caught here go through the same handler as unhandled ones.
				UnhandledException(null,new UnhandledExceptionEventArgs(e,true));
			}
		}
	}
}
