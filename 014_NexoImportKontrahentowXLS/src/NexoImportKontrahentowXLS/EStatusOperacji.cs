/*
 * Four status values for an operation, numbered 0 to 3 in declaration order.
 */
namespace Nexo_Import_Kontrahentow_XLS
{
    public enum EStatusOperacji
    {
        Dodano,
        Zaktualizowano,
        Usunieto,
        Blad
    }
}
