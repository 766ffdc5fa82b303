using System;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Names the arguments type a wizard step's view is bound with.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class BindViewModelToViewAttribute : Attribute
    {
        public BindViewModelToViewAttribute(Type argumentsType)
        {
            ArgumentsType = argumentsType;
        }

        public Type ArgumentsType { get; }
    }

    /// <summary>
    /// Names the screen a wizard step belongs under.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ParentViewModelTypeAttribute : Attribute
    {
        public ParentViewModelTypeAttribute(Type parentViewModelType)
        {
            ParentViewModelType = parentViewModelType;
        }

        public Type ParentViewModelType { get; }
    }

    /// <summary>
    /// Marks a class as a step of a wizard; UseCurrentChildView keeps the step inside the view
    /// already shown.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ShowAsStepAttribute : Attribute
    {
        public bool UseCurrentChildView { get; set; }
    }
}
