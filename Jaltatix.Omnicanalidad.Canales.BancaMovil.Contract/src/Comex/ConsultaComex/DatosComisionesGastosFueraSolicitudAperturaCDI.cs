namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex
{
    /// <summary>
    /// Datos de las comisiones y gastos fuera de una operación comex Solicitud de Apertura CDI
    /// </summary>
    public class DatosComisionesGastosFueraSolicitudAperturaCDI
    {
        ///<summary>
        /// El valor del tipo de los campos de comisiones y gastos
        ///</summary>
        public TipoPorCuentaDeSolicitudAperturaCDI TipoPorCuentaDe { get; set; }

        ///<summary>
        /// En el caso de que TipoPorCuentaDe sea OTRO, indicará el nombre de la contrapartida que pagará las comisiones y gastos fuera
        ///</summary>
        public string PorCuentaDeTexto { get; set; }
    }
}
