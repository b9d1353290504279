using System;

namespace Fennotor.Interop.UniV3.UserConnections
{
	/// <summary>
	/// Forbindelse til én Uni-klient (klientnummer og år) for en Uni-bruker.
	/// </summary>
	public interface IUniClientConnection : IInstanceConnection
	{
		/// <summary>
		/// Unis sesjonsobjekt (US) når forbindelsen er laget fra det, ellers null.
		/// </summary>
		dynamic US { get; }

		Int32 ClientNo { get; }

		Int32 ClientYear { get; }

		Int32 UniUserID { get; }

		String UniUserName { get; }
	}
}
