/*
 * Carries the added and removed items from a collection change.
 */
using System.Collections;
using System.Collections.Generic;

namespace TantoCuoreRandomizer.Converters
{
    public class CollectionChangedItems
    {
        public IList NewItems { get; set; }
		public IList OldItems { get; set; }
	}
}
