/*
 * Sends the photo widget's image request through the controller and the real PhotoManager, with
 * the document list and file reads answered in memory. It asks for the most recent property photo
 * with no object given, then checks two things: only the newest document's file is read, and that
 * file comes back as WebP, scaled down.
 */
using Microsoft.AspNetCore.Mvc;
using RENBEBEX.BOL.Domain.Dashboards.PhotoWidget;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Dashboards.PhotoWidget;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Managers.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Documents;
using RENBEBEX.BOL.Managers.Documents;
using RENBEBEX.PrinoNex.Controllers.api.Documents;
using SkiaSharp;
using Xunit;

namespace RENBEBEX.Tests.Web
{
    /// <summary>The photo widget's picture, through the controller and the real photo manager.</summary>
    public class PhotoControllerTests
    {
        [Fact]
        public async Task PropertyPhoto_NeedsNoObject_TheNewestComesBackAsWebpWithinTheLongestSide()
        {
            byte[] png;
            using (var bitmap = new SKBitmap(2400, 1200))
            using (var image = SKImage.FromBitmap(bitmap))
            using (var data = image.Encode(SKEncodedImageFormat.Png, 100))
            {
                png = data.ToArray();
            }
            // The second document is dated later, so picking by newest date must read id 2.
            var photos = Fake<IPhotoRepository>.Create((m, a) => Task.FromResult(new List<Document> { new() { Id = 1, Date = new DateTime(2024, 1, 1) }, new() { Id = 2, Date = new DateTime(2024, 6, 1) } }));
            var read = new List<int>();
            // Keeps each document id read, so Single fails if more than one file was fetched.
            var documents = Fake<IDocumentManager>.Create((m, a) => { read.Add((int)a[0]); return Task.FromResult(new EmbeddedFile { File = png, FileName = "yard.png" }); });

            var result = await new PhotoApiController(null, new PhotoManager(photos), documents)
                .GetImageAsync(new PhotoWidgetSettings { Dynamic = true, ObjectType = ObjectType.Property, DynamicType = PhotoDynamicType.MostRecent });

            var file = Assert.IsType<EmbeddedFile>(Assert.IsType<OkObjectResult>(result).Value);
            using var codec = SKCodec.Create(new MemoryStream(file.File));
            // 2400 by 1200 scaled to a longest side of 1920 is a factor of 0.8, which gives a
            // height of 960; the .png name becomes .webp.
            Assert.Equal((2, SKEncodedImageFormat.Webp, 1920, 960, "yard.webp"), (read.Single(), codec.EncodedFormat, codec.Info.Width, codec.Info.Height, file.FileName));
        }
    }
}
