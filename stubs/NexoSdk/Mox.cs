// Stand-in for the InsERT nexo SDK (InsERT.Mox.*), the ERP host that loads 014 and can't be had here:
// business objects keep the values set on them and are saved in the memory of their manager; nothing
// is validated, so the list of invalid data is always empty.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace InsERT.Mox.Product
{
    public enum ProductId
    {
        Subiekt,
        Rewizor,
        Rachmistrz
    }
}

namespace InsERT.Mox.BusinessObjects
{
    public interface IBusinessObject
    {
        IEnumerable<IEntityErrors> InvalidData { get; }
    }

    public interface IEntityErrors
    {
        IEnumerable<object> Errors { get; }
        ILookup<string, string> MemberErrors { get; }
    }
}

namespace InsERT.Mox.ObiektyBiznesowe
{
    public interface IUnitOfWork
    {
        IEnumerable Participants { get; }
    }

    public interface IObiektBiznesowy : IDisposable
    {
        IUnitOfWork UnitOfWork { get; }
        bool Zapisz();
    }

    public interface IObiektBiznesowy<T> : IObiektBiznesowy
    {
        T Dane { get; }
    }

    /// <summary>
    /// Obiekt biznesowy nad encją; Zapisz zapisuje ją w pamięci menedżera
    /// </summary>
    public class ObiektBiznesowy<T> : IObiektBiznesowy<T>, IUnitOfWork, InsERT.Mox.BusinessObjects.IBusinessObject
    {
        private readonly List<T> zapisane;

        public ObiektBiznesowy(T dane, List<T> zapisane)
        {
            Dane = dane;
            this.zapisane = zapisane;
        }

        public T Dane { get; }
        public IUnitOfWork UnitOfWork => this;
        public IEnumerable Participants => new object[] { this };
        public IEnumerable<InsERT.Mox.BusinessObjects.IEntityErrors> InvalidData => Enumerable.Empty<InsERT.Mox.BusinessObjects.IEntityErrors>();

        public bool Zapisz()
        {
            if (!zapisane.Contains(Dane))
                zapisane.Add(Dane);
            // Always reports success in this stub; the SDK can refuse to save invalid data.
            return true;
        }

        public void Usun()
        {
            zapisane.Remove(Dane);
        }

        public void Dispose()
        {
        }
    }
}

namespace InsERT.Mox.BibliotekaDokumentow.ObiektyBiznesowe
{
    public interface IMediaDokumenty
    {
        InsERT.Mox.ObiektyBiznesowe.IObiektBiznesowy<InsERT.Moria.ModelDanych.MediaDokument> ImportujMediaDokument(string sciezka);
        void UstawZdjecieGlowne(InsERT.Moria.ModelDanych.MediaDokument dokument);
    }
}
