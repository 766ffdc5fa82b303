namespace TorteZa.Core.Models
{
    /// <summary>
    /// Where a section of operations is shown; one value per section that the operations are built
    /// for.
    /// </summary>
    public enum ContextoOperacion
    {
        Destacadas,
        Cuentas,
        Movimientos,
        Tarjetas,
        MovimientosAgendaTarjeta,
        Valores,
        DetalleValores,
        Fondos,
        DetalleOrdenes,
        DetalleFondos,
        Pensiones,
        PensionesPse,
        DetallePensiones,
        Prestamos,
        Seguros,
        Impuestos,
        Consulta,
        // The card screen's operations: those of the cards' section.
        TarjetasExpandidas = Tarjetas
    }
}
