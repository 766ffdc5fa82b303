/*
 * Tax periods: 0 for none, 1-12 equal to the calendar month number, 13-16 for quarters, 17 for the
 * year, and 18-20 for numbered periods.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    public enum TipoPeriodo
    {
        NoAplica = 0,
        Enero = 1,
        Febrero = 2,
        Marzo = 3,
        Abril = 4,
        Mayo = 5,
        Junio = 6,
        Julio = 7,
        Agosto = 8,
        Septiembre = 9,
        Octubre = 10,
        Noviembre = 11,
        Diciembre = 12,
        Trimestre1 = 13,
        Trimestre2 = 14,
        Trimestre3 = 15,
        Trimestre4 = 16,
        Anual = 17,
        Periodo1 = 18,
        Periodo2 = 19,
        Periodo3 = 20,
        /// <summary>
        /// Alias of NoAplica, so NotDefined is also 0 and the default.
        /// </summary>
        NotDefined = NoAplica
    }
}
