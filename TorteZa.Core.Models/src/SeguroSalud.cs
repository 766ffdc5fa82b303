/*
 * Health insurance data whose nested Asegurado extends DatosAsegurado with Genero and a nested
 * DatosDomicilio address; the outer class has no members of its own. Here CodigoPostal is a
 * string, unlike the int in SeguroHogar.DatosVivienda.
 */
namespace TorteZa.Core.Models;

public class SeguroSalud
{
    public class Asegurado : DatosAsegurado
    {
        public class DatosDomicilio
        {
            public string Poblacion { get; set; }

            public string CodigoPostal { get; set; }

            public string NombreVia { get; set; }

            public string TipoVia { get; set; }

            public string NumeroPisoLetra { get; set; }

            public string Provincia { get; set; }

            public DatosDomicilio()
            {
            }
        }

        public string Genero { get; set; }

        public DatosDomicilio Domicilio { get; set; }

        public Asegurado()
        {
        }
    }

    public SeguroSalud()
    {
    }
}
