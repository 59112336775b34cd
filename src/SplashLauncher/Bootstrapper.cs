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
/// <summary>
/// Every helper is kept out of inlining so each call stays a separate method.
/// </summary>
internal static class Bootstrapper
{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartApplication()
		{
			// Visual styles and the text rendering default must be set before any form is created,
			// so these run before the splash.
			ApplyVisualStyles();
			SetCompatibleTextRendering(false);
			string text=(string)GetAssemblyNameText(GetAssemblyName(GetCurrentAssembly()));
			Main main=null;
			Splash splash=null;
			try
			{
				// Splash failures are swallowed so startup continues without a splash; splash
				// stays null then, which every later branch checks.
				splash=Splash.ShowSplash(text, new Bitmap((Stream)GetManifestResource(GetTypeFromHandle(typeof(Main).TypeHandle).Assembly, BuildResourceName(text, ".", text, ".res.LowResSplashScreen.gif"))));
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
				ErrorReportForm errorReportForm=new ErrorReportForm(Programs.GetHumanName(text), (string)GetExceptionMessage(ex));
				errorReportForm.ProgramPageUrlSubstring=Programs.GetProgramPageUrlSubstring(text);
				errorReportForm.ShowModal(null);
			}
			// main stays null after either failure, so only a fully built form reaches the message
			// loop.
			if (main != null)
			{
				RunForm(main);
				return;
			}
			// Reached only when startup failed; the splash may already have been closed in a catch
			// block.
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
		internal static void SetCompatibleTextRendering(bool e)
		{
			Application.SetCompatibleTextRenderingDefault(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentAssembly()
		{
			return Assembly.GetExecutingAssembly();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAssemblyName(object e)
		{
			return ((Assembly)e).GetName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAssemblyNameText(object e)
		{
			return ((AssemblyName)e).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle e)
		{
			return Type.GetTypeFromHandle(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object BuildResourceName(object e, object f, object o, object r)
		{
			return string.Concat((string)e, (string)f, (string)o, (string)r);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetManifestResource(object e, object f)
		{
			return ((Assembly)e).GetManifestResourceStream((string)f);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseForm(object e)
		{
			((Form)e).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object e)
		{
			return ((Exception)e).Message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunForm(object e)
		{
			Application.Run((Form)e);
		}

}

}
