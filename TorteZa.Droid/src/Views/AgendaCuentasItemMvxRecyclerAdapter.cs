/*
 * Binds each row of an account-agenda list to the EntradasAgenda entries of an
 * AgendaCuentasViewModel and gives every row a pop-up options menu built with Balloon.
 * OnBindViewHolder fills the row's texts and trust icon, then replaces the menu button's click
 * handler. The handler is tracked in _menuHandlers, so a recycled row gets a new handler instead
 * of an extra one. On click, CalcularPosicionMenu decides whether the popup opens below or above
 * the button and may scroll the page's NestedScrollView, while MenuCuentaBallonBuilder supplies
 * the popup styling. Each menu option dismisses the popup and runs a view-model command on the
 * entry at the holder's current adapter position.
 */
using Android.Content;
using AndroidX.RecyclerView.Widget;
using System;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using Android.Views;
using System.Collections.Generic;
using TorteZa.Core.ViewModels;
using TorteZa.Core.Services;
using Android.App;
using Android.Widget;
using Com.Skydoves.Balloon;
using Android.Util;
using Android.OS;
using AndroidX.Lifecycle;
using AndroidX.Core.Widget;
using TorteZa.Core.Converters;

namespace TorteZa.Droid.Views
{
    public class AgendaCuentasItemMvxRecyclerAdapter : MvxRecyclerAdapter
    {
        /// <summary>
        /// Must be an Activity that also implements ILifecycleOwner, because OnBindViewHolder and
        /// the menu handler cast it to both.
        /// </summary>
        public Context _context = null;
        /// <summary>
        /// Holds the most recently built popup. Every menu click replaces it, and the option
        /// handlers and the delayed ShowAlignTop read this field when they run, not when they were
        /// created.
        /// </summary>
        public Balloon _menuBalloon = null;
        /// <summary>
        /// Looked up again on every bind from the activity's pagerWaterfall view, and scrolled by
        /// CalcularPosicionMenu.
        /// </summary>
        public NestedScrollView _scrollGeneral = null;
        /// <summary>
        /// Two thirds of the screen height in pixels, computed once. For example, a height of 1920
        /// gives 1920/3*2 = 1280. It stays 0 when no display metrics exist, and then every button
        /// lies at or past the limit, so the menu opens above.
        /// </summary>
        int _rangoMaximoPantalla = 0;
        /// <summary>
        /// Tied to the main looper so the delayed popup display runs on the UI thread.
        /// </summary>
        readonly Handler _handler;
        /// <summary>
        /// Keyed by the menu button view itself. Since RecyclerView reuses row views, the same
        /// button comes back on a later bind and its earlier handler is found here.
        /// </summary>
        readonly Dictionary<ImageButton, EventHandler> _menuHandlers = new Dictionary<ImageButton, EventHandler>();
        public AgendaCuentasItemMvxRecyclerAdapter(Context context, IMvxAndroidBindingContext bindingContext)
            : base(bindingContext)
        {
            _context = context;
            _handler = new Handler(Looper.MainLooper);
            DisplayMetrics metrics = _context?.Resources?.DisplayMetrics;
            if (metrics != null)
            {
                // The division happens before the multiplication, so the result is truncated
                // first: a height of 1000 gives 333*2 = 666.
                _rangoMaximoPantalla = (metrics.HeightPixels / 3) * 2;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return (base.OnCreateViewHolder(parent, viewType));
        }

        /// <summary>
        /// Runs for every bind, including payload-only rebinds. The base call applies the MvvmCross
        /// bindings before the manual text and handler setup below.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position, IList<Java.Lang.Object> payloads)
        {


            base.OnBindViewHolder(holder, position, payloads);

            var _tvTitular = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.item_agenda_cuentas_description);
            var _ivBlue = holder.ItemView.FindViewById<ImageView>(Resource.Id.item_agenda_cuentas_trusteeBlueIcon);
            var _tvAliasCuenta = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.item_agenda_cuentas_alias);
            var _tvNumeroCuenta = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.item_agenda_cuentas_number);
            var _ivMenuOculto = holder.ItemView.FindViewById<ImageButton>(Resource.Id.item_agenda_cuentas_trusteeDarkIcon);

            Activity activityActual = _context as Activity;
            _scrollGeneral = activityActual.FindViewById<AndroidX.Core.Widget.NestedScrollView>(Resource.Id.pagerWaterfall);

            // Nothing in the row is set unless the data context is an AgendaCuentasViewModel with
            // a non-empty EntradasAgenda.
            if (this.BindingContext.DataContext != null)
            {
                var dataContext = this.BindingContext.DataContext;
                var _agendaCuentasVM = dataContext as AgendaCuentasViewModel;

                if (_agendaCuentasVM != null)
                {
                    var _agenda = ((AgendaCuentasViewModel)this.BindingContext.DataContext).EntradasAgenda;

                    if (_agenda != null && _agenda.Count > 0)
                    {
                        // The row texts use the position passed to this bind, not a position read
                        // later.
                        _tvTitular.Text = _agenda[position].Nombre;
                        _tvAliasCuenta.Text = _agenda[position].AliasStr;
                        // The account number is shown only as OfuscarNumero's result, never as the
                        // raw value.
                        _tvNumeroCuenta.Text = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_agenda[position].NumeroCuenta);

                        // Gone rather than Invisible, so a row without the trust icon reserves no
                        // space for it.
                        if (_agenda[position].EsCuentaConfianza)
                        {
                            _ivBlue.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            _ivBlue.Visibility = ViewStates.Gone;
                        }

                        // Removes the handler from this button's previous bind before a new one is
                        // attached. Without this, clicking a recycled row would open one menu per
                        // earlier bind.
                        if (_menuHandlers.TryGetValue(_ivMenuOculto, out var menuPrevio))
                        {
                            _ivMenuOculto.Click -= menuPrevio;
                        }
                        // Created on every bind and captures this bind's position and holder. The
                        // popup and its option handlers are built anew on each click, so those
                        // inner handlers never pile up.
                        EventHandler menuHandler = ((Sender, e) =>
                        {
                            // Evaluated before the popup is built, because it may start a scroll
                            // that moves the button.
                            var mostrarABajo = CalcularPosicionMenu(_ivMenuOculto);
                            _menuBalloon = MenuCuentaBallonBuilder.Create(_ivMenuOculto.Context, (ILifecycleOwner)_context, Resource.Layout.elementos_menu_cuenta).Build();

                            var layoutMenu = _menuBalloon.ContentView;

                            var _verDetalleLayout = layoutMenu.FindViewById<LinearLayout>(Resource.Id.ver_detalle_agenda_cuenta_Layout);
                            var _tvVerDetalle = layoutMenu.FindViewById<CustomTextView>(Resource.Id.ver_detalle_agenda_cuenta);

                            var _marcarSincroConfianzaLayout = layoutMenu.FindViewById<LinearLayout>(Resource.Id.marca_cuenta_sincro_confianza_Layout);
                            var _tvmarcarSincroConfianza = layoutMenu.FindViewById<CustomTextView>(Resource.Id.marca_cuenta_sincro_confianza);

                            var _desmarcarSincroConfianzaLayout = layoutMenu.FindViewById<LinearLayout>(Resource.Id.desmarca_cuenta_sincro_confianza_Layout);
                            var _tvdesMarcarSincroConfianza = layoutMenu.FindViewById<CustomTextView>(Resource.Id.desmarca_cuenta_sincro_confianza);

                            var _editarLayout = layoutMenu.FindViewById<LinearLayout>(Resource.Id.editar_agenda_cuenta_Layout);
                            var _tvEditar = layoutMenu.FindViewById<CustomTextView>(Resource.Id.editar_agenda_cuenta);

                            var _eliminarLayout = layoutMenu.FindViewById<LinearLayout>(Resource.Id.eliminar_agenda_cuenta_Layout);
                            var _tvEliminar = layoutMenu.FindViewById<CustomTextView>(Resource.Id.eliminar_agenda_cuenta);

                            var _ItembuttonUpOcult = layoutMenu.FindViewById<ImageButton>(Resource.Id.icon_triangle_up2);
                            var _ItembuttonDownOcult = layoutMenu.FindViewById<ImageButton>(Resource.Id.icon_triangle_down2);

                            // Menu labels come from the entry at the bind-time position. The
                            // commands below instead resolve the entry at click time.
                            _tvVerDetalle.Text = _agenda[position].VerDetalle;
                            _tvmarcarSincroConfianza.HtmlText = _agenda[position].MarcarEntradaConfianzaHtml;
                            _tvdesMarcarSincroConfianza.HtmlText = _agenda[position].DesmarcarEntradaConfianzaHtml;
                            _tvEditar.Text = _agenda[position].Editar;
                            _tvEliminar.Text = _agenda[position].Eliminar;

                            // At most one trust option is shown. A trusted entry shows the unmark
                            // option, an untrusted entry shows the mark option only when
                            // MarcarEntradaConfianzaVisible is set, and otherwise neither is
                            // shown.
                            if (_agenda[position].EsCuentaConfianza)
                            {
                                // Attached to both the row layout and its text so a tap on either
                                // works. At click time it rereads EntradasAgenda and
                                // holder.AdapterPosition, and returns without running the command
                                // when the position is -1 (no position) or past the end of a list
                                // that has since shrunk.
                                _desmarcarSincroConfianzaLayout.Click += ((senderDir, arg) =>
                                {
                                    _menuBalloon.Dismiss();
                                    var agendaActual = _agendaCuentasVM.EntradasAgenda;
                                    var posicionActual = holder.AdapterPosition;
                                    if (agendaActual == null || posicionActual < 0 || posicionActual >= agendaActual.Count) return;
                                    _agendaCuentasVM.DesMarcarEntradaConfianzaCommand.Execute(agendaActual[posicionActual]);

                                });

                                _tvdesMarcarSincroConfianza.Click += ((senderDir, arg) =>
                                {
                                    _menuBalloon.Dismiss();
                                    var agendaActual = _agendaCuentasVM.EntradasAgenda;
                                    var posicionActual = holder.AdapterPosition;
                                    if (agendaActual == null || posicionActual < 0 || posicionActual >= agendaActual.Count) return;
                                    _agendaCuentasVM.DesMarcarEntradaConfianzaCommand.Execute(agendaActual[posicionActual]);

                                });

                                _desmarcarSincroConfianzaLayout.Visibility = ViewStates.Visible;
                                _marcarSincroConfianzaLayout.Visibility = ViewStates.Gone;
                            }
                            else if (_agenda[position].MarcarEntradaConfianzaVisible)
                            {
                                // Same click-time guard as the unmark option, but runs
                                // MarcarEntradaConfianzaCommand.
                                _marcarSincroConfianzaLayout.Click += ((senderDir, arg) =>
                                {
                                    _menuBalloon.Dismiss();
                                    var agendaActual = _agendaCuentasVM.EntradasAgenda;
                                    var posicionActual = holder.AdapterPosition;
                                    if (agendaActual == null || posicionActual < 0 || posicionActual >= agendaActual.Count) return;
                                    _agendaCuentasVM.MarcarEntradaConfianzaCommand.Execute(agendaActual[posicionActual]);

                                });

                                _tvmarcarSincroConfianza.Click += ((senderDir, arg) =>
                                {
                                    _menuBalloon.Dismiss();
                                    var agendaActual = _agendaCuentasVM.EntradasAgenda;
                                    var posicionActual = holder.AdapterPosition;
                                    if (agendaActual == null || posicionActual < 0 || posicionActual >= agendaActual.Count) return;
                                    _agendaCuentasVM.MarcarEntradaConfianzaCommand.Execute(agendaActual[posicionActual]);

                                });

                                _desmarcarSincroConfianzaLayout.Visibility = ViewStates.Gone;
                                _marcarSincroConfianzaLayout.Visibility = ViewStates.Visible;


                            }
                            else
                            {
                                // Neither trust option is offered for an untrusted entry whose
                                // mark option is not visible.
                                _desmarcarSincroConfianzaLayout.Visibility = ViewStates.Gone;
                                _marcarSincroConfianzaLayout.Visibility = ViewStates.Gone;
                            }


                            // Opens the entry's detail through VerDetalleEntradaCommand, using the
                            // entry resolved at click time.
                            _verDetalleLayout.Click += ((senderDir, arg) =>
                            {
                                _menuBalloon.Dismiss();
                                var agendaActual = _agendaCuentasVM.EntradasAgenda;
                                var posicionActual = holder.AdapterPosition;
                                if (agendaActual == null || posicionActual < 0 || posicionActual >= agendaActual.Count) return;
                                _agendaCuentasVM.VerDetalleEntradaCommand.Execute(agendaActual[posicionActual]);

                            });

                            // Runs EditarEntradaCommand on the entry found at the holder's current
                            // position.
                            _editarLayout.Click += ((senderDir, arg) =>
                            {
                                _menuBalloon.Dismiss();
                                var agendaActual = _agendaCuentasVM.EntradasAgenda;
                                var posicionActual = holder.AdapterPosition;
                                if (agendaActual == null || posicionActual < 0 || posicionActual >= agendaActual.Count) return;
                                _agendaCuentasVM.EditarEntradaCommand.Execute(agendaActual[posicionActual]);

                            });


                            // Runs EliminarEntradaCommand on the entry resolved at click time,
                            // after the popup has been dismissed.
                            _tvEliminar.Click += ((senderDir, arg) =>
                            {
                                _menuBalloon.Dismiss();
                                var agendaActual = _agendaCuentasVM.EntradasAgenda;
                                var posicionActual = holder.AdapterPosition;
                                if (agendaActual == null || posicionActual < 0 || posicionActual >= agendaActual.Count) return;
                                _agendaCuentasVM.EliminarEntradaCommand.Execute(agendaActual[posicionActual]);

                            });


                            // True means the button sits above the two-thirds line. The popup then
                            // opens below with the up triangle visible, shifted up by the button's
                            // height so it starts level with the button's top.
                            if (mostrarABajo)
                            {
                                _ItembuttonDownOcult.Visibility = ViewStates.Gone;
                                _ItembuttonUpOcult.Visibility = ViewStates.Visible;

                                _menuBalloon.ShowAlignBottom(_ivMenuOculto, 0, -_ivMenuOculto.Height);
                            }
                            else
                            {
                                _ItembuttonUpOcult.Visibility = ViewStates.Gone;
                                _ItembuttonDownOcult.Visibility = ViewStates.Visible;
                                // The above-button display waits 150 ms and reads _menuBalloon
                                // only when it runs. Only this branch can follow a scroll, because
                                // a button past nine tenths of the screen is also past two thirds.
                                _handler.PostDelayed(() => _menuBalloon.ShowAlignTop(_ivMenuOculto, 0, _ivMenuOculto.Height), 150);

                            }

                        });
                        // The handler is recorded before it is attached, so the next bind of this
                        // button can remove exactly this instance.
                        _menuHandlers[_ivMenuOculto] = menuHandler;
                        _ivMenuOculto.Click += menuHandler;
                    }
                }
            }
        }


        /// <summary>
        /// Calcula la posición donde estará el menú
        /// Lo muestra a la inversa (arrow down) si se encuentra a más de un tercio de pantalla o sobrepasa
        /// Si queda a más de 90% desplaza la pantalla el espacio vacío de arriba
        /// </summary>
        /// <param name="_menu"></param>
        private bool CalcularPosicionMenu(ImageButton _menu)
        {
            // When _menu is null the array stays {0,0}, so y is 0 and the menu opens below
            // whenever _rangoMaximoPantalla is positive.
            int[] vOne = new Int32[2];
            if (_menu != null)
            {
                _menu.GetLocationOnScreen(vOne);
            }
            int _ubicacionBoton = vOne[1]; // Obtenemos la posición del botón en el eje 'Y'
            // The y value comes from screen coordinates. With the 1280 limit from a 1920 screen, a
            // button at y=900 gives true (open below) and one at y=1500 gives false (open above).
            bool posicionMenu = _rangoMaximoPantalla > _ubicacionBoton;
            // Si está por debajo de los 2/3 retornar true para mostrar el menú por abajo
            int altoMenu = 0;

            DisplayMetrics metrics = _context?.Resources?.DisplayMetrics;
            if (metrics != null)
            {
                // Nine tenths of the height, again truncated first: 1920/10*9 = 1728. A button at
                // y=1800 scrolls the page by 72 px.
                altoMenu = (metrics.HeightPixels / 10) * 9;
            }
            // Without display metrics altoMenu stays 0, so any button below the screen's top edge
            // triggers a scroll by its full y value.
            if (altoMenu < _ubicacionBoton)
            {
                // Si estamos por debajo de 9/10 desplazar el scroll hacia abajo la diferencia
                _scrollGeneral.SmoothScrollBy(0, _ubicacionBoton - altoMenu);
            }
            return posicionMenu;
        }

    }

    /// <summary>
    /// Returns the builder before Build, so callers can still change it. The shown caller builds it
    /// unchanged.
    /// </summary>
    public static class MenuCuentaBallonBuilder
    {
        public static Balloon.Builder Create(Context context, ILifecycleOwner lifecycle, int layout)
        {
            // The popup closes on an outside touch, a click, an overlay click, a repeated show, or
            // when the lifecycle owner pauses. Otherwise it closes on its own after 3000 ms.
            return new Balloon.Builder(context)
                .SetLayout(layout) //el builder lo reciba por parametro
                .SetCornerRadius(6f)
                .SetElevation(2)
                .SetIsVisibleArrow(false)
                .SetTextSizeResource(Resource.Dimension.tamTextNormal)
                .SetTextGravity((int)GravityFlags.Bottom) //en vez de CENTER usar Bottom para evitar espacio arriba
                .SetTextTypeface(Typefaces.Get(context, "fonts/Talvotix-Regular"))
                .SetWidth(int.MinValue)
                .SetHeight(int.MinValue)
                .SetMarginLeftResource(Resource.Dimension.itemPrincipalMargenIzq)
                .SetMarginRightResource(Resource.Dimension.itemPrincipalMargenDcho)
                .SetBackgroundColorResource(Resource.Color.backgroundItemPrincipal)
                .SetBalloonAnimation(BalloonAnimation.Fade)
                .SetDismissWhenTouchOutside(true)
                .SetDismissWhenClicked(true)
                .SetDismissWhenLifecycleOnPause(true)
                .SetDismissWhenOverlayClicked(true)
                .SetDismissWhenShowAgain(true)
                .SetTextColorResource(Resource.Color.funNeutroClaro)
                .SetAutoDismissDuration(3000L)
                .SetLifecycleOwner(lifecycle);
        }
    }
}
