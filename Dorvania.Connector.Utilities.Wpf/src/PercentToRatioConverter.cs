/*
 * Converts a number between percent and ratio for WPF bindings: Convert divides any of six numeric
 * types by 100 and returns a double, and ConvertBack multiplies by 100 and casts to the binding's
 * target type. Being a MarkupExtension that returns itself lets XAML use it inline without a
 * resource entry.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace Dorvania.Connector.Utilities.Wpf
{
	public class PercentToRatioConverter : MarkupExtension, IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Convert to double.
			double result;
			
			switch (value)
			{
				// Example: an int 50 becomes 0.5; integer types are promoted before dividing, so
				// no integer division occurs.
				case byte b:   result = b/100.0;
					break;
				case short s:  result = s/100.0;
					break;
				case int i:    result = i/100.0;
					break;
				case long l:   result = l/100.0;
					break;
				case double d: result = d/100.0;
					break;
				case float f:  result = f/100.0;
					break;
				// Any other type, including decimal and null, throws.
				default:       throw new ArgumentException("value must be numeric.");
			}
			
			return result;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			double result;
			if (value is double) result = (double)value;
			else throw new ArgumentException("Value was not a double");

			// Math.Round uses round-half-to-even, so 0.125 gives 12.5, which becomes 12 rather
			// than 13.
			if (targetType == typeof(byte))   return (byte)Math.Round(result*100);
			if (targetType == typeof(short))  return (short)Math.Round(result*100);
			if (targetType == typeof(int))    return (int)Math.Round(result*100);
			if (targetType == typeof(long))   return (long)Math.Round(result*100);
			// Float and double targets are not rounded.
			if (targetType == typeof(float))  return (float)(result*100);
			if (targetType == typeof(double)) return result*100;

			throw new ArgumentException("Target type is not supported");
		}

		public override object ProvideValue(IServiceProvider serviceProvider)
		{
			return this;
		}
	}
}
