/*
 * Converts collection-change event arguments into a CollectionChangedItems holding only the added
 * and removed item lists, so a command can receive them as its parameter. Any other input,
 * including null, throws ArgumentException. Only the forward direction is implemented.
 */
using System;
using System.Globalization;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace TantoCuoreRandomizer.Converters
{
	public class NotifyCollectionChangedEventArgsConverter : IValueConverter
	{
		public object Convert (object value, Type targetType, object parameter, CultureInfo culture)
		{
			var eventArgs = value as NotifyCollectionChangedEventArgs;
			if (eventArgs == null) {
				throw new ArgumentException ("Expected value to be of type NotifyCollectionChangedEventArgs", nameof (value));
			}

			return new CollectionChangedItems () { NewItems = eventArgs.NewItems, OldItems = eventArgs.OldItems };
		}

		public object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException ();
		}
	}
}
