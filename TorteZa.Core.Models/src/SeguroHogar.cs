/*
 * Home insurance data split into four nested classes: DatosVivienda, MedidasSeguridad,
 * CapitalesAsegurados and Garantias. The outer class has no properties of its own, so it only
 * scopes these types, which are referenced as SeguroHogar.DatosVivienda and so on. Optional values
 * use nullable ints, so null stays distinct from 0.
 */
namespace TorteZa.Core.Models;

public class SeguroHogar
{
    public class DatosVivienda
    {
        /// <summary>
        /// Year fields are strings, while CodigoPostal and the surface areas are ints.
        /// </summary>
        public string AnyoConstruccion { get; set; }

        public string AnyoRehabilitacion { get; set; }

        public string CalidadConstruccion { get; set; }

        public int CodigoPostal { get; set; }

        public string Provincia { get; set; }

        public int MetrosCuadrados { get; set; }

        public int? MetrosCuadradosAnexos { get; set; }

        public bool SituadaNucleoUrbano { get; set; }

        public string TipoConstruccion { get; set; }

        public string TipoVivienda { get; set; }

        public string UsoVivienda { get; set; }

        public string Poblacion { get; set; }

        public string TipoVia { get; set; }

        public string NumPisoLetra { get; set; }

        public string NombreVia { get; set; }

        /// <summary>
        /// EntidadPrestamo and NumPrestamo are independent strings; nothing here clears or checks
        /// them when Prestamo is false.
        /// </summary>
        public bool Prestamo { get; set; }

        public string EntidadPrestamo { get; set; }

        public string NumPrestamo { get; set; }

        public DatosVivienda()
        {
        }
    }

    public class MedidasSeguridad
    {
        public bool Alarma { get; set; }

        public bool CajaFuerte { get; set; }

        public bool PuertaSeguridad { get; set; }

        public string ProteccionVentanasBalcones { get; set; }

        public MedidasSeguridad()
        {
        }
    }

    /// <summary>
    /// All amounts are whole ints; the three nullable ones can be left null, unlike Continente and
    /// Contenido, which default to 0.
    /// </summary>
    public class CapitalesAsegurados
    {
        public int Continente { get; set; }

        public int? JoyasCajaFuerte { get; set; }

        public int? JoyasFueraCajaFuerte { get; set; }

        public int Contenido { get; set; }

        public int? CapitalValorEspecial { get; set; }
   
        public CapitalesAsegurados()
        {
        }
    }

    public class Garantias
    {
        public int RecomposicionEstetica { get; set; }

        public int ResponsabilidadCivil { get; set; }

        public bool CoberturaAmpliacionMaterial { get; set; }

        public bool CoberturaAccidentes { get; set; }

        public bool CoberturaVehiculosEmbarcaciones { get; set; }

        /// <summary>
        /// A nullable count kept beside CoberturaVehiculosEmbarcaciones; the two are set separately
        /// and are not linked.
        /// </summary>
        public int? NumeroVehiculosEmbarcaciones { get; set; }

        public bool CoberturaPerros { get; set; }

        /// <summary>
        /// The dog fields hold up to two dogs, each with its own microchip code and description
        /// pair, alongside a nullable liability amount.
        /// </summary>
        public int? ResponsabilidadCivilPerrosPeligrosos { get; set; }

        public string CodigoMicroChipPerro1 { get; set; }

        public string CodigoMicroChipPerro2 { get; set; }

        public string DescripcionPerro1 { get; set; }

        public string DescripcionPerro2 { get; set; }

        public Garantias()
        {
        }
    }

    public SeguroHogar()
    {
    }
}
