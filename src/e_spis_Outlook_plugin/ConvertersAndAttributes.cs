/*
 * Three one-way WPF value converters and an enum helper. Each converter first checks the requested
 * target type and throws InvalidOperationException for any other, and each ConvertBack throws
 * NotSupportedException, so bindings using them must be one-way. ToDescription turns enum values
 * into display text taken from their Description attributes.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace e_spis_Outlook_plugin
{
	[ValueConversion(typeof(string), typeof(bool))]
	public class StringEmptyOrNullVisibilityConverter : IValueConverter
	{
		/// <summary>
		/// A value that is not a string counts as null, so anything but a non-empty string yields
		/// Hidden, which keeps the element's layout space, unlike Collapsed.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (targetType != typeof(System.Windows.Visibility))
			{
				throw new InvalidOperationException("The target must be a Visibility");
			}

			return string.IsNullOrEmpty(value as string) ? System.Windows.Visibility.Hidden : System.Windows.Visibility.Visible;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}

	[ValueConversion(typeof(string), typeof(bool))]
	public class StringEmptyOrNullBooleanConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (targetType != typeof(bool))
			{
				throw new InvalidOperationException("The target must be a boolean");
			}

			// True means the text is missing: null, empty or not a string at all.
			return string.IsNullOrEmpty(value as string);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}

	[ValueConversion(typeof(bool), typeof(bool))]
	public class InverseBooleanConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (targetType != typeof(bool))
			{
				throw new InvalidOperationException("The target must be a boolean");
			}

			// The unboxing cast needs a boxed bool, so null or any other type throws here.
			return !(bool)value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}

	public static class EnumExtensions
	{
		public static string ToDescription(this Enum enumeration)
		{
			var type = enumeration.GetType();
			// Flag combinations format as comma-separated names, e.g. "A, B". Each name is
			// replaced by its Description where it has one, names without the attribute stay as
			// they are, and the parts are joined back with ", ".
			var names = enumeration.ToString().Split(new[] { ", " }, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < names.Length; i++)
			{
				var member = type.GetMember(names[i]);
				if (member != null && member.Length > 0)
				{
					var attributes = member[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
					if (attributes != null && attributes.Length > 0)
					{
						DescriptionAttribute attribute = (DescriptionAttribute)attributes[0];
						names[i] = attribute.Description;
					}
				}
			}
			return string.Join(", ", names);
		}
	}
}
