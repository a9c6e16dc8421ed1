/*
 * Checks through the shared Service fixture that the running host answers its basic routes:
 * api/start returns the JSON literal true, api/values returns the fixed pair and single value, and
 * the root path serves the HTML home page.
 */
using System.Linq;
using Xunit;

namespace WebAppRestObtaNo.Tests
{
    [Collection("Service")]
    public class HostTests
    {
        readonly Service service;

        public HostTests(Service service)
        {
            this.service = service;
        }

        [Fact]
        public void StartAnswersTrue()
        {
            Assert.True(service.Json("api/start").GetBoolean());
        }

        [Fact]
        public void ValuesGiveTheTemplateValues()
        {
            Assert.Equal(new[] { "value1", "value2" }, service.Json("api/values").EnumerateArray().Select(v => v.GetString()));
            Assert.Equal("value", service.Json("api/values/5").GetString());
        }

        [Fact]
        public void HomePageShowsTitleAndAssemblyProduct()
        {
            // The root path returns HTML rather than JSON, so Get is used instead of Json and the
            // 200 status is checked here by hand.
            var response = service.Get("");
            var html = response.Content.ReadAsStringAsync().Result;
            Assert.Equal(200, (int)response.StatusCode);
            Assert.Contains("<title>Home Page</title>", html);
            Assert.Contains("WebAppRestObtaNo - WebAppRestObtaNo", html);
        }
    }
}
