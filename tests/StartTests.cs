/*
 * Two tests drive the Main form. One hands Main a splash, shows Main, then pumps messages until
 * the splash is disposed, and checks the "Go to" menu item's text. The other builds Main inside a
 * second app domain.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AlnoZa.DialogForms;
using AlnoZa.Utils;
using Xunit;

namespace FreeImageConvertAndResize.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainShownTranslatesItsTextsAndClosesTheSplash()
        {
            Splash splash = Splash.ShowSplash("FreeImageConvertAndResize", new Bitmap(40, 20));

            using (Main main = new Main())
            {
                main.SetSplash(splash);
                main.Show();

                DateTime deadline = DateTime.Now.AddSeconds(10);
                // DoEvents lets Main's queued window messages run. After ten seconds the loop
                // stops, and the assert below fails if the splash is still open.
                while (!splash.IsDisposed && DateTime.Now < deadline)
                {
                    Application.DoEvents();
                }

                Assert.True(splash.IsDisposed);
                Assert.True(main.Visible);
                Assert.Contains(new Uri(BrareniaUrls.CompanyWwwRoot).Host,
                    main.ContextMenuStrip.Items["mnuItemGoto"].Text);
            }
        }

        [Fact]
        public void MainIsCreatedWhereThereIsNoEntryAssembly()
        {
            // A second app domain has no entry assembly, so no logger is obtained there.
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = Path.GetDirectoryName(typeof(StartTests).Assembly.Location);
            AppDomain domain = AppDomain.CreateDomain("NoEntryAssembly", null, setup);
            try
            {
                domain.DoCallBack(CreateMain);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// This runs in the other domain. It passes if constructing and disposing Main throws
        /// nothing.
        /// </summary>
        private static void CreateMain()
        {
            using (new Main())
            {
            }
        }
    }
}
