/*
 * Describes one document in a list by its display name and file name, and carries both a byte
 * array and a URL field; nothing here ties the two together or requires either to be set.
 */
namespace TorteZa.Core.ViewModels
{
  using TorteZa.Core.Managers;
  using TorteZa.Core.Services;
  using MvvmCross;
  using MvvmCross.Commands;
  using MvvmCross.Navigation;

  public class ContratacionSegurosDocumentoListItemViewModel : ParcialBaseViewModel
  {
    private string _nombre = string.Empty;
    private string _nombreFichero = string.Empty;
    private byte[] _documento;
    private string _documentoUrl;

    public string Nombre
    {
      get => _nombre;
      set => SetProperty(ref _nombre, value);
    }

    public string NombreFichero
    {
      get => _nombreFichero;
      set => SetProperty(ref _nombreFichero, value);
    }

    public byte[] Documento
    {
      get => _documento;
      set => SetProperty(ref _documento, value);
    }

    public string DocumentoUrl
    {
      get => _documentoUrl;
      set => SetProperty(ref _documentoUrl, value);
    }
  }
}
