/*
 * Bindable data for one marketing item on the home screen: display fields, an action type with its
 * URL, visibility and ordering values, and the section it belongs to. The selection command is not
 * created here. It is assigned from outside and receives the item itself as its parameter.
 */
using MvvmCross.Commands;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos;

namespace TorteZa.Core.ViewModels;

public class ModuloHomeProductoMarketingViewModel : ModuloHomeBaseViewModel
{
	private int posicion;
	private string nombre;
	private string image;
	private byte[] imageByte;
	private TipoAccion tipoAccion;
	private string url;
	private bool isVisible;
	private int orden;
	private TipoSeccionEnum tipoSeccion;
	private IMvxAsyncCommand<ModuloHomeProductoMarketingViewModel> _productoMarketingSeleccionadoCommand;
	
	public int Posicion 
	{
		get { return posicion; }
		set { SetProperty(ref posicion, value); }
	}

	public string Nombre 
	{
		get { return nombre; }
		set { SetProperty(ref nombre, value); }
	}

	public string Image 
	{
		get { return image; }
		set { SetProperty(ref image, value); }
	}

	public byte[] ImageByte 
	{
		get { return imageByte; }
		set { SetProperty(ref imageByte, value); }
	}

	public TipoAccion TipoAccion 
	{
		get { return tipoAccion; }
		set { SetProperty(ref tipoAccion, value); }
	}
	public string Url 
	{
		get { return url; }
		set { SetProperty(ref url, value); }
	}
	public bool IsVisible 
	{
		get { return isVisible; }
		set { SetProperty(ref isVisible, value); }
	}
	public int Orden 
	{
		get { return orden; }
		set { SetProperty(ref orden, value); }
	}

	public TipoSeccionEnum TipoSeccion 
	{
		get { return tipoSeccion; }
		set { SetProperty(ref tipoSeccion, value); }
	}

	/// <summary>
	/// Maps the section to a fixed lowercase label; for example, Entradas gives "entradas", and any
	/// section not listed gives "otros".
	/// </summary>
	public string AdobeTipoSeccion
	{
		get {
			return TipoSeccion switch
			{
				TipoSeccionEnum.ProductosTecnologicos => "productos tecnologicos y del hogar",
				TipoSeccionEnum.Entradas => "entradas",
				TipoSeccionEnum.Descuentos => "descuentos",
				_ => "otros"
			};
		}
	}

	/// <summary>
	/// Null until assigned, so a view that binds it before then has nothing to execute.
	/// </summary>
	public IMvxAsyncCommand<ModuloHomeProductoMarketingViewModel> ProductoMarketingSeleccionadoCommand
	{
		get { return _productoMarketingSeleccionadoCommand; }
		set { SetProperty(ref _productoMarketingSeleccionadoCommand, value); }
	}
}
