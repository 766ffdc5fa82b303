// Stand-in for MvvmCross's MvxNotifyPropertyChanged: INotifyPropertyChanged with SetProperty and
// RaisePropertyChanged, raised through the main-thread dispatcher when the host has one.
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using MvvmCross.Base;

namespace MvvmCross.ViewModels
{
    public abstract class MvxNotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;
            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        public Task RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            var member = (property.Body as UnaryExpression)?.Operand as MemberExpression ?? property.Body as MemberExpression;
            if (member == null)
                throw new ArgumentException("The expression must name a property", nameof(property));
            return RaisePropertyChanged(member.Member.Name);
        }

        public Task RaisePropertyChanged([CallerMemberName] string whichProperty = null)
            => RaisePropertyChanged(new PropertyChangedEventArgs(whichProperty));

        /// <summary>An empty property name tells listeners that every property changed.</summary>
        public Task RaiseAllPropertiesChanged() => RaisePropertyChanged(new PropertyChangedEventArgs(string.Empty));

        public Task RaisePropertyChanged(PropertyChangedEventArgs changedArgs)
            => MvxMainThread.RunAsync(() =>
            {
                PropertyChanged?.Invoke(this, changedArgs);
                return Task.CompletedTask;
            });

        /// <summary>With maskExceptions, what the action throws is written to the trace and not passed on.</summary>
        protected Task InvokeOnMainThreadAsync(Func<Task> action, bool maskExceptions = true)
            => MvxMainThread.RunAsync(!maskExceptions ? action : async () =>
            {
                try { await action(); }
                catch (Exception ex) { System.Diagnostics.Trace.WriteLine(ex); }
            });
    }
}
