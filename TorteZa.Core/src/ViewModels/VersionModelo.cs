/*
 * Plain data holder for one vehicle version's attributes, with no change notification; numeric
 * specs are ints, while codes, fuel and launch date are strings.
 */
namespace TorteZa.Core.ViewModels;

public class VersionModelo
{
    public int Cilindrada { get; set; }
    public string ClaseVehiculo { get; set; }
    public int CodigoVehiculo { get; set; }
    public string CodigoProhibicion { get; set; }
    public bool PermiteRemolque { get; set; }
    public int Plazas { get; set; }
    public int Potencia { get; set; }
    public int Puertas { get; set; }
    public int Tara { get; set; }
    public string Version { get; set; }
    public string Categoria { get; set; }
    public int CodigoTipoVehiculo { get; set; }
    public string Combustible { get; set; }
    public string FechaLanzamiento { get; set; }
    
}
