using System.Collections.Generic;

namespace Fennotor.Import.Data.UniV3.Orders.OrderNumberProviders
{
    public interface IOrderNumberProvider
    {
        /// <summary>
        /// Ordrenummer for en ny ordre med dette hodet; null når det ikke kan gis.
        /// </summary>
        int? GetOrderNo(IDictionary<string, object> header);
    }
}
