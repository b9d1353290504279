using System;
using Fennotor.Sync.Client;
using Fennotor.Interop.UniV3.UserConnections;
using System.Runtime.InteropServices;

namespace GalroRia
{
    /// <summary>
    /// Library der skal bruges til at starte en synkronisering ud til fennotor.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C68B077B-6DF4-47B8-847A-9B602A8D0A25")]
    public class FennotorSync
    {
        /// <summary>
        /// Indeholder info om clienten som skal synkroniseres
        /// </summary>
        public IUniClientConnection Connection { get; set; }

        /// <summary>
        /// Indeholder en fejlbesked eller en tom string ""
        /// </summary>
        public string ErrorDescription { get; private set; }

        private FennotorSyncClient Client;

        /// <summary>
        /// brug til unify/uniconomics, sätter uniconomics han kode objektet C#
        /// </summary>
        public object US
        {
            get
            {
                // Throws if Connection was never set.
                return this.Connection.US;
            }
            set
            {
                // The dynamic cast defers overload choice to run time, so the actual type of the
                // COM object picks the CreateUniClientConnectionFromUS overload; an unmatched type
                // throws in this setter.
                this.Connection = ConnectionHelper.CreateUniClientConnectionFromUS((dynamic)value);
            }
        }

        /// <summary>
        /// COM needs a public parameterless constructor; the one client is reused by every sync
        /// call.
        /// </summary>
        public FennotorSync()
        {
            this.Client = new FennotorSyncClient();
        }

        /// <summary>
        /// Metoden skal kaldes fra en eksterne connection til at starte synkroniseringen.
        /// </summary>
        /// <returns></returns> retunere en bool false hvis der opstod en fejl true hvis syncroniseringen startede korrekt gå til "ErroDescription" propertien for at sé fejlbeskeden
        public bool StartSync()
        {
            try
            {
                this.Client.StartSync(this.Connection);
            }
            catch (Exception ex)
            {
                // COM callers only see the bool, so the full exception text with type and stack
                // trace is kept here instead of letting it escape.
                this.ErrorDescription = ex.ToString();
                return false;
            }

            // Cleared on success so a failure text from an earlier call does not linger; before
            // any call it is null.
            this.ErrorDescription = "";
            return true;
        }

        /// <summary>
        /// metoden skal bruges i stedet for startsync hvis en connectionstring objekt ikke er tilgængeligt
        /// </summary>
        /// <param name="connectionString">Forbindelsesstrengen til ENV filen lokaliseret på hjemmesiden</param>
        /// <param name="uniUserId">uniconomics brugerens id som skal startes med</param>
        /// <param name="clientNo">Virksomhedsnumre for framecompany-company</param>
        /// <param name="clientYear">regnskabsåret der skal synkroniseres</param>
        /// <returns></returns> retunere en bool false hvis der opstod en fejl true hvis syncroniseringen startede korrekt gå til "ErroDescription" propertien for at sé fejlbeskeden
        public bool StartSyncEx(string connectionString, int uniUserId, int clientNo, int clientYear)
        {
            try
            {
                this.Client.StartSyncEx(connectionString, uniUserId, clientNo, clientYear);
            }
            catch (Exception ex)
            {
                this.ErrorDescription = ex.ToString();
                return false;
            }
            
            this.ErrorDescription = "";
            return true;
        }
    }
}
