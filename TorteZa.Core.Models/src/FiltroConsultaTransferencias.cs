/*
 * Transfer search filter in which the dates and the three selection flags are nullable, so null is
 * kept apart from false or a real date; the amount bounds are strings.
 */
using System;

namespace TorteZa.Core.Models;

public class FiltroConsultaTransferencias
{
    public DateTime? FechaDesde { get; set; }

    public DateTime? FechaHasta { get; set; }

    /// <summary>
    /// Kept as text, so this class does no numeric parsing of ImporteDesde or ImporteHasta.
    /// </summary>
    public string ImporteDesde { get; set; }

    public string ImporteHasta { get; set; }

    public bool? TraspasosSeleccionado { get; set; }

    public bool? TransferenciasSeleccionado { get; set; }

    public bool? TransferenciasInmediatasSeleccionado { get; set; }

    public string ConceptoTransferencia { get; set; }

    public FiltroConsultaTransferencias()
    {
    }
}
