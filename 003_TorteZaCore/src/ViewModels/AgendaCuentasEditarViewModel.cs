namespace TorteZa.Core.ViewModels
{
}
