/*
 * Holds data for one insured person and has no logic: every property is a public get/set
 * auto-property, and the constructor does nothing.
 */
using System;

namespace TorteZa.Core.Models;

public class AseguradoSeguros
{
	public string Parentesco { get; set; }

	public string Genero { get; set; }

	public DateTime FechaNacimiento { get; set; }

	public string Dni { get; set; }

	public string Nombre { get; set; }

	public string Apellidos { get; set; }

	public AseguradoSeguros()
	{
	}
}
