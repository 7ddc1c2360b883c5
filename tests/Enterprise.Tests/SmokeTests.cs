using Xunit;

namespace Enterprise.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Placeholder()
        {
            Assert.True(true);
        }
    }
}
