/*
 * Shows a splash image from an embedded resource, builds the main form and runs it as the
 * application's message loop. If building the form fails, the splash is closed, and for any error
 * other than CaughtAndHandledException a modal error report dialog is shown. Each framework call
 * goes through a small non-inlined helper that passes values as object, so StartApplication casts
 * the results back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AlnoZa.AppFxApi;
using AlnoZa.DialogForms;
using AlnoZa.Utils;
using FreeImageConvertAndResize;

namespace SplashLauncher {
internal static class Bootstrapper
{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartApplication()
		{
			// Both settings must come before any window is created, because Windows Forms throws
			// if the text rendering default is set after a window exists.
			ApplyVisualStyles();
			SetCompatibleTextRendering(false);
			string programName=(string)GetAssemblyNameText(GetAssemblyName(GetCurrentAssembly()));
			Main main=null;
			Splash splash=null;
			try
			{
				// The resource name repeats the assembly name, so an assembly named "Viewer" looks
				// up "Viewer.Viewer.res.LowResSplashScreen.gif". Any failure, such as a missing
				// resource, is swallowed and leaves splash null, so startup goes on without it.
				splash=Splash.ShowSplash(programName, new Bitmap((Stream)GetManifestResource(GetTypeFromHandle(typeof(Main).TypeHandle).Assembly, BuildResourceName(programName, ".", programName, ".res.LowResSplashScreen.gif"))));
			}
			catch
			{
			}
			try
			{
				main=new Main();
				main.SetSplash(splash);
			}
			catch (CaughtAndHandledException)
			{
				// Here no dialog is shown; main is reset to null so the run step below is skipped.
				if (splash != null)
				{
					CloseForm(splash);
				}
				main=null;
			}
			catch (Exception ex)
			{
				if (splash != null)
				{
					CloseForm(splash);
				}
				ErrorReportForm errorReportForm=new ErrorReportForm(Programs.GetHumanName(programName), (string)GetExceptionMessage(ex));
				errorReportForm.ProgramPageUrlSubstring=Programs.GetProgramPageUrlSubstring(programName);
				errorReportForm.ShowModal(null);
			}
			// If the form was built, Run blocks until it closes and the splash is not closed here.
			if (main != null)
			{
				RunForm(main);
				return;
			}
			// Reached only when building the main form failed.
			if (splash != null)
			{
				CloseForm(splash);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyVisualStyles()
		{
			Application.EnableVisualStyles();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCompatibleTextRendering(bool defaultValue)
		{
			Application.SetCompatibleTextRenderingDefault(defaultValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentAssembly()
		{
			return Assembly.GetExecutingAssembly();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAssemblyName(object assembly)
		{
			return ((Assembly)assembly).GetName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAssemblyNameText(object assemblyName)
		{
			return ((AssemblyName)assemblyName).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object BuildResourceName(object first, object second, object third, object fourth)
		{
			// Each argument must be a string, or the cast throws.
			return string.Concat((string)first, (string)second, (string)third, (string)fourth);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetManifestResource(object assembly, object resourceName)
		{
			return ((Assembly)assembly).GetManifestResourceStream((string)resourceName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseForm(object form)
		{
			((Form)form).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunForm(object form)
		{
			Application.Run((Form)form);
		}

}

}
