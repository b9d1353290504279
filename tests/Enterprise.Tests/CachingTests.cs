/*
 * Checks that QCache calls its fetch function once per key while an entry is still within its time
 * to live, and fetches again once the time to live is zero. It also checks that a throwing fetch
 * is wrapped in CacheFetchException, which carries the key, the cache name in its message and the
 * original exception.
 */
using System;
using Fennotor.Utils.Caching;
using Xunit;

namespace Enterprise.Tests
{
    public class CachingTests
    {
        [Fact]
        public void ValueIsCachedWithinItsTimeToLiveAndFetchedAgainAfter()
        {
            var fetches = 0;
            // The fetch counter follows the slash, so getting "9/1" twice shows the second Get(3)
            // came from the cache without a second fetch.
            var cache = new QCache<int, string>("squares", key => (key * key).ToString() + "/" + ++fetches);
            Assert.Equal("9/1", cache.Get(3));
            Assert.Equal("9/1", cache.Get(3));
            Assert.Equal("16/2", cache.Get(4));

            // With a zero time to live no entry is fresh, so both Get(5) calls fetch and the
            // counter goes 3, then 4.
            cache.TimeToLive = TimeSpan.Zero;
            Assert.Equal("25/3", cache.Get(5));
            Assert.Equal("25/4", cache.Get(5));
        }

        [Fact]
        public void FailingFetchIsWrappedWithTheKey()
        {
            var cache = new QCache<string, int>("customer", key => throw new InvalidOperationException("no such " + key));
            var e = Assert.Throws<CacheFetchException>(() => cache.Get("K1"));
            Assert.Equal("K1", e.Key);
            Assert.Contains("customer", e.Message);
            Assert.IsType<InvalidOperationException>(e.InnerException);
        }
    }
}
