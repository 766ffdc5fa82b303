/*
 * Holds one signed-document row for binding: reference, title, date, a date-visibility flag, a
 * localized signature-status text and a detail command. CreateFrom builds a row from a
 * ContratoDocumento and maps its Estado code to a localized status label.
 */
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels.Common;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class DocumentoConFirmaListItemViewModel : ParcialBaseViewModel
{
    private string _referencia;
    public string Referencia
    {
        get => _referencia;
        set => SetProperty(ref _referencia, value);
    }

    private string _titulo;
    public string Titulo
    {
        get => _titulo;
        set => SetProperty(ref _titulo, value);
    }

    private string _estadoFirma;
	public string EstadoFirma
    {
        get => _estadoFirma;
        set => SetProperty(ref _estadoFirma, value);
    }

    /// <summary>
    /// Defaults to today, but CreateFrom always overwrites it.
    /// </summary>
    private DateTime _fecha = DateTime.Today;
	public DateTime Fecha
	{
		get => _fecha;
		set => SetProperty(ref _fecha, value);
	}

	private bool _fechaVisible;
	public bool FechaVisible
	{
        get => _fechaVisible;
        set => SetProperty(ref _fechaVisible, value);
    }

    /// <summary>
    /// Not created in this class, so it stays null until whoever builds the row assigns it.
    /// </summary>
    private IMvxAsyncCommand<DocumentoConFirmaListItemViewModel> _mostrarDetalleCommand;
	public IMvxAsyncCommand<DocumentoConFirmaListItemViewModel> MostrarDetalleCommand
	{
		get => _mostrarDetalleCommand;
		set => SetProperty(ref _mostrarDetalleCommand, value);
    }

    /// <summary>
    /// A missing Fecha is replaced by a fixed fallback value, so rows never hold an empty date;
    /// FechaVisible is set false for every row built here.
    /// </summary>
    internal static DocumentoConFirmaListItemViewModel CreateFrom(
		ContratoDocumento doc)
	{
		var item = new DocumentoConFirmaListItemViewModel
		{
			Referencia = doc.IdHistorico,
			Titulo = doc.Titulo,
			Fecha = doc.Fecha ?? new DateTime(2000, 1, 1),
			FechaVisible = false
		};

		//1: Pendiente de firmar
		//2: Completado
		//7 Documento denegado
		switch (doc.Estado) 
        {
            case "1":
				item.EstadoFirma = item.GetLocalizedText("EstadoFirma_Pendientes");				
				break;
			case "2":
				item.EstadoFirma = item.GetLocalizedText("EstadoFirma_Completado");
				break;
			case "7":
				item.EstadoFirma = item.GetLocalizedText("EstadoFirma_Denegadas");
				break;
			default:
				item.EstadoFirma = item.GetLocalizedText("EstadoFirma_SinIniciar");
				break;
			
        }

		return item;
	}

}
