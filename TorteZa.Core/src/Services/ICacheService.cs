/*
 * Contract for a cache kept in files. Each GetData overload takes a key, a lifetime in seconds and
 * a delegate that produces fresh data, with an optional password and optional second delegate. The
 * NoCache variants run the delegates without a key or lifetime. Lower-level members check
 * validity, read or save entries, clear files, extend expiry and pause caching for a set time.
 */
using System;
using System.Threading.Tasks;

using TorteZa.Core.Models;

namespace TorteZa.Core.Services
{
    public interface ICacheService
    {
        Task<TData> GetData<TData>(string fileKey, double timeoutInSeconds, Func<Task<TData>> actionExecution);

        Task<TData> GetData<TData>(string fileKey, double timeoutInSeconds, Func<Task<TData>> actionExecution, string password);

        Task<TData> GetData<TData>(string fileKey, double timeoutInSeconds, Func<Task<TData>> actionExecution, Func<Task<TData>> jaltatixActionExecution, string password = "");

        Task<TData> GetDataNoCache<TData>(Func<Task<TData>> actionExecution, Func<Task<TData>> jaltatixActionExecution = null);

        Task<TData> GetPfmDataNoCache<TData>(Func<Task<TData>> actionExecution, Func<Task<TData>> jaltatixActionExecution = null);

        Task<TData> GetDataCacheJaltatix<TData>(string fileKey, double timeoutInSeconds, Func<Task<TData>> actionExecution, bool encryptedCache = true);

        Task<TData> GetDataNoCacheJaltatix<TData>(Func<Task<TData>> actionExecution);

        Task ClearPrivateData(string filename);
        Task<bool> IsValidCache(string filename, double timeoutInSeconds, bool encryptedCache);
        Task SaveDataToCache<TData>(TData input, string fileKey, double timeoutInSeconds, string password);
        Task<Cache<TData>> ReadCache<TData>(string fileKey, string password);
        /// <summary>
        /// The time is given in seconds, matching the timeouts of the GetData overloads.
        /// </summary>
        void DisableCacheTemporarily(double timeInSeconds);
        /// <summary>
        /// The extension is in seconds, given as a long, and the file must be marked as private or
        /// public.
        /// </summary>
        Task OverrideCacheExpirationDate(string filename, bool isPrivateFile, long extendExpirationInSeconds);
        Task ClearAllProducts();
    }
}
