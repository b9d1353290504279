/*
 * Holds a login and display name; the empty constructor leaves both null for later assignment.
 */
namespace Nexo_Import_Kontrahentow_XLS
{
    internal class NexoUzytkownik
    {
        public string Login { get; set;}
        public string Nazwa { get; set;}

        public NexoUzytkownik() { }

        public NexoUzytkownik(string login, string nazwa)
        {
            Login = login;
            Nazwa = nazwa;
        }
    }
}
