using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    /// <summary>
    /// Both fields are filled only when the SCA process was started.
    /// </summary>
    public class IniciarOlvideClaveFirmaResponse
    {
        /// <summary>IdProcesoSca: en caso de que se haya lanzado el proceso sca</summary>
        public string IdProcesoSca { get; set; }
        /// <summary>En caso de que se haya lanzado el proceso sca</summary>
        public EstadoProcesoSca Estado { get; set; }
    }
}
