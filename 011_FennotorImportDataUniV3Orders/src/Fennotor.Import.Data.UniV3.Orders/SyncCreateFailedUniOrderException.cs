using System;

namespace Fennotor.Import.Data.UniV3.Orders
{
    /// <summary>
    /// Uni ga ikke synkroniseringslåsen (CreateSync) på ordren.
    /// </summary>
    public class SyncCreateFailedUniOrderException : Exception
    {
        public int OrderNo { get; }

        public SyncCreateFailedUniOrderException(int orderNo)
            : base($"Failed to CreateSync() order {orderNo} through uf_SyncUserLib.uf_SyncUser")
        {
            OrderNo = orderNo;
        }
    }
}
