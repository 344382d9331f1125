using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Properties;
using Daldevel.RemoteDesktopManager.Services;
using Xunit;
using Image = Daldevel.Drawing.Image;

namespace Tests
{
    /// <summary>
    /// A temporary configuration folder with an XML data source, the entry-type service that
    /// ImageManager resolves, and image helpers shared by the icon tests.
    /// </summary>
    public abstract class ImageTestBase : IDisposable
    {
        protected readonly string folder = Path.Combine(Path.GetTempPath(), "ImageTests-" + Guid.NewGuid().ToString("N"));
        protected readonly XmlConnectionDataSource dataSource;
        private readonly string previousFolder = OptionManager.ConfigurationFolder;

        protected ImageTestBase()
        {
            _ = Gui.UIService;
            if (ServiceContainer.Resolve<IBaseConnectionTypeService<ConnectionType, ConnectionTypeDescriptor>>() == null)
            {
                ServiceContainer.Register<IBaseConnectionTypeService<ConnectionType, ConnectionTypeDescriptor>>(new ConnectionTypeService());
            }

            ImageResources.SvgConverterService = new ImageManager.SvgConverterService();
            OptionManager.ConfigurationFolder = folder;
            OptionManager.LoadOptions();
            ScriptedUIService.Install();
            dataSource = new XmlConnectionDataSource { Name = "Local", FileName = Path.Combine(folder, "Local.xml") };
            dataSource.Logon();
            DataSourceManager.DataSource = dataSource;
        }

        public void Dispose()
        {
            DataSourceManager.DataSource = null;
            OptionManager.ConfigurationFolder = previousFolder;
            OptionManager.LoadOptions();
            ServiceContainer.Register<IUIService>(Gui.UIService);
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        protected static byte[] Png(int size, byte red = 10)
        {
            return Gui.Run(() =>
            {
                var pixbuf = new Gdk.Pixbuf(Gdk.Colorspace.Rgb, false, 8, size, size);
                pixbuf.Fill((uint)red << 24);
                return pixbuf.SaveToBuffer("png");
            });
        }

        /// <summary>
        /// Red, green, blue of the image's centre pixel.
        /// </summary>
        protected static (byte, byte, byte) Centre(Image image)
        {
            Gdk.Pixbuf pixbuf = image;
            int offset = pixbuf.Height / 2 * pixbuf.Rowstride + pixbuf.Width / 2 * pixbuf.NChannels;
            return (Marshal.ReadByte(pixbuf.Pixels, offset), Marshal.ReadByte(pixbuf.Pixels, offset + 1), Marshal.ReadByte(pixbuf.Pixels, offset + 2));
        }

        protected static (byte, byte, byte) Rgb(ImagePaletteType palette)
        {
            var color = ImagePaletteManager.GetPaletteColorAsColor(palette);
            return (color.R, color.G, color.B);
        }

        protected string WriteSvg(string name)
        {
            Directory.CreateDirectory(FileManager.CustomSvgImagePath);
            var file = Path.Combine(FileManager.CustomSvgImagePath, name + ".svg");
            File.WriteAllText(file, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"16\"><circle cx=\"8\" cy=\"8\" r=\"7\" fill=\"#000000\"/></svg>");
            return file;
        }
    }

    /// <summary>
    /// The icon ImageManager chooses for an entry, its image lists and indexes, file-type icons,
    /// favicons and the image byte helpers.
    /// </summary>
    public class EntryIconTests : ImageTestBase
    {
        [Fact]
        public void EntryIconFollowsTypeColourCustomNameAndBytes()
        {
            var rdp = new Connection { ConnectionType = ConnectionType.RemoteDesktop };
            var pdf = new Connection { ConnectionType = ConnectionType.Document };
            pdf.Document.DocumentType = DocumentConnectionType.PDF;
            var coloured = new Connection { ConnectionType = ConnectionType.Document, ImageName = "[Red]" };
            coloured.Document.DocumentType = DocumentConnectionType.PDF;
            WriteSvg("Lighthouse");
            WriteSvg("Bluetooth");
            var named = new Connection { ConnectionType = ConnectionType.RemoteDesktop, ImageName = "LighthouseGreen" };
            var embedded = new Connection { ConnectionType = ConnectionType.RemoteDesktop, Image = Png(48) };
            var embeddedOnly = new Connection { Image = Png(8) };

            Gui.Run(() =>
            {
                // Type default, by type and sub-type, from the descriptors.
                Assert.Same(ConnectionTypeManager.Find(ConnectionType.RemoteDesktop, null).GetLargeImage(null), ImageManager.GetLargeImage(rdp));
                Assert.Same(DocumentTypeManager.Find(DocumentConnectionType.PDF, null).GetSmallImage(null), ImageManager.GetSmallImage(pdf));
                Assert.Equal("PDF", ImageManager.GetSvgName(pdf));
                Assert.Equal(ImagePaletteType.Document, ImageManager.GetImagePaletteType(pdf));

                // "[Red]": the type's SVG drawn in red.
                var red = ImageManager.GetLargeImage(coloured);
                Assert.Equal((32, 32), (red.Width, red.Height));
                Assert.Equal(Rgb(ImagePaletteType.Red), Centre(red));

                // A custom SVG name with its colour suffix; a colour word inside the name stays.
                var green = ImageManager.GetSmallImage(named);
                Assert.Equal((16, 16), (green.Width, green.Height));
                Assert.Equal(Rgb(ImagePaletteType.Green), Centre(green));
                Assert.Equal("Lighthouse", ImageManager.GetSvgName(named));
                Assert.Equal(ImagePaletteType.Green, ImageManager.GetImagePaletteType(named));
                Assert.NotNull(CustomImageManager.LoadCustomLargeImage("BluetoothBlue"));

                // Embedded bytes, resized to the icon size; a missing custom SVG falls through.
                Assert.Equal(32, ImageManager.GetLargeImage(embedded).Width);
                embedded.ImageName = "MissingRed";
                Assert.Equal(16, ImageManager.GetSmallImage(embedded).Width);
                Assert.Null(ImageManager.GetSvgName(embeddedOnly));
            });
        }

        [Fact]
        public void ImageListsIndexEntriesAndAReloadKeepsThem()
        {
            var plain = new Connection { Name = "plain", ConnectionType = ConnectionType.RemoteDesktop };
            var withImage = new Connection { Name = "own", ConnectionType = ConnectionType.RemoteDesktop, Image = Png(40), ImageMD5 = "md5-own" };
            dataSource.Engine.Save(plain);
            dataSource.Engine.Save(withImage);
            var unloaded = new Connection { ConnectionType = ConnectionType.RemoteDesktop, ImageName = "NoSuchRed", ImageMD5 = "md5-none" };

            Gui.Run(() =>
            {
                ImageManager.LoadConnectionImages();
                int count = ImageManager.SmallImageList.Images.Count;
                int own = ImageManager.GetImageIndex(withImage);
                int type = ImageManager.GetImageIndex(plain);

                Assert.True(own > ImageManager.SelectedGroupRootImageIndex);
                Assert.Equal(16, ImageManager.GetSmallImage(own).Width);
                Assert.Equal(32, ImageManager.GetLargeImage(own).Width);
                Assert.Same(ImageManager.GetSmallImage(own), ImageManager.SmallImageList.Images[own]);
                Assert.Equal(ImageManager.GetImageIndex(ConnectionType.RemoteDesktop, null, false), type);
                Assert.Equal(type + 1, ImageManager.GetImageIndex(plain, true));

                // An embedded image has no selected copy; a named image not in the lists shows
                // its type, selected or not.
                Assert.Equal(own, ImageManager.GetImageIndex(withImage, true));
                Assert.Equal(type + 1, ImageManager.GetImageIndex(unloaded, true));
                Assert.Equal(type, ImageManager.GetImageIndex(unloaded));
                Assert.Equal(ImageManager.NotFoundImageIndex, ImageManager.GetImageIndex(ConnectionType.RemoteDesktop, "no such sub-type", false));
                Assert.Null(ImageManager.GetSmallImage(count));

                // A reload gives the same lists, not a second run of them.
                ImageManager.LoadConnectionImages();
                Assert.Equal(count, ImageManager.SmallImageList.Images.Count);
                Assert.Equal(count, ImageManager.LargeImageList.Images.Count);
                Assert.Equal(own, ImageManager.GetImageIndex(withImage));
            });
        }

        [Fact]
        public void FileTypeIconComesFromTheIconTheme()
        {
            Gui.Run(() =>
            {
                int pdf = ImageManager.GetShellSmallImageIndex("report.pdf");
                int text = ImageManager.GetShellSmallImageIndex("notes.txt");

                Assert.True(pdf >= 0 && text >= 0 && pdf != text);
                Assert.Equal(pdf, ImageManager.GetShellLargeImageIndex("other.pdf"));
                Assert.Equal(16, ImageManager.ShellSmallImageList.Images[pdf].Width);
                Assert.Equal(32, ImageManager.ShellLargeImageList.Images[pdf].Width);
                Assert.Equal(-1, ImageManager.GetShellSmallImageIndex(null));
            });
        }

        [Fact]
        public void FaviconIsReadFromTheSiteOrFallsBack()
        {
            var icon = Png(24);
            var withIcon = Serve(path => path == "/docs/page" ? Html("<html><head><link rel=\"shortcut icon\" href=\"img/fav.png\"></head></html>")
                : path == "/docs/img/fav.png" ? (200, "image/png", icon) : (404, "text/plain", new byte[0]));
            var without = Serve(path => path == "/" ? Html("<html><head><title>none</title></head></html>") : (404, "text/plain", new byte[0]));
            try
            {
                var fallback = Gui.Run(() => (Image)new Gdk.Pixbuf(Gdk.Colorspace.Rgb, false, 8, 5, 5));

                var favicon = ImageManager.GetFavicon(withIcon.Item2 + "docs/page", fallback);
                Assert.Equal(24, favicon.Width);
                Assert.Same(favicon, ImageManager.GetFavicon(withIcon.Item2 + "other", fallback));

                Assert.Same(fallback, ImageManager.GetFavicon(without.Item2, fallback));
                Assert.Same(fallback, ImageManager.GetFavicon("about:blank", fallback));
                Assert.Same(fallback, new ImageService().GetFavicon("not a url", fallback));
            }
            finally
            {
                withIcon.Item1.Stop();
                without.Item1.Stop();
            }
        }

        [Fact]
        public void ImageBytesAreResizedDecodedAndEncoded()
        {
            var file = Path.Combine(folder, "pic.png");
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(file, Png(50));
            Environment.SetEnvironmentVariable("IMAGE_TESTS_DIR", folder);
            var large = Png(64);
            var small = Png(8);
            var reddish = Png(12, 200);
            var svg = Encoding.UTF8.GetBytes("<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"8\" height=\"8\"><rect width=\"8\" height=\"8\"/></svg>");

            Gui.Run(() =>
            {
                Assert.Equal((32, 32), Size(ImageManager.GetImageFromImageBytes(large, 32)));
                Assert.Equal((8, 8), Size(ImageManager.GetImageFromImageBytes(small, 32)));
                Assert.Equal((24, 24), Size(ImageManager.GetImageFromImageBytes(svg, 24)));
                Assert.Null(ImageManager.GetImageFromImageBytes(Encoding.UTF8.GetBytes("not an image at all"), 32));
                Assert.Null(ImageManager.GetImageFromImageBytes(new byte[0], 32));

                var image = ImageManager.GetImage(reddish);
                var bytes = ImageManager.GetImageBytes(image);
                Assert.Equal((12, 12), Size(ImageManager.GetImage(bytes)));
                Assert.Equal((byte)200, Centre(ImageManager.GetImage(bytes)).Item1);

                Assert.Equal((20, 20), Size(ImageManager.GetImage("%IMAGE_TESTS_DIR%/pic.png", 20)));
                Assert.Null(ImageManager.GetImage(Path.Combine(folder, "missing.png"), 20));
            });
        }

        private static (int, int) Size(Image image) => (image.Width, image.Height);

        private static (int, string, byte[]) Html(string text) => (200, "text/html", Encoding.UTF8.GetBytes(text));

        /// <summary>
        /// A site on 127.0.0.1 answering each path (HEAD too) with a status, type and body.
        /// </summary>
        private static Tuple<HttpListener, string> Serve(Func<string, (int, string, byte[])> answer)
        {
            var port = new PortService().RandomPort(checkPortInUse: true);
            var root = $"http://127.0.0.1:{port}/";
            var server = new HttpListener();
            server.Prefixes.Add(root);
            server.Start();
            Task.Run(() =>
            {
                while (server.IsListening)
                {
                    try
                    {
                        var context = server.GetContext();
                        var (status, type, body) = answer(context.Request.Url.AbsolutePath);
                        context.Response.StatusCode = status;
                        context.Response.ContentType = type;
                        if (context.Request.HttpMethod != "HEAD")
                        {
                            context.Response.OutputStream.Write(body, 0, body.Length);
                        }

                        context.Response.Close();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            });
            return Tuple.Create(server, root);
        }
    }

    /// <summary>
    /// The user's custom SVG images, the vault's image store and the migration of entries' own
    /// images into it.
    /// </summary>
    public class CustomImageTests : ImageTestBase
    {
        [Fact]
        public void VaultImagesAreSavedListedShownAndDeleted()
        {
            var file = Path.Combine(folder, "logo.png");
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(file, Png(64));
            ScriptedUIService.Install(file);

            // The menu's import: a file chosen through the UI, saved as a vault image.
            var imported = ImageManager.ImportCustomImage();
            var cached = new Connection { ConnectionType = ConnectionType.SystemVaultImage };
            cached.CustomImage.Image = Png(10);
            CustomImageManager.SaveImage(cached, true);
            Assert.Equal(new[] { imported.ID, cached.ID }, CustomImageManager.Images.Select(i => i.ID));
            Assert.Equal("logo", imported.Name);

            // An entry linked to it shows the vault image.
            var entry = new Connection { ConnectionType = ConnectionType.RemoteDesktop, CustomImageID = imported.ID.ToString() };
            Assert.Equal(32, Gui.Run(() => ImageManager.GetLargeImage(entry)).Width);
            Assert.Equal(16, Gui.Run(() => ImageManager.GetSmallImage(entry)).Width);

            // Stored with the data source; the cache-only image is held in memory alone.
            var stored = Assert.Single(dataSource.LoadConnections(), c => c.ConnectionType == ConnectionType.SystemVaultImage);
            Assert.Equal((imported.ID, imported.CustomImage.ImageMD5), (stored.ID, stored.CustomImage.ImageMD5));
            Assert.Equal(imported.CustomImage.Image, stored.CustomImage.Image);

            CustomImageManager.DeleteImage(imported);
            CustomImageManager.DeleteImage(cached);
            Assert.Empty(CustomImageManager.Images);
            Assert.DoesNotContain(dataSource.LoadConnections(), c => c.ConnectionType == ConnectionType.SystemVaultImage);
            ScriptedUIService.Install((string)null);
            Assert.Null(ImageManager.ImportCustomImage());
        }

        [Fact]
        public void CustomSvgImagesAreListedWithTheirColours()
        {
            WriteSvg("Router");
            WriteSvg("Greenhouse");

            var sets = CustomImageManager.GetCustomLargesImages();
            Assert.Equal(new[] { "GreenhouseBlue", "RouterBlue" }, sets.Select(s => s.ImageName).OrderBy(n => n));
            Assert.Equal(UnsafeEncryptionManager.CalculateMD5("Router"), sets.Single(s => s.ImageName == "RouterBlue").ImageMD5);

            Gui.Run(() =>
            {
                Assert.Equal(Rgb(ImagePaletteType.CustomImageRoyal), Centre(CustomImageManager.LoadCustomLargeImage("RouterRoyal")));
                Assert.Equal(Rgb(ImagePaletteType.Red), Centre(CustomImageManager.LoadCustomSmallImage("GreenhouseRed")));
                Assert.Same(CustomImageManager.LoadCustomSmallImage("GreenhouseRed"), CustomImageManager.LoadCustomSmallImage("GreenhouseRed"));
                Assert.Equal((0, 0, 0), Centre(CustomImageManager.LoadCustomSmallImage("Router")));
                Assert.Null(CustomImageManager.LoadCustomSmallImage("NothingRed"));
            });
            Assert.Equal("Greenhouse", CustomImageManager.ExtractName("GreenhouseRed"));
            Assert.Equal("Red", CustomImageManager.ExtractColorName("RedServer"));
            var blue = ImageManager.GetColorFromImageName("[Blue]");
            Assert.Equal(Rgb(ImagePaletteType.Blue), (blue.R, blue.G, blue.B));
        }

        [Fact]
        public void EntryImagesMigrateIntoTheVaultImages()
        {
            var a = Png(20, 1);
            var b = Png(20, 2);
            var md5 = UnsafeEncryptionManager.CalculateMD5(a);
            var first = new Connection { Name = "a1", ConnectionType = ConnectionType.RemoteDesktop, Image = a, ImageMD5 = md5 };
            var second = new Connection { Name = "a2", ConnectionType = ConnectionType.RemoteDesktop, Image = a, ImageMD5 = md5 };
            var third = new Connection { Name = "b", ConnectionType = ConnectionType.RemoteDesktop, Image = b, ImageMD5 = UnsafeEncryptionManager.CalculateMD5(b) };
            var existing = new Connection { ConnectionType = ConnectionType.SystemVaultImage };
            existing.CustomImage.Image = b;
            existing.CustomImage.ImageMD5 = third.ImageMD5;
            foreach (var connection in new[] { first, second, third, existing })
            {
                dataSource.Engine.Save(connection);
            }

            // Only the first image is picked; nothing else changes.
            var ui = ScriptedUIService.Install(Tuple.Create(DialogResult.OK, 1),
                new MigrateCertainCustomImagesResult { Folder = "Icons", Images = new List<CustomImageInfo> { new CustomImageInfo { OriginalByteArray = a } } });
            Gui.Run(() => CustomImageManager.MigrateCustomImages());
            Assert.Contains(MsgResources.MigrationCompleted, ui.Shown);
            Assert.True(first.HasLinkedImage && second.CustomImageID == first.CustomImageID && !first.HasImage && !third.HasLinkedImage);
            var created = CustomImageManager.Images.Single(i => i.ID.ToString() == first.CustomImageID);
            Assert.Equal(("Icons", md5, a), (created.Group, created.CustomImage.ImageMD5, created.CustomImage.Image));

            // All images: the duplicate of the vault's image reuses it.
            ui = ScriptedUIService.Install(Tuple.Create(DialogResult.OK, 0), new MigrateVaultCustomImagesResult { Folder = null },
                new MigrateDuplicateCustomImagesResult { Result = 0 });
            Gui.Run(() => CustomImageManager.MigrateCustomImages());
            Assert.Equal(existing.ID.ToString(), third.CustomImageID);
            Assert.Equal(new[] { "ShowMigrateDuplicateCustomImages", UIResources.lblSystemVaultLowercase }, ui.Shown.SkipWhile(s => s != "ShowMigrateDuplicateCustomImages").Take(2));
            Assert.Equal(2, CustomImageManager.Images.Length);

            // The entries were saved re-pointed.
            dataSource.Engine.Load();
            Assert.Equal(existing.ID.ToString(), dataSource.Engine.FindByName("b").CustomImageID);
            Assert.Null(dataSource.Engine.FindByName("a1").Image);

            // Nothing left to migrate.
            ui = ScriptedUIService.Install();
            Gui.Run(() => CustomImageManager.MigrateCustomImages());
            Assert.Contains(MsgResources.NoCustomImagesFound, ui.Shown);
        }
    }
}
