/*
 * Holds the data collected while sending cash: recipient, address, amount, source account and the
 * service's response; the confirmation and detail screen arguments both carry it between wizard
 * steps.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;
using System.Linq;

namespace TorteZa.Core.ViewModels
{
    public class CorreosCashFormularioEnvio
    {
        public TipoOrden TipoEnvio { get; set; }
        public string Nombre { get; set; }
        public string PrimerApellido { get; set; }
        public string SegundoApellido { get; set; }
        public string Direccion { get; set; }
        public string ComplementoDireccion { get; set; }
        public string CodigoPostal { get; set; }
        public string Localidad { get; set; }
        public AmountViewModel Importe { get; set; }
        public string Cuenta { get; set; }
        public string AliasCuenta { get; set; }
        public EnviarEfectivoCorreosCashResponse IniciarEnviarResponse { get; set; }
        public string Localizador { get; set; }
        public bool EsRepeticion { get; set; }
        /// <summary>
        /// Blank or whitespace parts are skipped, so Nombre "A", an empty PrimerApellido and
        /// SegundoApellido "C" give "A C" with one space; all parts blank give an empty string.
        /// </summary>
        public string NombreCompleto => string.Join(" ", new string[] { Nombre, PrimerApellido, SegundoApellido }.Where(s => !string.IsNullOrWhiteSpace(s)).ToArray());
        public string DireccionCompleta => string.Join(" ", new string[] { Direccion, ComplementoDireccion }.Where(s => !string.IsNullOrWhiteSpace(s)).ToArray());
    }
}
