/*
 * Starts the desktop application. It configures Windows Forms rendering, runs the runtime
 * initializer, shows a splash image named after the assembly, builds the main form and runs its
 * message loop. Failures while showing the splash are ignored. Failures while building the main
 * form close the splash, and those other than CaughtAndHandledException are reported in a modal
 * error form. The message loop runs only when a main form exists.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AlnoZa.AppFxApi;
using AlnoZa.DialogForms;
using AlnoZa.Utils;

namespace FreeImageConvertAndResize.Startup
{
	internal static class Program
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Main()
		{
			// Both settings come before any form is created, because
			// SetCompatibleTextRenderingDefault throws once a window exists; that is why the
			// splash is shown only afterwards.
			EnableVisualStyles();
			SetCompatibleTextRenderingDefault(false);
			InitializeRuntime();
			// The assembly's short name is the key for the splash resource name, the
			// human-readable program name and the program page lookup.
			string programName = (string)GetAssemblyShortName(GetAssemblyName(GetExecutingAssembly()));
			FreeImageConvertAndResize.Main main = null;
			Splash splash = null;
			try
			{
				// Any failure here, such as a missing resource leaving the stream null so the
				// Bitmap constructor throws, leaves splash null, which later steps check before
				// closing it.
				splash = Splash.ShowSplash(programName, new Bitmap((Stream)GetManifestResourceStream(GetTypeFromHandle(typeof(FreeImageConvertAndResize.Main).TypeHandle).Assembly, ConcatStrings(programName, ResourceContainer.ResourceNames.GetString(6898)))));
			}
			catch
			{
			}
			try
			{
				main = new FreeImageConvertAndResize.Main();
				main.SetSplash(splash);
			}
			catch (CaughtAndHandledException)
			{
				// This exception type is closed out silently with no report, and main is cleared
				// so the message loop below does not start.
				if (splash != null)
				{
					CloseForm(splash);
				}
				main = null;
			}
			catch (Exception ex)
			{
				if (splash != null)
				{
					CloseForm(splash);
				}
				// No owner form is passed. The shown message comes from the exception, and the
				// page link comes from the program name.
				new ErrorReportForm(Programs.GetHumanName(programName), (string)GetExceptionMessage(ex))
				{
					ProgramPageUrlSubstring = Programs.GetProgramPageUrlSubstring(programName)
				}.ShowModal(null);
			}
			// Application.Run returns when the main form closes; without a main form, any
			// remaining splash is closed instead.
			if (main != null)
			{
				RunForm(main);
			}
			else if (splash != null)
			{
				CloseForm(splash);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EnableVisualStyles()
		{
			Application.EnableVisualStyles();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCompatibleTextRenderingDefault(bool defaultValue)
		{
			Application.SetCompatibleTextRenderingDefault(defaultValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			RuntimeServices.RuntimeInitializer.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExecutingAssembly()
		{
			return System.Reflection.Assembly.GetExecutingAssembly();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAssemblyName(object assembly)
		{
			return ((System.Reflection.Assembly)assembly).GetName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAssemblyShortName(object assemblyName)
		{
			return ((System.Reflection.AssemblyName)assemblyName).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			return (string)first + (string)second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetManifestResourceStream(object assembly, object resourceName)
		{
			return ((System.Reflection.Assembly)assembly).GetManifestResourceStream((string)resourceName);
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
