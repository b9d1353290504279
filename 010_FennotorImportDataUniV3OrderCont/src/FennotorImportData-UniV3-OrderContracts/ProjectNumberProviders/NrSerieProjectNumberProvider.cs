/*
 * Supplies project numbers from Uni's c..NrSerie number series, opened with fixed group, registry
 * and task ids over a connection built from the object passed in.
 */
using Fennotor.Import.Data.UniV3.Customers;
using Fennotor.Interop.UniV3.UserConnections;

namespace Fennotor.Import.Data.UniV3.OrderContracts.ProjectNumberProviders
{
    /// <summary>
    /// Prosjektnummer fra Unis nummerserie for prosjekter i c..NrSerie.
    /// </summary>
    public class NrSerieProjectNumberProvider : IProjectNumberProvider
    {
        public const int GroupId = 5, RegistryId = 1, TaskId = 0;

        private readonly UniV3NumberSeries Series;

        public NrSerieProjectNumberProvider(object us)
        {
            Series = new UniV3NumberSeries(ConnectionHelper.CreateUniClientConnectionFromUS(us), "c..NrSerie", GroupId, RegistryId, TaskId);
        }

        /// <summary>
        /// GetProjectNo reads through PeekNext, and Commit calls GetNext. As the interface
        /// describes, a caller takes the number and commits it once it has been used.
        /// </summary>
        public int GetProjectNo()
        {
            return Series.PeekNext();
        }

        public void Commit()
        {
            Series.GetNext();
        }

        public void Dispose()
        {
        }
    }
}
