/*
 * One insurer entry: its DGS number, its name and its deposit entity, all held as plain strings.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class AseguradorasPPADto
    {
        public string NumeroDGSAseguradora { get; set; }
        public string NombreAseguradora { get; set; }
        public string EntidadDeposito { get; set; }
    }
}
