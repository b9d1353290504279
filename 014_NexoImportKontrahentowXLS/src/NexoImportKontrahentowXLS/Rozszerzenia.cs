/*
 * Collects validation errors from business objects into one static text buffer. The
 * IObiektBiznesowy overload reports its own errors, then those of every other business object in
 * the same unit of work. The IBusinessObject overload appends each invalid entity's general errors
 * and its per-field errors. getBledy returns the buffer, which this code only ever appends to, so
 * text from earlier calls remains.
 */
using InsERT.Mox.BusinessObjects;
using InsERT.Mox.ObiektyBiznesowe;
using System;
using System.Linq;

namespace Nexo_Import_Kontrahentow_XLS
{
    public static class Rozszerzenia
    {

        /// <summary>
        /// Shared by all callers; it starts null, and appending to null yields just the appended
        /// text.
        /// </summary>
        public static String bledy;

        // Metoda rozszerzająca wypiswywanie błędów
        internal static void WypiszBledy(this IObiektBiznesowy obiektBiznesowy)
        {
            ((IBusinessObject)obiektBiznesowy).WypiszBledy();

            foreach (var biznesObjectFromuUwstepieUow in obiektBiznesowy.UnitOfWork.Participants.OfType<IBusinessObject>().Where(bo => bo != obiektBiznesowy))
            {
                biznesObjectFromuUwstepieUow.WypiszBledy();
            }
        }

        internal static void WypiszBledy(this IBusinessObject obiektBiznesowy)
        {
            if (obiektBiznesowy != null)
                foreach (var encjaZBledami in obiektBiznesowy.InvalidData)
                {
                    foreach (var blad in encjaZBledami.Errors)
                    {
                        bledy = bledy + blad.ToString();
                        bledy += " na encjach:" + encjaZBledami.GetType().Name;
                    }

                    foreach (var bladPole in encjaZBledami.MemberErrors)
                    {
                        bledy = bledy + bladPole.Key.ToString();
                        bledy = bledy + $"\nNa polach: " + string.Join(", ", bladPole.Select(b => encjaZBledami.GetType().Name + ": " + b));
                    }
                }
        }

        internal static String getBledy()
        {
            return bledy;
        }
    }
}
