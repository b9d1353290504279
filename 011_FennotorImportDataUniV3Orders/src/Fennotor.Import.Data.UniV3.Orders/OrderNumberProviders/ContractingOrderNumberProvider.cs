using System.Collections.Generic;
using Fennotor.Import.Data.UniV3.Customers;
using Fennotor.Interop.UniV3.UserConnections;

namespace Fennotor.Import.Data.UniV3.Orders.OrderNumberProviders
{
    /// <summary>
    /// Ordrenummer for ordre på et kontraktsprosjekt: neste nummer i Unis nummerserie for ordre i c..NrSerie.
    /// </summary>
    public class ContractingOrderNumberProvider : IOrderNumberProvider
    {
        public const int GroupId = 2, RegistryId = 1, TaskId = 0;

        private readonly IUniClientConnection Connection;

        public ContractingOrderNumberProvider(IUniClientConnection connection)
        {
            Connection = connection;
        }

        public int? GetOrderNo(IDictionary<string, object> header)
        {
            var next = new UniV3NumberSeries(Connection, "c..NrSerie", GroupId, RegistryId, TaskId).GetNext();
            return next > 0 ? next : (int?)null;
        }
    }
}
