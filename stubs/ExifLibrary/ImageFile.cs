// Replacement of the ExifLibrary EXIF library, written from the module's callers: reads and writes the JPEG ImageDescription tag.
// ImageFile: a JPEG file and the ImageDescription tag (0x010E) of its EXIF IFD0. Save writes the
// same bytes, except that the EXIF APP1 segment is replaced by a minimal one that holds only IFD0
// with ImageDescription (inserted after SOI, or after a leading APP0, when there was none).

using System;
using System.IO;
using System.Linq;
using System.Text;

namespace ExifLibrary
{
    public class ImageFile
    {
        private const int TypeAscii = 2;
        private const int TypeUtf8 = 129;

        private readonly byte[] data;

        // The EXIF APP1 segment is data[exifStart..exifEnd); when there is none both are the
        // place where a new one goes.
        private int exifStart;
        private int exifEnd;

        private ImageFile(byte[] data)
        {
            this.data = data;
            Properties = new ExifPropertyCollection();
            FindExifSegment();
            if (exifEnd > exifStart)
            {
                // The TIFF structure follows marker (2), length (2) and "Exif\0\0" (6).
                string description = ReadImageDescription(exifStart + 10, exifEnd);
                if (description != null)
                {
                    Properties.Add(ExifTag.ImageDescription, description);
                }
            }
        }

        public ExifPropertyCollection Properties { get; }

        public static ImageFile FromFile(string fileName)
        {
            return new ImageFile(File.ReadAllBytes(fileName));
        }

        public static ImageFile FromStream(Stream stream)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return new ImageFile(memory.ToArray());
            }
        }

        public void Save(string fileName)
        {
            ExifProperty description = Properties.FirstOrDefault(p => p.Tag == ExifTag.ImageDescription);
            if (description == null)
            {
                File.WriteAllBytes(fileName, data);
                return;
            }
            byte[] segment = BuildExifSegment(Convert.ToString(description.Value));
            using (FileStream file = File.Create(fileName))
            {
                file.Write(data, 0, exifStart);
                file.Write(segment, 0, segment.Length);
                file.Write(data, exifEnd, data.Length - exifEnd);
            }
        }

        // Walks the segments from SOI up to the first scan (SOS) or the end of the image (EOI).
        private void FindExifSegment()
        {
            if (data.Length < 4 || data[0] != 0xFF || data[1] != 0xD8)
            {
                throw new InvalidDataException("The image is not a JPEG file.");
            }
            exifStart = 2;
            exifEnd = 2;
            int position = 2;
            while (position + 4 <= data.Length)
            {
                if (data[position] != 0xFF)
                {
                    throw new InvalidDataException("The JPEG file has no marker at offset " + position + ".");
                }
                byte marker = data[position + 1];
                if (marker == 0xFF)
                {
                    // A fill byte before a marker.
                    position++;
                    continue;
                }
                if (marker == 0xDA || marker == 0xD9)
                {
                    return;
                }
                if (marker == 0x01 || (marker >= 0xD0 && marker <= 0xD7))
                {
                    // Markers without a length.
                    position += 2;
                    continue;
                }
                // The length counts itself but not the marker.
                int end = position + 2 + ((data[position + 2] << 8) | data[position + 3]);
                if (end < position + 4 || end > data.Length)
                {
                    throw new InvalidDataException("The JPEG segment at offset " + position + " has a wrong length.");
                }
                if (marker == 0xE1 && IsExifHeader(position + 4, end))
                {
                    exifStart = position;
                    exifEnd = end;
                    return;
                }
                if (marker == 0xE0 && position == 2)
                {
                    // JFIF wants its APP0 segment first, so a new EXIF segment goes after it.
                    exifStart = end;
                    exifEnd = end;
                }
                position = end;
            }
        }

        private bool IsExifHeader(int start, int end)
        {
            byte[] header = Encoding.ASCII.GetBytes("Exif\0\0");
            if (end - start < header.Length)
            {
                return false;
            }
            for (int i = 0; i < header.Length; i++)
            {
                if (data[start + i] != header[i])
                {
                    return false;
                }
            }
            return true;
        }

        // Reads tag 0x010E of IFD0 from the TIFF structure in data[tiff..end); null when it is not
        // there. Offsets inside TIFF count from its first byte.
        private string ReadImageDescription(int tiff, int end)
        {
            long length = end - tiff;
            CheckRange(0, 8, length);
            bool littleEndian;
            if (data[tiff] == 'I' && data[tiff + 1] == 'I')
            {
                littleEndian = true;
            }
            else if (data[tiff] == 'M' && data[tiff + 1] == 'M')
            {
                littleEndian = false;
            }
            else
            {
                throw new InvalidDataException("The EXIF data has an unknown byte order.");
            }
            if (ReadNumber(tiff + 2, 2, littleEndian) != 42)
            {
                throw new InvalidDataException("The EXIF data has no TIFF header.");
            }
            long ifd = ReadNumber(tiff + 4, 4, littleEndian);
            CheckRange(ifd, 2, length);
            long count = ReadNumber(tiff + (int)ifd, 2, littleEndian);
            CheckRange(ifd + 2, count * 12, length);
            for (int i = 0; i < count; i++)
            {
                // Each entry: tag (2), type (2), value count (4), value or value offset (4).
                int entry = tiff + (int)ifd + 2 + 12 * i;
                long tag = ReadNumber(entry, 2, littleEndian);
                long type = ReadNumber(entry + 2, 2, littleEndian);
                if (tag != (long)ExifTag.ImageDescription || (type != TypeAscii && type != TypeUtf8))
                {
                    continue;
                }
                long size = ReadNumber(entry + 4, 4, littleEndian);
                long offset = size <= 4 ? entry + 8 - tiff : ReadNumber(entry + 8, 4, littleEndian);
                CheckRange(offset, size, length);
                string text = Encoding.UTF8.GetString(data, tiff + (int)offset, (int)size);
                int zero = text.IndexOf('\0');
                return zero < 0 ? text : text.Substring(0, zero);
            }
            return null;
        }

        private long ReadNumber(int offset, int size, bool littleEndian)
        {
            long result = 0;
            for (int i = 0; i < size; i++)
            {
                int index = littleEndian ? offset + size - 1 - i : offset + i;
                result = (result << 8) | data[index];
            }
            return result;
        }

        private static void CheckRange(long offset, long size, long length)
        {
            if (offset < 0 || size < 0 || offset + size > length)
            {
                throw new InvalidDataException("The EXIF data points outside its segment.");
            }
        }

        // APP1 marker and length, "Exif\0\0", a big-endian TIFF header, IFD0 with one entry and no
        // next IFD, then the text and its closing zero byte. The tag is typed ASCII; characters
        // outside ASCII are written as UTF-8 so that they read back unchanged.
        private static byte[] BuildExifSegment(string text)
        {
            byte[] value = Encoding.UTF8.GetBytes(text + "\0");
            // TIFF header (8), entry count (2), one entry (12), next IFD offset (4).
            int valueOffset = 26;
            int tiffLength = value.Length <= 4 ? valueOffset : valueOffset + value.Length;
            // The length field counts itself (2) and "Exif\0\0" (6).
            int segmentLength = 2 + 6 + tiffLength;
            if (segmentLength > 0xFFFF)
            {
                throw new InvalidOperationException("The ImageDescription (" + value.Length + " bytes) does not fit in one EXIF segment.");
            }
            byte[] segment = new byte[2 + segmentLength];
            WriteNumber(segment, 0, 0xFFE1, 2);
            WriteNumber(segment, 2, segmentLength, 2);
            Encoding.ASCII.GetBytes("Exif\0\0").CopyTo(segment, 4);
            int tiff = 10;
            segment[tiff] = (byte)'M';
            segment[tiff + 1] = (byte)'M';
            WriteNumber(segment, tiff + 2, 42, 2);
            WriteNumber(segment, tiff + 4, 8, 4);
            WriteNumber(segment, tiff + 8, 1, 2);
            WriteNumber(segment, tiff + 10, (long)ExifTag.ImageDescription, 2);
            WriteNumber(segment, tiff + 12, TypeAscii, 2);
            WriteNumber(segment, tiff + 14, value.Length, 4);
            if (value.Length <= 4)
            {
                value.CopyTo(segment, tiff + 18);
            }
            else
            {
                WriteNumber(segment, tiff + 18, valueOffset, 4);
                value.CopyTo(segment, tiff + valueOffset);
            }
            // The next IFD offset at tiff + 22 stays zero.
            return segment;
        }

        private static void WriteNumber(byte[] buffer, int offset, long value, int size)
        {
            for (int i = 0; i < size; i++)
            {
                buffer[offset + i] = (byte)(value >> (8 * (size - 1 - i)));
            }
        }
    }
}
