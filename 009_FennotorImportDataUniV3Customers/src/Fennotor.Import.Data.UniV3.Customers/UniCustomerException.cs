/*
 * An exception that carries only a message, passed on to Exception unchanged.
 */
using System;

namespace Fennotor.Import.Data.UniV3.Customers
{
    public class UniCustomerException : Exception
    {
        public UniCustomerException(string message)
            : base(message)
        {
        }
    }
}
