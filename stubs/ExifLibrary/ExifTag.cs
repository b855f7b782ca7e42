// Replacement of the ExifLibrary EXIF library, written from the module's callers: reads and writes the JPEG ImageDescription tag.
// ExifTag: the EXIF tags the module uses, valued by their IFD0 tag number.

namespace ExifLibrary
{
    public enum ExifTag
    {
        ImageDescription = 0x010E
    }
}
