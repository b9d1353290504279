/*
 * Builds a QCache whose fetch function logs each fetch and throws for negative keys, and sets a
 * one-second TimeToLive. It reads key 1 twice, waits 1.1 s, and reads key 1 again. It then reads
 * key -1 and prints the CacheFetchException it catches, with that exception's key and the type of
 * its inner exception.
 */
using System;
using System.Threading;
using Fennotor.Utils.Caching;

namespace CachingExample
{
    class Program
    {
        static void Main(string[] args)
        {
            var cache = new QCache<int, string>("customer name", key =>
            {
                Console.WriteLine($"  fetching customer {key}");
                if (key < 0)
                    throw new ArgumentOutOfRangeException(nameof(key));
                return $"Customer {key} ({DateTime.Now:HH:mm:ss.fff})";
            });
            cache.TimeToLive = TimeSpan.FromSeconds(1);

            Console.WriteLine(cache.Get(1));
            Console.WriteLine(cache.Get(1));
            // The pause is 100 ms longer than TimeToLive, so the entry fetched first is past its
            // lifetime by the third Get.
            Thread.Sleep(1100);
            Console.WriteLine(cache.Get(1));
            try
            {
                cache.Get(-1);
            }
            catch (CacheFetchException e)
            {
                Console.WriteLine($"{e.Message} (key {e.Key}: {e.InnerException.GetType().Name})");
            }
        }
    }
}
