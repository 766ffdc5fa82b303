/*
 * Base personal data for an insured person; SeguroSalud.Asegurado inherits it and adds Genero and
 * a Domicilio.
 */
using System;

namespace TorteZa.Core.Models;

public class DatosAsegurado
{
    public string Nombre { get; set; }

    public string Apellidos { get; set; }

    public string Dni { get; set; }

    public DateTime FechaNacimiento { get; set; }

    public string Telefono { get; set; }

    public DatosAsegurado()
    {
    }
}
