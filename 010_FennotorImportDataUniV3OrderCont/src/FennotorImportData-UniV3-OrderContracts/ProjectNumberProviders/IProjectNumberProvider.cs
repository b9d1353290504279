using System;

namespace Fennotor.Import.Data.UniV3.OrderContracts.ProjectNumberProviders
{
    public interface IProjectNumberProvider : IDisposable
    {
        /// <summary>
        /// Neste ledige prosjektnummer; 0 eller mindre når det ikke finnes.
        /// </summary>
        int GetProjectNo();

        /// <summary>
        /// Prosjektnummeret er brukt: serien flyttes videre.
        /// </summary>
        void Commit();
    }
}
