// Replacement of the ExifLibrary EXIF library, written from the module's callers: reads and writes the JPEG ImageDescription tag.
// ExifProperty: one tag of an image and its value.

namespace ExifLibrary
{
    public class ExifProperty
    {
        internal ExifProperty(ExifTag tag, object value)
        {
            Tag = tag;
            Value = value;
        }

        internal ExifTag Tag { get; }

        // The tag's name, for example "ImageDescription".
        public string Name
        {
            get
            {
                return Tag.ToString();
            }
        }

        public object Value { get; set; }
    }
}
