namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// Calse que representa un producto para el perfilado.
    /// </summary>
    public class PerfiladoProducto
    {
        /// <summary>
        /// Obtiene  o establece si está oculto en el buzón.
        /// </summary>
        public bool OcultoBuzon { get; set; }

        /// <summary>
        /// Obtiene o establece la clase de cuenta o tarjeta
        /// </summary>
        public string ClaseCuenta { get; set; }

        /// <summary>
        /// Obtiene o establece el número de cuenta o tarjeta
        /// </summary>
        public string Numero { get; set; }

        /// <summary>
        /// Obtiene o establece el alias de la cuenta o tarjeta.
        /// Si es visible se devuelve un alias enmascarado.
        /// </summary>
        public string Alias { get; set; }        
               
        /// <summary>
        /// Indica el orden en que se deben mostrar.
        /// Cuanto menor sea el número mayor relevancia se considera.
        /// </summary>
        public int? Orden { get; set; }

        /// <summary>
        /// Obtiene  o establece si es consultable.
        /// </summary>
        public bool EsConsultable { get; set; }

        /// <summary>
        /// Obtiene  o establece si es operable.
        /// </summary>
        public bool EsOperable { get; set; }

        /// <summary>
        /// Obtiene  o establece si está oculto.
        /// </summary>
        public bool Oculto { get; set; }
    }
}
