namespace Application.Utilities
{
    /// <summary>
    /// Draws a random number with a 5x7 pixel font and noise into a four-colour GIF, with no
    /// graphics library (System.Drawing is Windows-only). The background image is not read.
    /// </summary>
    public class Captcha
    {
        private const int Width = 120, Height = 40, Scale = 3, Length = 5;
        private static readonly string[] Digits =
        {
            "0E11131519110E", "040C040404040E", "0E11010204081F", "1F02040201110E", "02060A121F0202",
            "1F101E0101110E", "0608101E11110E", "1F010204080808", "0E11110E11110E", "0E11110F01020C"
        };
        private static readonly byte[] Palette = { 0xF4, 0xF4, 0xF4, 0x1F, 0x2F, 0x5F, 0xA0, 0xA0, 0xA0, 0xC0, 0x40, 0x40 };
        private string _text;
        private byte[] _image;

        public Captcha(string backgroundImagePath)
        {
        }

        public void Build()
        {
            var random = Random.Shared;
            var pixels = new byte[Width * Height];
            _text = string.Concat(Enumerable.Range(0, Length).Select(_ => random.Next(10).ToString()));
            // The noise goes in first, so digit pixels drawn next overwrite it.
            for (int i = 0; i < 300; i++)
                pixels[random.Next(pixels.Length)] = 2;
            for (int i = 0; i < Length; i++)
            {
                // Each entry holds seven row bytes, and bit 4 is the leftmost of five columns.
                var rows = Convert.FromHexString(Digits[_text[i] - '0']);
                // Worst case is left 8 + 4*22 + 3 = 99 plus 15 pixels wide = 114 < 120, and top 14
                // + 21 = 35 < 40. Changing the spacing, Scale or Length can write past the buffer.
                int left = 8 + i * 22 + random.Next(4), top = 5 + random.Next(10);
                for (int y = 0; y < 7 * Scale; y++)
                    for (int x = 0; x < 5 * Scale; x++)
                        if ((rows[y / Scale] >> (4 - x / Scale) & 1) == 1)
                            pixels[(top + y) * Width + left + x] = 1;
            }
            // The lines are drawn last so they cross the digits.
            for (int i = 0; i < 3; i++)
            {
                int y = random.Next(Height), dy = random.Next(-1, 2);
                for (int x = 0; x < Width; x++)
                    pixels[Math.Clamp(y + dy * x / 8, 0, Height - 1) * Width + x] = 3;
            }
            _image = EncodeGif(pixels);
        }

        public string GetGeneratedText() => _text;

        public byte[] GetGeneratedImage() => _image;

        // LZW data with a clear code before every two pixels, so every code stays three bits wide.
        private static byte[] EncodeGif(byte[] pixels)
        {
            var stream = new MemoryStream();
            void Word(int value) { stream.WriteByte((byte)value); stream.WriteByte((byte)(value >> 8)); }
            stream.Write("GIF89a"u8);
            Word(Width); Word(Height);
            stream.Write(new byte[] { 0x81, 0, 0 });
            // Four three-byte entries, matching the four pixel values 0 to 3.
            stream.Write(Palette);
            stream.WriteByte(0x2C); Word(0); Word(0); Word(Width); Word(Height); stream.WriteByte(0);
            // The minimum code size is 2, so code 4 is clear and 5 is end, and codes start three
            // bits wide.
            stream.WriteByte(2);
            var data = new List<byte>();
            int buffer = 0, bits = 0;
            void Code(int code)
            {
                // GIF packs codes least significant bit first.
                buffer |= code << bits;
                for (bits += 3; bits >= 8; bits -= 8, buffer >>= 8)
                    data.Add((byte)buffer);
            }
            for (int i = 0; i < pixels.Length; i++)
            {
                if (i % 2 == 0) Code(4);
                Code(pixels[i]);
            }
            Code(5);
            // Flushes a final partial byte.
            if (bits > 0) data.Add((byte)buffer);
            var bytes = data.ToArray();
            // GIF image data goes in sub-blocks of at most 255 bytes, each preceded by its length.
            for (int i = 0; i < bytes.Length; i += 255)
            {
                int count = Math.Min(255, bytes.Length - i);
                stream.WriteByte((byte)count);
                stream.Write(bytes, i, count);
            }
            // A zero-length block ends the image data, and 0x3B ends the file.
            stream.WriteByte(0);
            stream.WriteByte(0x3B);
            return stream.ToArray();
        }
    }
}
