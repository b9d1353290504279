/*
 * Enum of the three operation kinds held in WyszukiwaczUstawienia.RodzajOperacji.
 */
namespace Nexo_Import_Kontrahentow_XLS
{
    public enum ERodzajOperacji
    {
        Import,
        Aktualizacja,
        AktualizacjaIImport
    }
}
