using InsERT.Moria.PolaWlasne2;
using System.Collections.Generic;

namespace Nexo_Import_Kontrahentow_XLS
{
    /// <summary>
    /// Opcje importu wybrane w oknie, z których korzysta Wyszukiwacz
    /// </summary>
    public static class WyszukiwaczUstawienia
    {
        public static ERodzajOperacji RodzajOperacji;
        public static bool skrocNazwyCheckBox;
        public static bool aktualizujDaneZGus;
        public static bool usunBranzeCheckBox;
        public static bool usunCechyCheckBox;
        public static bool usunRachunkiCheckBox;
        public static bool usunZdjeciaCheckBox;
        public static bool usunKontaktyCheckBox;
        public static bool usunNotatkiCheckBox;
        public static bool usunOpiekunowCheckBox;
        public static bool usunAdresyDodatkoweCheckBox;

        /// <summary>
        /// Pola własne zaawansowane podmiotu, pobrane z nexo
        /// </summary>
        public static IEnumerable<ZaawansowanePoleWlasne> PolaAdv;
    }
}
