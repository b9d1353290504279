/*
 * Signals a failed cache fetch, exposing the requested key and keeping the original error as the
 * inner exception.
 */
using System;

namespace Fennotor.Utils.Caching
{
    public class CacheFetchException : Exception
    {
        public object Key { get; }

        public CacheFetchException(string description, object key, Exception innerException)
            : base($"Error fetching {description} with key '{key}'! See inner exception for details.", innerException)
        {
            Key = key;
        }
    }
}
