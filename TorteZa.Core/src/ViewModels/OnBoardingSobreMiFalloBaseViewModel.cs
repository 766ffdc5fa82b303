/*
 * Shared base for onboarding failure screens, whose arguments carry an error message and an
 * optional title. Initialize uses the passed title when it is non-empty and otherwise the
 * localized Title text. It exposes the message as MensajeSecundario, which stays null when no
 * arguments or no message were given. The derived screens add their own navigation commands on top
 * of this.
 */
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class OnBoardingSobreMiFalloBaseViewModelArgs
    {
        public string ErrorMessage { get; set; }
        public string Title { get; set; }
    }
    public class OnBoardingSobreMiFalloBaseViewModel : BaseViewModel<OnBoardingSobreMiFalloBaseViewModelArgs>
    {
        #region Propiedades
        private string _mensajeSecundario;
        public string MensajeSecundario
        {
            get
            {
                return _mensajeSecundario;
            }
            private set
            {
                SetProperty(ref _mensajeSecundario, value);
            }
        }
        #endregion
        public override void Prepare(OnBoardingSobreMiFalloBaseViewModelArgs parameter)
        {
            base.Prepare(parameter);
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                // An empty string counts as missing, so passing Title = "" still shows the
                // localized title.
                if (InputParameter != null && !string.IsNullOrEmpty(InputParameter.Title))
                {
                    Title = InputParameter.Title;
                }
                else
                {
                    Title = GetLocalizedText("Title");
                }

                MensajeSecundario = InputParameter?.ErrorMessage;
            }
            catch (Exception ex)
            {
                // Exceptions go to HandleTalvotixError with true, and IsBusy is cleared in the
                // finally either way.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
