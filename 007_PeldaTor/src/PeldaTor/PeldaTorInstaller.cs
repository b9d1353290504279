/*
 * Registers the program as a Windows service that runs under LocalSystem and starts automatically,
 * named by PeldaTor.DefaultServiceName; the RunInstaller attribute lets installation tools find
 * this class.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace PeldaTor
{
    /// <summary>
    /// Installerer PeldaTor som Windows-tjeneste (--install / --uninstall).
    /// </summary>
    [RunInstaller(true)]
    public class PeldaTorInstaller : Installer
    {
        public PeldaTorInstaller()
        {
            // The process installer sets the account the service runs as, and the service
            // installer sets its name, texts and start mode.
            Installers.Add(new ServiceProcessInstaller { Account = ServiceAccount.LocalSystem });
            Installers.Add(new ServiceInstaller
            {
                ServiceName = PeldaTor.DefaultServiceName,
                DisplayName = "Fennotor Sync (PeldaTor)",
                Description = "Kjører Fennotor-synkroniseringer for Uni-klienter.",
                StartType = ServiceStartMode.Automatic
            });
        }
    }
}
