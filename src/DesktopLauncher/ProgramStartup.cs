/*
 * Starts the desktop application. It sets Windows Forms rendering defaults and runs the runtime
 * initializer. It then tries to show a splash screen and build the main form, handing the splash
 * to that form. If building the form fails, the splash is closed and, for unexpected exceptions,
 * an error dialog is shown before returning; otherwise the form runs the message loop.
 */
namespace DesktopLauncher
{
	using System;
	using System.Drawing;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;

	using DVDVideoSoft.AppFxApi;
	using DVDVideoSoft.DialogForms;
	using DVDVideoSoft.Resources;
	using DVDVideoSoft.Utils;

    internal static class ProgramStartup
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void Main()
        {
            string programName;
            FreeImageConvertAndResize.Main mainForm = null;
            Splash splash = null;

            ApplyVisualStyles();
            // Must run before any window is created, because Windows Forms rejects a change to
            // this default afterwards; false keeps GDI text rendering for controls.
            SetCompatibleTextRendering(false);
            InitializeDependencies();
            programName = Assembly.GetExecutingAssembly().GetName().Name;

            // A failure while showing the splash is ignored, so splash stays null and startup
            // continues without one.
            try
            {
                splash = Splash.ShowSplash(programName,
                    new Bitmap(Assembly.GetAssembly(typeof(CommonData)).
                    GetManifestResourceStream(ResourceContainer.ResourceNames.GetString(6898))));
            }
            catch {}

            try
            {
                mainForm = new FreeImageConvertAndResize.Main();
                mainForm.SetSplash(splash);
            }
            catch (CaughtAndHandledException)
            {
                // This exception type gets no dialog here; the splash is closed and the null form
                // ends startup below.
                if (null != splash)
                    splash.Close();
                mainForm = null;
            }
            catch (Exception ex)
            {
                if (null != splash)
                    splash.Close();
                // Any other failure is reported with its message under the program's
                // human-readable name, in internal-error mode.
                var retCodeForm = new ShowRetCodeForm(Programs.GetHumanName(programName), ex.Message,
                        ShowRetCodeForm.Mode.InternalError);
                retCodeForm.ProgramPageUrlSubstring = Programs.GetProgramPageUrlSubstring(programName);
                retCodeForm.ShowModal(null);
            }

            if (null == mainForm)
            {
                if (null != splash)
                    splash.Close();
                return;
            }

            // Blocks, pumping messages until the main form closes.
            Application.Run(mainForm);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void ApplyVisualStyles()
        {
            Application.EnableVisualStyles();
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetCompatibleTextRendering(bool useCompatibleTextRendering)
        {
            Application.SetCompatibleTextRenderingDefault(useCompatibleTextRendering);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void InitializeDependencies()
        {
            RuntimeServices.RuntimeInitializer.Initialize();
        }
    }
}
