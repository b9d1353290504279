using System;

namespace Fennotor.Import.Data.UniV3.Orders.Utils
{
    public static class ComUtils
    {
        /// <summary>
        /// Lager Unis COM-objekt ut fra ProgID; false når det ikke kan lages (ukjent ProgID, eller ingen COM som under Mono).
        /// </summary>
        public static bool CreateObject(string progId, out object obj)
        {
            obj = null;
            try
            {
                var type = Type.GetTypeFromProgID(progId);
                if (type != null)
                    obj = Activator.CreateInstance(type);
            }
            catch (Exception)
            {
                obj = null;
            }
            return obj != null;
        }
    }
}
