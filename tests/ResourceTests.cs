/*
 * Checks that a module's string resources and the SDK's resolve from their own namespaces to the
 * expected English text.
 */
using Xunit;

namespace Fenlevia.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void StringResourcesResolveUnderTheirPartsNamespace()
        {
            Assert.Equal("Audio", Fenlevia.Mod.Audio.StringResource.Audio);
            Assert.Equal("Properties", Fenlevia.Scheme.Sdk.StringResource.MenuProperties);
        }
    }
}
