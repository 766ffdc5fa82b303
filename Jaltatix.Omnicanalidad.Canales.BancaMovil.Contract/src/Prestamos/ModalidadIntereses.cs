namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    /// <summary>
    /// Enumerado con las modalidades de interés: Indefinido, Fijo, Variable Cuota Blindada,
    /// Variable, Variable Nueva Cuota, Variable Cuota Segura, Fijo Bonificado asociados a
    /// un prestamo
    /// </summary>

    public enum ModalidadIntereses
    {
        /// <summary>
        ///  INDEFINIDO
        /// </summary>
        Indefinido = 0,
        /// <summary>
        /// FIJO
        /// </summary>
        Fijo =1,
        /// <summary>
        /// VARIABLE CUOTA BLINDADA
        /// </summary>
        VariableCuotaBlindada = 2,

        /// <summary>
        /// VARIABLE
        /// </summary>
        Variable = 3,

        /// <summary>
        /// VARIABLE NUEVA CUOTA
        /// </summary>
        VariableNuevaCuota = 4,

        /// <summary>
        /// VARIABLE CUOTA SEGURA
        /// </summary>
        VariableCuotaSegura = 5,

        /// <summary>
        /// FIJO BONIFICADO
        /// </summary>        
        FijoBonificado = 6,
    }
}
