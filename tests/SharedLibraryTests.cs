using Daldevel.Drawing;
using Daldevel.RemoteDesktopManager.Managers;
using Xunit;

namespace Tests
{
    public class IconTests
    {
        [Fact]
        public void CatalogueIconRendersAtItsSizeInItsPaletteColour()
        {
            _ = Gui.UIService;
            var image = Gui.Run(() => ImageResources.RibbonSessionLarge);

            Assert.Equal(ImageResources.LARGE_SIZE, image.Width);
            Assert.Equal(ImageResources.LARGE_SIZE, image.Height);
            Assert.Equal(new byte[] { 47, 79, 79 }, Pixel(image, 16, 16));
            Assert.Same(image, ImageResources.RibbonSessionLarge);
        }

        [Fact]
        public void SvgRawIsRecolouredWithThePalette()
        {
            var raw = ImageResources.GetSvgRaw("Session", ImagePaletteType.Credential);

            Assert.Contains("#EB7800", raw);
            Assert.DoesNotContain("#000000", raw);
            Assert.Null(ImageResources.GetSvgRaw("NoSuchIcon", ImagePaletteType.Credential));
        }

        [Fact]
        public void PaletteTableGivesColoursPrefixesAndTypes()
        {
            Assert.Equal("2F4F4F", ImagePaletteManager.GetPaletteColor(ImagePaletteType.Ribbon));
            Assert.Equal("0068C3", ImagePaletteManager.GetPaletteColor(ImagePaletteType.BlueDevo));
            Assert.Equal("Group", ImagePaletteManager.GetPalettePrefix(ImagePaletteType.Folder));
            Assert.Equal(ImagePaletteType.Folder, ImagePaletteManager.GetPaletteType("GroupFolder"));
            Assert.Equal("Folder", ImagePaletteManager.GetSvgName("GroupFolder", ImagePaletteType.Folder));
            Assert.Equal(ImagePaletteType.None, ImagePaletteManager.GetPaletteType("Unprefixed"));
            Assert.Equal("Folder_0068C3_1", ImagePaletteManager.GetSvgKeyName("Folder", Color.FromArgb(0, 104, 195), ImageEffect.None, 1));
        }

        internal static byte[] Pixel(Gdk.Pixbuf pixbuf, int x, int y)
        {
            var bytes = new byte[3];
            System.Runtime.InteropServices.Marshal.Copy(pixbuf.Pixels + y * pixbuf.Rowstride + x * pixbuf.NChannels, bytes, 0, 3);
            return bytes;
        }
    }

    public class ColorTests
    {
        [Fact]
        public void HtmlTextAndColoursConvertBothWays()
        {
            var color = ColorTranslator.FromHtml("#EAB766");

            Assert.Equal((234, 183, 102), (color.R, color.G, color.B));
            Assert.Equal("#EAB766", ColorTranslator.ToHtml(Color.FolderColor));
            Assert.Equal("#000000", ColorTranslator.ToHtml(Color.Black));
            Assert.Throws<ArgumentOutOfRangeException>(() => ColorTranslator.FromHtml("#FFF"));
        }

        [Fact]
        public void ColourConvertsToSystemAndGdkColours()
        {
            System.Drawing.Color system = Color.FromArgb(128, 10, 20, 30);
            Gdk.RGBA rgba = Color.FromArgb(255, 0, 0);

            Assert.Equal((128, 10, 20, 30), ((int)system.A, (int)system.R, (int)system.G, (int)system.B));
            Assert.Equal((1.0, 0.0, 0.0), (rgba.Red, rgba.Green, rgba.Blue));
            Assert.True(Color.Empty.IsEmpty);
        }
    }

    public class ImageTests
    {
        private static byte[] Png(int width, int height)
        {
            return Gui.Run(() => new Gdk.Pixbuf(Gdk.Colorspace.Rgb, false, 8, width, height).SaveToBuffer("png"));
        }

        [Fact]
        public void LoadsFromFileStreamAndBase64()
        {
            var png = Png(20, 10);
            var file = Path.GetTempFileName();
            File.WriteAllBytes(file, png);

            var fromFile = Gui.Run(() => Image.FromFile(file));
            var fromStream = Gui.Run(() => Image.FromStream(new MemoryStream(png)));
            var fromBase64 = Gui.Run(() => Image.FromBase64(Convert.ToBase64String(png)));

            foreach (var image in new[] { fromFile, fromStream, fromBase64 })
            {
                Assert.Equal((20, 10), (image.Width, image.Height));
            }

            Assert.Null(Image.FromBase64("c2hvcnQ="));
        }

        [Fact]
        public void CopyIsADistinctPixbufOfTheSameSize()
        {
            var png = Png(8, 6);
            var image = Gui.Run(() => Image.FromStream(new MemoryStream(png)));
            var copy = Gui.Run(() => image.Copy());

            Assert.NotSame(image.NativeImage, copy.NativeImage);
            Assert.Equal((8, 6), (copy.Width, copy.Height));
            Assert.True(new Image("name only").IsNull);
        }
    }
}
