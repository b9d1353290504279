// Stand-in for the GusGetter client (company lookup by NIP in the Polish GUS registry), a service
// that can't be had here: it finds nothing.
using System.Threading.Tasks;

namespace GusGetterClient
{
    public class DanePodmiotu
    {
        public string Nazwa { get; set; }
        public string Ulica { get; set; }
        public string NrNieruchomosci { get; set; }
        public string NrLokalu { get; set; }
        public string KodPocztowy { get; set; }
        public string Miejscowosc { get; set; }
        public string MiejscowoscPoczty { get; set; }
        public string Wojewodztwo { get; set; }
    }

    public class Executor
    {
        public Executor(string url, string token)
        {
        }

        public Task<DanePodmiotu> GetByNIP(string nip)
        {
            return Task.FromResult<DanePodmiotu>(null);
        }
    }
}
