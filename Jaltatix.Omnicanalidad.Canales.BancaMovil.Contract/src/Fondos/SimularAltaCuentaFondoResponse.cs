using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class SimularAltaCuentaFondoResponse : BaseApiResponse
    {
        public string IdAnexo { get; set; }
        public Guid IdOperacion { get; set; }
        public string IdPrecontrato { get; set; }
    }
}
