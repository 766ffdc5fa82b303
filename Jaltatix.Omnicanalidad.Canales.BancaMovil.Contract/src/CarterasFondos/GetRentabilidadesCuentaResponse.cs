using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarterasFondos
{
    /// <summary>
    /// Returns and asset evolution of a portfolio account. Both lists start empty and are never
    /// null by default.
    /// </summary>
    public  class GetRentabilidadesCuentaResponse :BaseApiResponse
    {
        /// <summary>
        /// Indica el código de la Cartera Modelo a la que está asociada la cuenta.
        /// ‘200’ Cartera Modelo sin riesgo.
        /// ‘030’ Cartera Modelo CT08.
        /// ‘100’ Cartera Modelo moderado ES0154.
        /// ‘210’ Cartera Modelo Prudente.
        /// ‘220’ Cartera Modelo Moderado ES0370.
        /// ‘230’ Cartera Modelo Tradicional.
        /// ‘040’ Cartera Modelo Arriesgado ES0630.
        /// ‘050’ Cartera Modelo Agresivo RV.
        /// ‘001’ Cartera Modelo PP Tradicional.
        /// ‘020’ Cartera Modelo PP Benchmark.
        /// ‘300’ Cartera No Válida
        /// </summary>
        public CarteraModelo CarteraModelo { get; set; }

        /// <summary>
        /// Description of the model portfolio given in CarteraModelo.
        /// </summary>
        public string DescripcionCarteraModelo { get; set; }

        /// <summary>
        /// Rentabilidad media simple aritmética de la cartera modelo para el histórico (obtenida desde el principio del contrato,
        /// cambios/traspasos de modelo)
        /// </summary>
        public decimal? RentabilidadHistorica { get; set; }

        /// <summary>
        /// Rentabilidad media simple aritmética de la cartera modelo en el periodo del año de la versión de la cartera modelo actualmente asignada a la
        /// cuenta (incluye comisiones de depósito y TER, no incluye comisiones retrocedidas por fondos, si el cliente ha escogido la opción de
        /// retrocesiones como abono en su cuenta. El número de decimales a mostrar es inmaterial.
        /// </summary>
        public decimal? RentabilidadAnyoActual { get; set; }

        /// <summary>
        /// Rentabilidad media simple aritmética de la cartera modelo en 12 meses de acuerdo con la versión de la cartera modelo
        /// actualmente asignada a la cuenta (incluye comisiones de depósito y TER, no incluye comisiones retrocedidas por fondos, si
        /// el cliente ha escogido la opción de retrocesiones como abono en su cuenta. El número de decimales a mostrar es inmaterial.
        /// </summary>
        public decimal? RentabilidadDoceMeses { get; set; }

        /// <summary>
        /// Primer titular de la cuenta
        /// </summary>
        public string NombrePrimerTitular { get; set; }

        /// <summary>
        /// Código de cuenta con formato: OOOO-0000-C-NNNNNNNNNN (sin guiones).
        /// OOOO=Código de oficina que abrió la cuenta.
        /// A partir del 01/01/2016 siempre será 3059
        /// C=Dígito de control
        /// NNNNNNNNNN=Número de cuenta
        /// </summary>
        public string CuentaFondos { get; set; }

        /// <summary>
        /// Indica el saldo del patrimonio calculado con la valoración de los fondos corregido por minusvalías/plusvalías.
        /// </summary>
        public decimal? SaldoPatrimonio { get; set; }

        /// <summary>
        /// Evolucion patrimonial de la cuenta de carteras en de los 6 últimos meses
        /// </summary>
        public IEnumerable<EvolucionPatrimonialDto> EvolucionPatrimonial { get; set; } = new List<EvolucionPatrimonialDto>();

        /// <summary>
        /// Evolucion de la rentabilidad en los tres ultimos trimestres y en los tres ultimos años
        /// </summary>
        public IEnumerable<RentabilidadHistoricaDto> DatosRentabilidadHistorica { get; set; } = new List<RentabilidadHistoricaDto>();
    }
}
