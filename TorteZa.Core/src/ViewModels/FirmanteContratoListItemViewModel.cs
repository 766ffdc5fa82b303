/*
 * Bindable row for one signer: name and DNI values with editable label texts, plus FirmaCompletada
 * and NoFirma flags, each raising change notification through SetProperty.
 */
using TorteZa.Core.ViewModels.Common;

namespace TorteZa.Core.ViewModels;

public class FirmanteContratoListItemViewModel : ParcialBaseViewModel
{
    /// <summary>
    /// The label defaults are fixed strings, not localized text, and stay so unless a caller sets
    /// NombreTitle or DniTitle.
    /// </summary>
    private string _nombreTitle = "Nombre";
    private string _dniTitle = "DNI";
	private string _nombre;
	public string Nombre
	{
		get => _nombre;
		set => SetProperty(ref _nombre, value);
	}

    public string NombreTitle
	{
		get => _nombreTitle;
		set => SetProperty(ref _nombreTitle, value);
	}

    private string _dni;
	public string Dni
	{
		get => _dni;
		set => SetProperty(ref _dni, value);
	}

    public string DniTitle
	{
		get => _dniTitle;
		set => SetProperty(ref _dniTitle, value);
	}

	private bool _firmaCompletada;
	public bool FirmaCompletada
	{
		get => _firmaCompletada;
		set => SetProperty(ref _firmaCompletada, value);
    }

	private bool _noFirma;
	public bool NoFirma
	{
		get => _noFirma;
		set => SetProperty(ref _noFirma, value);
    }
}
