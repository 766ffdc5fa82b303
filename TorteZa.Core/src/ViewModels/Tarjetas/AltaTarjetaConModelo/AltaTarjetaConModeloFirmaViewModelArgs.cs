/*
 * Carries an operation Guid, card text values and the contracting operation data as arguments for
 * a view model.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using System;

namespace TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModelo;

public class AltaTarjetaConModeloFirmaViewModelArgs : BaseViewModelArgs
{
    public Guid IdOperacion { get; set; }
    public string PlasticoTarjeta { get; set; }
    public DatosOperacionContratacionTarjeta DatosOperacion { get; set; }
    public string NumeroTarjetaAnulada { get; set; }
}
