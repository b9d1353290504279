/*
 * Holds one value per key for a limited time: Get returns a stored entry until it expires,
 * otherwise calls the subclass's FetchValue and stores the result with an expiry of now plus
 * TimeToLive.
 */
using System;
using System.Collections.Generic;

namespace Fennotor.Utils.Caching
{
    public abstract class Cache<TKey, TValue>
    {
        public TimeSpan TimeToLive { get; set; } = TimeSpan.FromMinutes(10);

        private readonly string _description;
        private readonly Dictionary<TKey, CachedItem> _cachedItems = new Dictionary<TKey, CachedItem>();

        protected Cache(string description)
        {
            _description = description;
        }

        public TValue Get(TKey key)
        {
            // An entry is fresh only while its expiry is strictly later than the current UTC time;
            // an expired entry stays in the dictionary until it is overwritten below.
            if (_cachedItems.TryGetValue(key, out var cachedItem) && cachedItem.ExpiresAt > DateTimeOffset.UtcNow)
                {
                    return cachedItem.Value;
                }

            TValue fetchedValue;
            DateTimeOffset timeWhenExpires;
            try
            {
                fetchedValue = FetchValue(key);
            }
            catch (Exception e)
            {
                // Any fetch failure is wrapped, and nothing is stored, so the next Get for that
                // key fetches again.
                throw new CacheFetchException(_description, key, e);
            }
            timeWhenExpires = DateTimeOffset.UtcNow + TimeToLive;

            _cachedItems[key] = new CachedItem(fetchedValue, timeWhenExpires);
            return fetchedValue;
        }

        protected abstract TValue FetchValue(TKey key);

        private class CachedItem
        {
            public TValue Value { get; }
            public DateTimeOffset ExpiresAt { get; }

            public CachedItem(TValue value, DateTimeOffset expiresAt)
            {
                Value = value;
                ExpiresAt = expiresAt;
            }
        }
    }
}
