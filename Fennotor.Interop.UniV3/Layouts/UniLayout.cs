using System;
using Fennotor.Interop.UniV3.UserConnections;

namespace Fennotor.Interop.UniV3.Layouts
{
	public static class UniLayout
	{
		/// <summary>
		/// Henter Uni-layouten (navn og type, f.eks. "OrdreReg" / "latDx") gjennom US.stdlib.getlayout.
		/// Alle kallene gir -1 for de to siste argumentene; getlayout tar bare navn og type (slik UniOrderContract kaller den).
		/// </summary>
		public static CText Load(IUniClientConnection connection, String name, String type, Int32 userId, Int32 clientNo)
		{
			return CText.FromTextData((String)connection.US.stdlib.getlayout(name, type));
		}
	}
}
