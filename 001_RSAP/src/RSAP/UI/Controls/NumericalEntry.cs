using System;
using Xamarin.Forms;

namespace RSAP.UI.Controls
{
    /// <summary>
    /// A class to override the Entry control for Int, Double, Singles, etc.
    /// </summary>
    internal class NumericalEntry : Entry
    {
        public static readonly BindableProperty NumberFormatProperty =
            BindableProperty.Create("NumberFormat", typeof(MyEnums.StandardEnums.NumberFormats), typeof(NumericalEntry), MyEnums.StandardEnums.NumberFormats.Int);

        /// <summary>
        /// The number type of the Entry (Decimal, Int, Double)
        /// </summary>
        public MyEnums.StandardEnums.NumberFormats NumberFormat
        {
            get => (MyEnums.StandardEnums.NumberFormats)GetValue(NumberFormatProperty);
            set => SetValue(NumberFormatProperty, value);
        }

        public NumericalEntry()
        {
            Keyboard = Keyboard.Numeric;
            Unfocused += NumericalEntry_Unfocused;
        }

        /// <summary>
        /// When unfocusing, make sure it is accurate to Int, Double, etc.
        /// </summary>
        private void NumericalEntry_Unfocused(object sender, FocusEventArgs e)
        {
            Text = NumberFormat switch
            {
                MyEnums.StandardEnums.NumberFormats.Single => !float.TryParse(Text, out var singleValue) ? "0.0" : Text,
                MyEnums.StandardEnums.NumberFormats.Double => !float.TryParse(Text, out var doubleValue) ? "0.00" : Text,
                MyEnums.StandardEnums.NumberFormats.Decimal => !float.TryParse(Text, out var decimalValue) ? "0.00" : Text,
                _ => !float.TryParse(Text, out var intValue) ? "0" : Text,
            };
        }

        /// <summary>
        /// When typing, make sure it is accurate to Int, Double, etc.
        /// </summary>
        protected override void OnTextChanged(string oldValue, string newValue)
        {
            switch (NumberFormat)
            {
                case MyEnums.StandardEnums.NumberFormats.Single:
                    if (!float.TryParse(newValue, out float singleValue) && !string.IsNullOrEmpty(newValue)) // If the value is not of type float and not empty...
                    {
                        Text = oldValue; // ... then revert to the old value.
                    }
                    else
                    {
                        base.OnTextChanged(oldValue, newValue);
                    }

                    break;

                case MyEnums.StandardEnums.NumberFormats.Double:
                    if (!double.TryParse(newValue, out double doubleValue) && !string.IsNullOrEmpty(newValue)) // If the value is not of type double and not empty...
                    {
                        Text = oldValue; // ... then revert to the old value.
                    }
                    else
                    {
                        base.OnTextChanged(oldValue, newValue);
                    }

                    break;

                case MyEnums.StandardEnums.NumberFormats.Decimal:
                    if (!decimal.TryParse(newValue, out decimal decimalValue) && !string.IsNullOrEmpty(newValue)) // If the value is not of type decimal and not empty...
                    {
                        Text = oldValue; // ... then revert to the old value.
                    }
                    else
                    {
                        base.OnTextChanged(oldValue, newValue);
                    }

                    break;

                default:
                    if (!int.TryParse(newValue, out int intValue) && !string.IsNullOrEmpty(newValue)) // If the value is not of type int and not empty...
                    {
                        Text = oldValue; // ... then revert to the old value.
                    }
                    else
                    {
                        base.OnTextChanged(oldValue, newValue);
                    }

                    break;
            }
        }
    }
}
