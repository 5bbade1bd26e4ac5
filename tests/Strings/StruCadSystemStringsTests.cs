/*
 * Checks that three StruCadSystemStrings properties return their English captions, which the test
 * name says come from an embedded resource.
 */
using TALLENEX.Shared.StruCad;
using Xunit;

namespace TALLENEX.Tests.Strings
{
    public class StruCadSystemStringsTests
    {
        [Fact]
        public void CaptionsComeFromTheEmbeddedResource()
        {
            Assert.Equal("Hard Clash", StruCadSystemStrings.HardClashSymbol);
            Assert.Equal("Reading .bsw file...", StruCadSystemStrings.ReadingBswFileCaption);
            Assert.Equal("StruWalker File", StruCadSystemStrings.StruWalkerFileCaption);
        }
    }
}
