/*
 * Lists validation messages as ValidationItem rows in StkErrors, a stack inside a scroll area 75
 * units high; AddError appends rows in call order and ResetErrors empties them.
 */
using System.Collections.Generic;
using RSAP.Classes;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ValidationList : ContentView
    {
        public ValidationList()
        {
            InitializeComponent();
        }

        public void AddError(ValidationItemClass myValidation)
        {
            StkErrors.Children.Add(new ValidationItem { MyHeaderLabel = myValidation.ValidationText,     MyValidationFlag = myValidation.ValidationSeverity});
        }
        public void SetBackgroundColour(Color backgroundColor)
        {
            StkErrors.BackgroundColor = backgroundColor;
        }

        public void ResetErrors()
        {
            StkErrors.Children.Clear();
        }
 
        /// <summary>
        /// Returns the live StkErrors list, so adding or removing items here changes the shown rows
        /// directly.
        /// </summary>
        public IList<View> Children => StkErrors.Children;
    }
}
