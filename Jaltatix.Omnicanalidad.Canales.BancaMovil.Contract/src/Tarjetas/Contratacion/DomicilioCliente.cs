/*
 * One client address with index, situation, postal code, street parts and a principal-address
 * flag.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Contratacion
{
    public class DomicilioCliente
    {
        /// <summary>
        /// Int index, reading 0 when unset.
        /// </summary>
        public int IndiceDomicilio { get; set; }
        public string Situacion { get; set; }
        public string CodigoPostal { get; set; }
        public string Direccion { get; set; }

        public string Portal { get; set; }
        public string Escalera { get; set; }
        public string Piso { get; set; }
        public string Puerta { get; set; }


        public bool EsDomicilioPrincipal { get; set; }
    }
}
