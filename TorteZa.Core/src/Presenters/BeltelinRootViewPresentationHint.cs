/*
 * MvvmCross presentation hint with a settable Animated flag that defaults to true; the base class
 * receives a null parameter bundle.
 */
using TorteZa.Core.ViewModels;
using MvvmCross.ViewModels;

namespace TorteZa.Core.Presenters;

    public class BeltelinRootViewPresentationHint : MvvmCross.ViewModels.MvxPresentationHint
    {
        public bool Animated { get; set; }

        public BeltelinRootViewPresentationHint(bool animated = true) : base(null)
        {
            Animated = animated;
        }
    }
