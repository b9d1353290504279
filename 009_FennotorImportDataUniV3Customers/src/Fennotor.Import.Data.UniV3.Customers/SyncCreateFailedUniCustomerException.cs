/*
 * Declares an internal class that has no members and no base type other than object.
 */
namespace Fennotor.Import.Data.UniV3.Customers
{
    class SyncCreateFailedUniCustomerException
    {
    }
}
