/*
 * Turns base64 text, byte arrays or streams into Image objects that wrap a Gdk Pixbuf. FromBase64
 * cleans and decodes the text, then Create passes the bytes to FromBytes, which wraps them in a
 * MemoryStream for FromStream. FromStream feeds PNG data straight to a Gdk PixbufLoader. Other
 * formats are first decoded by System.Drawing and re-encoded as PNG. FromStream and FromBytes
 * report failure as null, and Create replaces a null result with the fallback icon.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using Daldevel.Graphics;
using Gdk;

namespace Daldevel.Drawing
{
    public partial class Image : INativeImage
    {
        /// <summary>
        /// Base64 text that FallbackIcon decodes on every read.
        /// </summary>
        public static string FallbackIconBase64 = "PFN2Zy..............................................bbM";

        public Exception DecodingException { get; private set; } = null;

        /// <summary>
        /// No caching: each access decodes a new Image from FallbackIconBase64.
        /// </summary>
        public static Image FallbackIcon
        {
            get
            {
                return Image.FromBase64(FallbackIconBase64);
            }
        }

        public static Image FromBase64(string data, bool isPng = true)
        {
            if (data == null)
                return null;

            // Drops every character outside the base64 alphabet, such as line breaks, so
            // "iVBOR\nw0K" becomes "iVBORw0K".
            data = Regex.Replace(data, "[^a-zA-Z0-9+/=]+", "");
            
            // Any text shorter than 20 characters after cleanup gives null without being decoded.
            if (data.Length < 20)
                return null;
            
            return Image.Create(Convert.FromBase64String(data),isPng);
        }

        public static Image FromStream(Stream data, bool isPng = true)
        {
            try
            {
                if (!isPng)
                {
                    // Auto detect the image format if the png header is here
                    var originalPosition = data.CanSeek ? data.Position : 0;
                    var bytes = new byte[8];
                    // Read may return fewer than 8 bytes, so n is checked before the signature
                    // comparison.
                    var n = data.Read(bytes, 0, 8);
                    if (data.CanSeek)
                    {
                        data.Position = originalPosition;
                    }
                    else if (n > 0)
                    {
                        // After bytes were taken from a stream that cannot seek, the decoders
                        // below receive the stream without its header, so debug builds stop here.
                        System.Diagnostics.Debug.Assert(condition: false, message: "Cannot restore position");
                    }

                    var pngHeader = new byte[]
                    {
                        0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A
                    };
                    // Compares all eight bytes as one 64-bit value; a stream with under eight
                    // bytes never counts as PNG.
                    var hasPngHeader = n == 8 && BitConverter.ToUInt64(bytes, 0) == BitConverter.ToUInt64(pngHeader, 0);

                    if (hasPngHeader)
                    {
                        isPng = true;
                    }
                }

                if (isPng)
                {
                    var loader = new Gdk.PixbufLoader("image/png");
                    // Reads the whole stream into memory in 4096-byte chunks before decoding.
                    byte[] buffer = new byte[4096];
                    using (var mem = new MemoryStream()) {
                        while (true)
                        {
                            var read = data.Read(buffer, offset: 0, count: buffer.Length);
                            if (read == 0)
                                break;
                            mem.Write(buffer, offset: 0, count: read);
                        }

                        if (mem.Length == 0)
                            return null;

                        mem.Seek(offset: 0, System.IO.SeekOrigin.Begin);

                        // GetBuffer can return an array longer than the data, so the real length
                        // is passed in explicitly.
                        loader.Write(mem.GetBuffer(), (ulong)mem.Length);
                        loader.Close();
                        return new Image(loader.Pixbuf);
                    }
                }
                else
                {
                    using (var sourceImage = System.Drawing.Image.FromStream(data))
                    {
                        using (MemoryStream mem = new MemoryStream())
                        {
                            // Re-encoding as PNG lets every format end in the same Gdk PNG loader.
                            sourceImage.Save(mem, System.Drawing.Imaging.ImageFormat.Png);

                            if (mem.Length == 0)
                                return null;

                            mem.Seek(offset: 0, System.IO.SeekOrigin.Begin);

                            var loader = new Gdk.PixbufLoader("image/png");
                            loader.Write(mem.GetBuffer(), (ulong)mem.Length);
                            loader.Close();

                            return new Image(loader.Pixbuf);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Failures are logged and stop debug builds, then execution continues to the null
                // return.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                System.Diagnostics.Debug.Assert(false);
            }

            // Reached only after an exception, because both decoding branches return inside the
            // try.
            data.Dispose();
            return null;
        }

        /// <summary>
        /// Any exception while wrapping or decoding gives null.
        /// </summary>
        static Image FromBytes(byte[] imageData, bool isPng)
        {
            try
            {
                using (var mem = new MemoryStream(imageData)) {
                    return Image.FromStream(mem, isPng);
                }
            }
            catch
            {
                return (null);
            }
        }

        public static Image Create(byte[] imageData, bool isPng)
        {
            // Decodes the bytes and falls back to FallbackIcon when decoding gives null.
            return (FromBytes(imageData, isPng) != null) ? FromBytes(imageData, isPng) : FallbackIcon;
        }
    }
}
