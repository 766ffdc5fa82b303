using TorteZa.Core.Constants.BancaMovil;
using TorteZa.Core.Services;
using TorteZa.Services.Entities;
using TorteZa.Services.Proxy;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Common;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Common.Response;    
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pagos.Response;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Operaciones holds the IdOperacion values in the order shown on the summary screen.
    /// </summary>
    public class MultiFirmaMultipleFirmaViewModelArgs : BaseViewModelArgs
    {
        public List<string> Operaciones { get; set; }
    }
}
