/*
 * Provides the shared demo preamble: PreExecute waits one millisecond and then calls
 * SimulateErrorConnection, and ListAsync runs that preamble before passing all its arguments
 * unchanged to a new WebApiBaseService.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.Models;



namespace TorteZa.Core.Services
{
    public partial class BaseServiceDemo
    {

        public async Task PreExecute()
        {
            await Task.Delay(1);
            SimulateErrorConnection();
        }
        public async Task<List<T>> ListAsync<T>(string url, HttpMethodEnum oMethod, List<KeyValuePair<string, object>> lsParam = null,
          SignedTypeEnum mSignType = SignedTypeEnum.NONE, bool lEsAnonimo = false)
        {
            WebApiBaseService service = new WebApiBaseService();
            await PreExecute();
            return await service.ListAsync<T>(url, oMethod, lsParam, mSignType, lEsAnonimo);
        }
    }
}
