/*
 * Exercises three business managers through Fake<T> proxies and real SkiaSharp encoding:
 * PhotoManager resizing a photo and converting it to WebP, ReportingAccessLogManager merging
 * access logs from several databases, and DocumentManager checking upload extensions. Each test
 * sets answers on the proxies keyed by member name, builds the manager, and then asserts on the
 * returned data and on which calls the proxies recorded.
 */
using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Reporting;
using RENBEBEX.BOL.Interfaces.Managers.Databases;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Reporting;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Managers.Documents;
using RENBEBEX.BOL.Managers.Reporting;
using SkiaSharp;
using Xunit;

namespace RENBEBEX.Tests.BOL;

/// <summary>Photos and the report access log.</summary>
public class DocumentAndReportingTests
{
    [Fact]
    public void A_photo_larger_than_the_limit_is_shrunk_to_it_keeping_its_shape_and_stored_as_webp()
    {
        // A blank 400 by 300 bitmap is encoded to PNG in memory. ToArray copies the bytes out
        // inside the using block, before the bitmap, image and encoded data are disposed.
        byte[] png;
        using (var bitmap = new SKBitmap(400, 300))
        using (var image = SKImage.FromBitmap(bitmap))
        using (var data = image.Encode(SKEncodedImageFormat.Png, 100))
        {
            png = data.ToArray();
        }
        var file = new EmbeddedFile { File = png, FileName = "site.png" };

        // With a limit of 100, the wider 400-pixel side sets the scale to 100/400 = 0.25, so the
        // 300-pixel height becomes 75 and the shape is kept.
        var result = new PhotoManager(Fake<IPhotoRepository>.Create().Instance).ScaleAndConvertToWebp(file, 100, 80);

        // The codec reads the result's header, so format and size are checked from the encoded
        // bytes rather than from the file name.
        using var codec = SKCodec.Create(new MemoryStream(result.File));
        Assert.Equal(SKEncodedImageFormat.Webp, codec.EncodedFormat);
        Assert.Equal((100, 75), (codec.Info.Width, codec.Info.Height));
        Assert.Equal("site.webp", result.FileName);
    }

    [Fact]
    public async Task The_report_access_log_reads_only_green_databases_and_lists_the_newest_first()
    {
        var databases = Fake<ISystemDatabaseRepository>.Create();
        databases.Fake.Answers["GetDatabases"] = _ => new[]
        {
            new DatabaseDetails { Id = 1, DisplayName = "One" },
            new DatabaseDetails { Id = 2, DisplayName = "Two" },
            new DatabaseDetails { Id = 3, DisplayName = "Down" }
        }.AsEnumerable();
        var checks = Fake<IDatabaseManager>.Create();
        // The first argument is cast to int as the database id. Id 3 answers Red and every other
        // id answers Green.
        checks.Fake.Answers["CheckDatabaseAsync"] = args => new DatabaseDetails
        {
            State = new CheckState { Status = (int)args[0] == 3 ? StatusColour.Red : StatusColour.Green }
        };
        var read = new List<int>();
        // This local function is the repository factory handed to the manager. It records each id
        // it is asked for and returns a log whose RequestedDate day equals that id, so database
        // 2's entry is newer than database 1's.
        IReportingRepository Logs(int id)
        {
            read.Add(id);
            var logs = Fake<IReportingRepository>.Create();
            logs.Fake.Answers["GetAccessLogAsync"] = _ => new[] { new ReportAccessLog { RequestedDate = new DateTime(2020, 1, id) } }.AsEnumerable();
            return logs.Instance;
        }

        var result = (await new ReportingAccessLogManager(Logs, databases.Instance, checks.Instance).GetAsync()).ToList();

        // Only the green databases 1 and 2 get a repository, in that order. The red database 3 is
        // never read.
        Assert.Equal(new[] { 1, 2 }, read);
        // Newest first: "Two" (2 January) comes before "One" (1 January).
        Assert.Equal(new[] { "Two", "One" }, result.Select(x => x.DatabaseName));
    }

    [Fact]
    public async Task A_document_upload_is_allowed_only_with_an_extension_of_the_allow_list()
    {
        var options = Fake<IOptionsRepository>.Create();
        // The allow list holds ".PDF" in upper case while the file is "plan.pdf", so the test
        // expects the comparison to ignore case.
        options.Fake.Answers["DocumentUploadExtensionsAllowListAsync"] = _ => new[] { ".PDF" };
        var manager = Faked.Build<DocumentManager>(options.Instance);

        Assert.True(await manager.IsUploadFileExtensionAllowedAsync("plan.pdf"));
        Assert.False(await manager.IsUploadFileExtensionAllowedAsync("run.exe"));
    }
}
