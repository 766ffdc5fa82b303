using TorteZa.Core.Helpers;
using TorteZa.Core.Messages;
using TorteZa.Core.Models;
using MvvmCross;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.Services
{
    /// <summary>
    /// Serves data from file caches with expiry, falls back to a stale cache offline, and shares
    /// one running task among identical concurrent requests.
    /// </summary>
    public class CacheService : ICacheService
    {
        private readonly IFileService _fileService;
        private readonly IConnectivityService _connectivity;
        private readonly MvvmCross.Plugin.Messenger.IMvxMessenger _messenger;
        /// <summary>
        /// Holds in-flight tasks by request key; entries are removed when they finish, so it shares
        /// requests but stores no results.
        /// </summary>
        private ConcurrentDictionary<string, object> _internalCachedTasks = new ConcurrentDictionary<string, object>();
        private bool IsCacheEnabled { get; set; } = true;
        private readonly IConnectivityService _connectivityService;

        public CacheService()
        {
            _fileService = Mvx.IoCProvider.Resolve<IFileService>();
            _connectivity = Mvx.IoCProvider.Resolve<IConnectivityService>();
            _connectivityService = Mvx.IoCProvider.Resolve<IConnectivityService>();
            _messenger = Mvx.IoCProvider.Resolve<MvvmCross.Plugin.Messenger.IMvxMessenger>();
        }

        public Task<TData> GetData<TData>(string fileKey, double timeoutInSeconds, Func<Task<TData>> actionExecution)
        {
            return GetData(fileKey, timeoutInSeconds, actionExecution, null, "");
        }

        public Task<TData> GetData<TData>(string fileKey, double timeoutInSeconds, Func<Task<TData>> actionExecution, string password = "")
        {
            return GetData(fileKey, timeoutInSeconds, actionExecution, null, password);
        }

        public Task<TData> GetData<TData>(string fileKey, double timeoutInSeconds, Func<Task<TData>> actionExecution, Func<Task<TData>> jaltatixActionExecution, string password = "")
        {
            // The key is the delegate's declaring type and method plus its captured closure serialized
            // to JSON; two calls with the same method and equal captured values share one task. A
            // static lambda with a null target still gets a key.
            var key = $"{actionExecution.Method.DeclaringType}.{actionExecution.Method}{JsonConvert.SerializeObject(actionExecution.Target)}";

            return GetDataConcurrency(key, () => GetDataCache(fileKey, timeoutInSeconds, actionExecution, jaltatixActionExecution, password));
        }

        private async Task<TData> GetDataCache<TData>(string fileKey, double timeoutInSeconds, Func<Task<TData>> actionExecution, Func<Task<TData>> jaltatixActionExecution, string password)
        {
            // The cache is read before deciding anything, so the stale copy is at hand for the
            // offline and null-result cases below.
            Cache<TData> dataStored = await ReadCache<TData>(fileKey, password);

            // Si la password no esta vacia se sobreescribe el parametro de IsCacheEnabled (sep 2024, ficheros de Movimientos en Privado con fichero Visible)
            var overrideCacheEnabled = !string.IsNullOrEmpty(password);

            if (IsCacheEnabled || overrideCacheEnabled)
            {
                if (dataStored != null)
                {
                    // Example: saved at 10:00:00 with 300 seconds stays fresh until 10:05:00; the
                    // age check uses local time.
                    if (dataStored.DateTimeSaved.AddSeconds(timeoutInSeconds) > DateTime.Now)
                    {
                        return dataStored.Data;
                    }
                }
            }

            // Offline with any cached copy, even an expired one, returns it and announces the lack
            // of connection; with no copy it throws.
            if (!_connectivity.ConnectionEnabled())
            {
                if (dataStored != null)
                {
                    _messenger.Publish(new NoConnectionMessage(this, ConnStatus.NoConnection));
                    return dataStored.Data;
                }
                else
                {
                    throw new ConnTalvotixException(ConnStatus.NoConnection);
                }
            }

            TData data = default(TData);

            // The newer call is tried only when a secondary call was given and the user holds an
            // identity token; otherwise the legacy call runs.
            if (jaltatixActionExecution != null && !string.IsNullOrWhiteSpace(App.Usuario?.TokenIdentity))
            {
                try
                {
                    data = await jaltatixActionExecution();
                }
                catch (Exception)
                {
                    // The condition is always true in this branch, so any failure falls back to
                    // the legacy call and the throw is never reached.
                    if (jaltatixActionExecution != null)
                    {
                        // Si ha fallado, probamos con el WS legacy
                        data = await actionExecution();
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            else
            {
                data = await actionExecution();
            }

            // A null result is not cached; the previous copy, even expired, is returned instead.
            if ((IsCacheEnabled || overrideCacheEnabled) && data != null)
            {
                await SaveDataToCache(data, fileKey, timeoutInSeconds, password);
            }
            else
            {
                if (dataStored != null)
                    data = dataStored.Data;
            }

            return data;
        }

        public Task SaveDataToCache<TData>(TData input, string fileKey, double timeoutInSeconds, string password)
        {
            return Task.Run(() =>
            {
                //delete previous file

                Cache<TData> cacheData = new Cache<TData>()
                {
                    CacheKey = fileKey,
                    Data = input,
                    DateTimeSaved = DateTime.Now,
                    TimeoutInSeconds = timeoutInSeconds
                };

                // The old file is deleted first; if the write then fails, no cache for this key
                // remains.
                _fileService.DeleteFile(fileKey, !string.IsNullOrEmpty(password));

                // Without a password the package name serves as the file key, so those files are
                // readable without the user's data.
                if (string.IsNullOrEmpty(password))
                {
                    _fileService.WriteTextFile(fileKey, cacheData, Mvx.IoCProvider.Resolve<IPackageNameService>().GetPackageName());
                }
                else
                {
                    _fileService.WriteTextFile(fileKey, cacheData, password);
                }

            });
        }

        public Task ClearPrivateData(string filename)
        {
            // Deletes a file in the private area; errors are logged rather than thrown to the
            // caller.
            return Task.Run(() =>
            {
                _fileService.DeleteFile(filename, true);
            }).LogExceptions();
        }

        public Task ClearAllProducts()
        {
            // These names must match the fileKey values used when products are cached, or the
            // stale files will survive.
            var productosFiles = new List<string>() { "mis_productos_posicionglobal_ahorro.txt", "mis_productos_posicionglobal_financiacion.txt", "mis_productos_posicionglobal_inversion.txt", "mis_productos_posicionglobal_seguros.txt", "mis_productos.txt", "productos.txt", "cuentas.txt", "tarjetas.txt" };
            return Task.Run(() =>
            {
                foreach (var productFile in productosFiles)
                {
                    _fileService.DeleteFile(productFile, true);
                }
            }).LogExceptions();
        }

        public Task<Cache<TData>> ReadCache<TData>(string fileKey, string password)
        {
            // Read errors are handled by LogExceptions, and the caller treats a null result as "no
            // cache".
            return Task.Run(() =>
            {
                Cache<TData> dataStored;
                if (string.IsNullOrEmpty(password))
                {
                    dataStored = _fileService.ReadTextFile<Cache<TData>>(fileKey, Mvx.IoCProvider.Resolve<IPackageNameService>().GetPackageName());
                }
                else
                {
                    dataStored = _fileService.ReadTextFile<Cache<TData>>(fileKey, password);
                }
                return dataStored;
            }).LogExceptions();
        }

        public Task<TData> GetDataNoCache<TData>(Func<Task<TData>> actionExecution, Func<Task<TData>> jaltatixActionExecution = default)
        {
            var key = $"{actionExecution.Method.DeclaringType}.{actionExecution.Method}{JsonConvert.SerializeObject(actionExecution.Target)}";

            return GetDataConcurrency(key, () => GetDataNoCache(actionExecution, jaltatixActionExecution, true));
        }

        public Task<TData> GetPfmDataNoCache<TData>(Func<Task<TData>> actionExecution, Func<Task<TData>> jaltatixActionExecution = default)
        {
            var key = $"{actionExecution.Method.DeclaringType}.{actionExecution.Method}{JsonConvert.SerializeObject(actionExecution.Target)}";

            return GetDataConcurrency(key, () => GetDataNoCache(actionExecution, jaltatixActionExecution, false));
        }

        /// <summary>
        /// La idea de esta implementacion es que la ultima llamada siempre termine ganando y se actualiza en la cache.
        ///
        /// Queda pendiente, cuando se llame nuevamente por la misma key, si es conveniente relanzar la ejecucion (para actualizar la cache) o solo hacerlo si ha
        /// finalizado la ejecucion anterior. Es dificil asequrar cual es la ultima peticion al no tener un dato como TimeStamp en la cache. Entonces, solo se ejecutaria
        /// un nuevo hilo en caso de que anteriormente haya finalizado.
        /// </summary>
        /// <typeparam name="TData"></typeparam>
        /// <param name="key"></param>
        /// <param name="actionExecution"></param>
        /// <returns></returns>
        private Task<TData> GetDataConcurrency<TData>(string key, Func<Task<TData>> actionExecution)
        {
            // Recuperamos la task con la misma key (Expresión lambda del actionExecution)
            if (_internalCachedTasks.TryGetValue(key, out var taskObject))
            {
                return (Task<TData>)taskObject;
            }
            else
            {
                // The action starts before the task is stored, so a fast synchronous completion
                // can remove the entry before it is added, leaving a finished task that is
                // returned until removed again.
                var task = actionExecution();

                // Añadimos la task a la cache o porque no existia o porque la task ha finalizado
                _internalCachedTasks.TryAdd(key, task);

                // Removal runs on success, failure or cancel, so a failed request is not replayed
                // to later callers.
                task.ContinueWith(
                    (t) => _internalCachedTasks.TryRemove(key, out object o),
                    TaskContinuationOptions.None);

                return task;
            }
        }

        /// <summary>
        /// Never reads or writes a cache; with refrescaSesion set, each legacy call first resets
        /// the session refresh timer.
        /// </summary>
        private async Task<TData> GetDataNoCache<TData>(Func<Task<TData>> actionExecution, Func<Task<TData>> jaltatixActionExecution, bool refrescaSesion)
        {
            if (!_connectivity.ConnectionEnabled())
            {
                throw new ConnTalvotixException(ConnStatus.NoConnection);
            }

            if (jaltatixActionExecution != null && !string.IsNullOrWhiteSpace(App.Usuario?.TokenIdentity))
            {
                try
                {
                    return await jaltatixActionExecution();
                }
                catch (Exception ex)
                {
                    // Si ha fallado, probamos con el WS legacy
                    if (refrescaSesion)
                        SesionPlataformaRefrescada();
                    return await actionExecution();
                }

            }
            else
            {
                if (refrescaSesion)
                    SesionPlataformaRefrescada();
                return await actionExecution();
            }
        }

        private void SesionPlataformaRefrescada()
        {
            // Si ya se ha accedido, el timer se reinicia para reiniciar la llamada a svrefresh
            if (App.Usuario != null)
                Mvx.IoCProvider.Resolve<ISessionService>().ResetTimerRefreshToken();
        }

        public Task<TData> GetDataNoCacheJaltatix<TData>(Func<Task<TData>> actionExecution)
        {
            var key = $"{actionExecution.Method.DeclaringType}.{actionExecution.Method}{JsonConvert.SerializeObject(actionExecution.Target)}";

            return GetDataConcurrency(key, () => GetDataFromJaltatixNoCache(actionExecution));
        }

        public Task<TData> GetDataCacheJaltatix<TData>(string fileKey, double timeoutInSeconds, Func<Task<TData>> actionExecution, bool encryptedCache = true)
        {
            var key = $"{actionExecution.Method.DeclaringType}.{actionExecution.Method}{JsonConvert.SerializeObject(actionExecution.Target)}";

            return GetDataConcurrency(key, () => GetDataFromJaltatixCache(fileKey, timeoutInSeconds, actionExecution, encryptedCache));
        }

        private async Task<TData> GetDataFromJaltatixNoCache<TData>(Func<Task<TData>> actionExecution)
        {
            if (!_connectivity.ConnectionEnabled())
            {
                throw new ConnTalvotixException(ConnStatus.NoConnection);
            }

            var result = await actionExecution();

            return result;
        }

        private async Task<TData> GetDataFromJaltatixCache<TData>(string fileKey, double timeoutInSeconds, Func<Task<TData>> actionExecution, bool encryptedCache)
        {
            // The encrypted cache uses the user code as password and needs a signed-in user;
            // otherwise the empty password selects the package-name key.
            string password = encryptedCache ? App.Usuario.CodigoUsuario : "";
            Cache<TData> dataStored = await ReadCache<TData>(fileKey, password);    

            if (dataStored != null)
            {
                if (dataStored.DateTimeSaved.AddSeconds(timeoutInSeconds) > DateTime.Now)
                {
                    return dataStored.Data;
                }
            }

            if (!_connectivity.ConnectionEnabled())
            {
                if (dataStored != null)
                {
                    _messenger.Publish(new NoConnectionMessage(this, ConnStatus.NoConnection));


                    return dataStored.Data;
                }
                else
                {
                    throw new ConnTalvotixException(ConnStatus.NoConnection);
                }
            }

            // Unlike GetDataCache, the result is saved even when null, and the cache-disabled flag
            // is ignored.
            TData data = await actionExecution();

            await SaveDataToCache(data, fileKey, timeoutInSeconds, password);

            return data;
        }

        /// <summary>
        /// Comprueba fichero de cache expirado o no
        /// </summary>
        /// <param name="filename">Nombre del fichero de cache</param>
        /// <param name="timeoutInSeconds">Timeout en segundos del posible fichero de cache existente</param>
        /// <param name="encryptedCache">True si el fichero se encuentra cifrado con el usuario</param>
        /// <returns>True si el fichero de cache existe y no esta expirado. En caso contrario retorna false</returns>
        public async Task<bool> IsValidCache(string filename, double timeoutInSeconds, bool encryptedCache)
        {
            // Mirrors ReadCache's choice of key; reading as object only checks presence and age,
            // not the data type.
            string password = encryptedCache ? App.Usuario.CodigoUsuario : Mvx.IoCProvider.Resolve<IPackageNameService>().GetPackageName();    

            // Se comprueba si el fichero de Cache existe y esta en vigor
            Cache<object> dataStored = await ReadCache<object>(filename, password);
            bool isValidCache = dataStored != null && dataStored.DateTimeSaved.AddSeconds(timeoutInSeconds) > DateTime.Now;

            return isValidCache;
        }

        #region CacheDiabled Timer

        private Helpers.Timer CacheDisabledTimer { get; set; }
        private int CacheDisabledTimeoutMillis { get; set; }

        /// <summary>
        /// Habilita y deshabilita de forma temporal cacheService
        /// </summary>
        /// <param name="timeInSeconds">would be the value 60.0 for 60 seconds</param>
        public void DisableCacheTemporarily(double timeInSeconds)
        {
            // Zero or negative durations leave caching as it was.
            if (timeInSeconds <= 0) return;

            // Example: 2.5 seconds becomes 2500 ms; values above about 24.8 days overflow Int32
            // and throw.
            CacheDisabledTimeoutMillis = Convert.ToInt32(timeInSeconds * 1000);

            // Disposing the running timer means a second call restarts the countdown instead of
            // letting the earlier one re-enable caching early.
            if (CacheDisabledTimer != null)
            {
                CacheDisabledTimer.Dispose();
            }

            // start: disable cache
            IsCacheEnabled = false;

            ResetTimerCacheDisabledTimer();
        }
        /// <summary>
        /// Instanciate the Timer that re-enables the cache after the timeout
        /// </summary>
        private void ResetTimerCacheDisabledTimer()
        {
            // The period equals the due time, so the callback repeats; it only sets the flag to
            // true, which is harmless to repeat.
            CacheDisabledTimer = new Helpers.Timer(
                                  new Helpers.TimerCallback(
                                             async state =>
                                             {
                                                //un-lock cache enabled
                                                IsCacheEnabled = true;
                                             }),
                                  null,
                                  CacheDisabledTimeoutMillis,
                                  CacheDisabledTimeoutMillis);
        }
        #endregion

        /// <summary>
        /// Actualizar expiracion del fichero.
        /// </summary>
        public async Task OverrideCacheExpirationDate(string filename, bool isPrivateFile, long extendExpirationInSeconds)
        {
            // Negative extensions are ignored; zero makes the file count as expired right away.
            if (string.IsNullOrEmpty(filename) || extendExpirationInSeconds < 0)
            {
                return;
            }
            var password = Mvx.IoCProvider.Resolve<IPackageNameService>().GetPackageName();

            if (isPrivateFile)
            {
                password = App.Usuario.CodigoUsuario;
            }

            // establecemos la fecha
            Cache<object> cacheData = await ReadCache<object>(filename, password);

            if (cacheData == null)
            {
                return;
            }

            cacheData.TimeoutInSeconds = extendExpirationInSeconds;
            cacheData.DateTimeSaved = DateTime.Now;

            // Written without a prior delete and synchronously, unlike SaveDataToCache.
            _fileService.WriteTextFile(filename, cacheData, password);
        }
    }
}
