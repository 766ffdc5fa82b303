/*
 * Data-only description of one contract holder, with identifier strings, an int ordering number
 * and the holder's name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos
{
    public class TitularContrato
    {
        public string Nici { get; set; }

        public string Clalf { get; set; }

        public int Orden { get; set; }

        public string NombreTitular { get; set; }

        public string Nif { get; set; }
    }
}
