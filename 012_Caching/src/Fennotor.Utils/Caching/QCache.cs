/*
 * Adapts Cache to a delegate: each fetch for a missing or expired key calls the supplied function
 * with that key.
 */
using System;

namespace Fennotor.Utils.Caching
{
    public sealed class QCache<TKey, TValue> : Cache<TKey, TValue>
    {
        private readonly Func<TKey, TValue> _fetchFunc;

        public QCache(string description, Func<TKey, TValue> fetchFunc)
            : base(description)
        {
            _fetchFunc = fetchFunc;
        }

        protected override TValue FetchValue(TKey key) => _fetchFunc.Invoke(key);
    }
}
