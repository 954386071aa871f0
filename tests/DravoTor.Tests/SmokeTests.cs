using Xunit;
namespace DravoTor.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Builds() { Assert.Equal("2024.05.17", DBC.Net.AutoVersion.BUILD_DATA); }
    }
}
