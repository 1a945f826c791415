/*
 * Exercises the controller both inside the test process, where its settings form and resources are
 * used directly, and as a separate "mono Soltedex.exe" process that host.Run starts against a
 * client from ClientHost. The settings test saves a controller config pointing at the client and
 * copies it into the host folder before commands are sent to the client through it. The
 * certificate test lets the tray program answer the client's certificate question and checks that
 * the choice reaches the saved config. The last test checks that every status and error name has a
 * resource text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using FendeTra.Controller;
using Xunit;

namespace FendeTra.Tests
{
    public class ControllerTests
    {
        /// <summary>
        /// The command follows "--"; the assertion fails when the process is still running after 30
        /// seconds.
        /// </summary>
        static void Command(ClientHost host, string command)
        {
            Process controller = host.Run("mono", "Soltedex.exe -- " + command);
            Assert.True(controller.WaitForExit(30000), command + " did not end");
        }

        [Fact]
        public void CommandsReachTheClientTheSettingsNameAndTellWhenThereIsNone()
        {
            using (ClientHost host = new ClientHost())
            {
                host.Start();
                // A fresh config is set up before the settings form is created, so the form starts
                // from these values.
                Config.Current = new TConfig();
                Config.Set("FendeTra.Controller.Host", "localhost");
                Config.Set("FendeTra.Controller.Port", "4747");
                Config.Set("FendeTra.Controller.Language", "en");
                Config.Set("FendeTra.Controller.Notifier", true);
                Config.Set("FendeTra.Controller.ExtViewer", "");
                // The settings form takes its texts from these resources.
                TClientController.Resources = new ResourceManager(typeof(TClientController));
                using (FrmSettings settings = new FrmSettings())
                {
                    settings.Controls.Find("txtHost", true)[0].Text = "127.0.0.1";
                    ((NumericUpDown)settings.Controls.Find("numPort", true)[0]).Value = host.Port;
                    // OK is pressed as soon as the form is shown, so Application.Run returns
                    // without anyone at the keyboard.
                    settings.Shown += (s, e) => ((Button)settings.Controls.Find("btnOK", true)[0]).PerformClick();
                    // OK ends the message loop with Restart set, so Main returns 47 and the
                    // launcher starts the controller again with the new settings.
                    Application.Run(settings);
                }
                Assert.True(TClientController.Restart);
                // Restart is static, so it is cleared for later tests.
                TClientController.Restart = false;
                // The settings are saved next to the test binaries; they are moved into the host
                // folder for the launched controller and removed here so no copy lingers.
                string saved = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FendeTraController.config");
                File.Copy(saved, host.In("FendeTraController.config"), true);
                File.Delete(saved);

                // The client's server is closed, so its send/receive ends in a failed connection.
                Command(host, "/SENDRECV");
                ClientHost.Wait(() => host.Log.Contains("Connection failed"), "the send/receive");
                Command(host, "/EXIT");
                Assert.True(host.Process.WaitForExit(30000), "the client did not stop");

                // With the client stopped the command cannot reach it, and the message box titled
                // "FendeTra Controller" must be dismissed before the process can end.
                Process controller = host.Run("mono", "Soltedex.exe -- /SENDRECV");
                ClientHost.Acknowledge("^FendeTra Controller$");
                Assert.True(controller.WaitForExit(30000), "the controller did not end");
            }
        }

        [Fact]
        public void CertificateChoiceReachesTheClientAndStaysSaved()
        {
            using (ClientHost host = new ClientHost())
            {
                // Status 0 is set before start, so the client asks for a certificate choice.
                host.Config.Set("FendeTra.CurrentUser.Certificate.Status", 0);
                host.Start();
                TConfig controllerConfig = new TConfig();
                controllerConfig.Set("FendeTra.Controller.Host", "127.0.0.1");
                controllerConfig.Set("FendeTra.Controller.Port", host.Port.ToString());
                // The tray program reads this config from the host folder to find the client.
                controllerConfig.Save(host.In("FendeTraController.config"));
                Process tray = host.Run("mono", "Soltedex.exe");
                try
                {
                    // The dialog opens with the accept choice taken; Enter is its OK.
                    ClientHost.Acknowledge("FendeTra Certificate");
                    // The choice makes the client restart, shown by a second "Started
                    // successfully".
                    ClientHost.Wait(() => ClientHost.Count(host.Log, "Started successfully") == 2, "restart with the new status");
                    TConfig saved = new TConfig();
                    saved.Load(host.In("FendeTra.config"));
                    Assert.Equal(1, saved.Get("FendeTra.CurrentUser.Certificate.Status"));
                    host.WaitForPort();
                    // After the restart the running client reports the same status 1 as the saved
                    // file.
                    Assert.Equal(1, host.Proxy.GetUserCertStatus());
                }
                finally
                {
                    // The tray program keeps running, so it is killed even when an assertion
                    // fails.
                    tray.Kill();
                }
            }
        }

        [Fact]
        public void EveryStatusAndErrorNameHasItsText()
        {
            // Enum.ToString of an aliased value may give any of its names.
            ResourceManager resources = new ResourceManager(typeof(TClientController));
            // Names come from GetNames, so every alias is checked, with keys of the form
            // "ClientStatus.Name".
            foreach (string name in Enum.GetNames(typeof(ClientStatus)))
                Assert.NotNull(resources.GetString("ClientStatus." + name));
            foreach (string name in Enum.GetNames(typeof(ClientErrors)))
                Assert.NotNull(resources.GetString("ClientErrors." + name));
        }
    }
}
