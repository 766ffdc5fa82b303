/*
 * Adds tutorial overlay state to the base view model contract: visibility, title, message and
 * button texts. It also has commands to open, decline or postpone the tutorial.
 */
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public interface IBaseTutorialViewModel : IBaseViewModel
{
    bool IsTutorialOverlayVisible { get; set; }
    string TutorialTitulo { get; set; }
    string TutorialMessage { get; set; }
    string SiDeacuerdoText { get; set; }
    string CerrarText { get; set; }
    IMvxCommand GoToTutorialCommand { get; }
    IMvxCommand NotInterestedCommand { get; }
    IMvxCommand RecordarMasTardeCommand { get; }
}
