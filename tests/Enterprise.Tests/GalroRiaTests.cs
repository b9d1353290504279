/*
 * Builds FennotorSync on a session whose database answers only the latest-client-year query for
 * client 2. The tests check that StartSync stops with the client-year message when that answer is
 * null, and otherwise gets past it to the service call.
 */
using Xunit;

namespace Enterprise.Tests
{
	public class GalroRiaTests
	{
		private static GalroRia.FennotorSync Create(object clientYear)
		{
			var us = new Uni.Session();
			us.db.serverName = "127.0.0.1";
			us.db.user = "uni";
			us.Props["client_number"] = 2;
			us.Props["user_id"] = 1;
			// Any other SQL gets null, so this text must match the query sent for client_number 2
			// exactly.
			us.db.Answer = sql => sql == "SELECT MAX(Year) AS it FROM uniadmin..adm_Client WHERE Number = 2" ? clientYear : null;
			return new GalroRia.FennotorSync { US = us };
		}

		[Fact]
		public void StartSyncStopsWhenUniGivesNoClientYear()
		{
			var sync = Create(null);
			Assert.False(sync.StartSync());
			Assert.Contains("En feil oppstod ved uthenting av siste klientår", sync.ErrorDescription);
		}

		[Fact]
		public void StartSyncWithAClientYearReachesTheServiceCall()
		{
			var sync = Create(2024);
			Assert.Equal(2024, sync.Connection.ClientYear);

			// Monos WCF har ingen named-pipe duplex-klient: kallet feiler i transporten.
			Assert.False(sync.StartSync());
			// The client-year text is absent and the channel type is named, so the failure came
			// after the year lookup had passed.
			Assert.DoesNotContain("klientår", sync.ErrorDescription);
			Assert.Contains("IDuplexSessionChannel", sync.ErrorDescription);

			Assert.False(sync.StartSyncEx("Data Source=127.0.0.1", 1, 2, 2024));
			Assert.Contains("IDuplexSessionChannel", sync.ErrorDescription);
		}
	}
}
