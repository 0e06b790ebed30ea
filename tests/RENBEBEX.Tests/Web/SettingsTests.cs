/*
 * Checks that Settings.Clear drops the user id read from the protected settings cookie. The
 * request carries a cookie protected by the data-protection provider and a working in-memory
 * session. That lets Settings read the cookie before the clear, and lets the test check the id
 * after it.
 */
using Microsoft.AspNetCore.DataProtection;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.Session;
using Microsoft.Extensions.Caching.Distributed;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;
using Xunit;
using Settings = RENBEBEX.PrinoNex.Services.Options.Settings;

namespace RENBEBEX.Tests.Web
{
    public class SettingsTests
    {
        [Fact]
        public void Clear_ForgetsTheUserTheSettingsCookieHeld()
        {
            IServiceProvider services = new ServiceCollection().AddDataProtection().Services.BuildServiceProvider();
            var context = new DefaultHttpContext { RequestServices = services };
            // The protector's purpose string has to be the one Settings unprotects with; otherwise
            // the cookie cannot be read and MP5UserID would not be 7.
            context.Request.Headers.Cookie = "SETTINGS=" + services.GetRequiredService<IDataProtectionProvider>()
                .CreateProtector("RENBEBEX.PrinoNex.Services.Options.Settings").Protect("CurrentDatabaseID=3&MP5UserID=7");
            context.Features.Set<ISessionFeature>(new SessionFeature
            {
                Session = new DistributedSession(new MemoryDistributedCache(Options.Create(new MemoryDistributedCacheOptions())),
                    "test", TimeSpan.FromMinutes(1), TimeSpan.FromMinutes(1), () => true, NullLoggerFactory.Instance, true)
            });
            // The two nulls are not reached on this path.
            var settings = new Settings(new HttpContextAccessor { HttpContext = context }, null, null);
            Assert.Equal(7, settings.MP5UserID);

            // as on sign-out and at each sign-in
            settings.Clear();

            Assert.Equal(0, settings.MP5UserID);
        }
    }
}
