/*
 * Declares CorrespondenciaItemViewAdapter as a plain class with no base type, fields or methods,
 * so it holds no state and adapts nothing by itself.
 */
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.Lifecycle;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views.Fragments;

namespace TorteZa.Droid.Views.Main.Correspondencia
{
    public class CorrespondenciaItemViewAdapter
    {
    }
}
