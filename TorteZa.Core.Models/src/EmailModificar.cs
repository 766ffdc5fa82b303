/*
 * Pairs the Antiguo and Nuevo Email values that describe one change.
 */
namespace TorteZa.Core.Models;

public class EmailModificar
{
    public Email Antiguo { get; set; }

    public Email Nuevo { get; set; }

    public EmailModificar()
    {
    }
}
