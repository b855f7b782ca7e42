// Replacement of the ExifLibrary EXIF library, written from the module's callers: reads and writes the JPEG ImageDescription tag.
// ExifPropertyCollection: the tags of an image, at most one per tag.

using System.Collections;
using System.Collections.Generic;

namespace ExifLibrary
{
    public class ExifPropertyCollection : IEnumerable<ExifProperty>
    {
        private readonly List<ExifProperty> items = new List<ExifProperty>();

        // A tag that is already there gets the new value.
        public void Add(ExifTag tag, string value)
        {
            items.RemoveAll(item => item.Tag == tag);
            items.Add(new ExifProperty(tag, value));
        }

        public IEnumerator<ExifProperty> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
