/*
 * BackendResult for a card's movement listing: limits, balances and payment figures as doubles,
 * plus the Movimientos list. Every DateTime field defaults to DateTime.MinValue until it is set.
 */
using System;
using System.Collections.Generic;

namespace TorteZa.Core.Models;

public class MovimientosTarjetaResponse : BackendResult
{
    public string Contrato { get; set; }

    public DateTime Fecha { get; set; }

    public string Modalidad { get; set; }

    public TipoTarjeta TipoTarjeta { get; set; }

    public double LimiteMensual { get; set; }

    public double SaldoInicial { get; set; }

    public double Dispuesto { get; set; }

    public double Disponible { get; set; }

    public string Tarjeta { get; set; }

    public int NumeroOrden { get; set; }

    /// <summary>
    /// Null until assigned rather than an empty list, so a response built without it has no list at
    /// all.
    /// </summary>
    public List<MovimientoTarjeta> Movimientos { get; set; }

    public double SaldoOperFinanciadas { get; set; }

    public double PorcentajePagoFraccionado { get; set; }

    public double ImporteMinimoFijo { get; set; }

    public double ReembolsoOperActual { get; set; }

    public DateTime FechaPagoOperActual { get; set; }

    public MovimientosTarjetaResponse()
    {
    }
}
