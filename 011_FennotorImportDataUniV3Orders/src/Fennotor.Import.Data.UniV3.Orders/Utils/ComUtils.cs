namespace Fennotor.Import.Data.UniV3.Orders.Utils
{
    public static class ComUtils
    {
        /// <summary>
        /// Lager Unis COM-objekt ut fra ProgID; se Fennotor.Import.Data.UniV3.Customers.Utils.ComUtils.
        /// </summary>
        public static bool CreateObject(string progId, out object obj)
        {
            return Customers.Utils.ComUtils.CreateObject(progId, out obj);
        }
    }
}
