/*
 * Holds one account holder's details, including the relation number, identifiers, an address
 * indicator and whether this holder is the main one.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    public class TitularDetalle
    {
        public string Titularidad { get; set; }
        public string NumeroRelacion { get; set; }
        public string Nombre { get; set; }
        public string Nif { get; set; }
        public string Nici { get; set; }
        public string Clalf { get; set; }
        public int IndicadorDomicilio { get; set; }
        public string Codigo { get; set; }
        public bool EsTitularPrincipal { get; set; }
    }
}
