/*
 * Session login result: a TokenSesion string and an ExpiraEn integer that defaults to zero.
 */
namespace TorteZa.Core.Models;

public class JaltatixSessionLoginResponse
{
	public string TokenSesion { get; set; }

	public int ExpiraEn { get; set; }

	public JaltatixSessionLoginResponse()
	{
	}
}
