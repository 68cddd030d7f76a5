/*
 * Tests the parameter-file generator and the binary generator it feeds. They check that two builds
 * from one unchanged project give different bytes, and that each header built takes the next
 * counter value and passes it back to the data helper. They also check that the binary generator
 * rejects XML without a configuration root, and that a single changed value alters exactly one
 * output byte.
 */
using System.Linq;
using MELSALIO.FXM.BinaryGenerator;
using MELSALIO.FXM.PrmFileGenerator.DataProviders;
using MELSALIO.FXM.UtilityLib;
using Xunit;

namespace MELSALIO.FXM.PrmFileGenerator.Tests
{
    public class PrmGeneratorTests
    {
        [Fact]
        public void GenerateBinaryReturnsNewBytesOnEachBuild()
        {
            var generator = new PrmGenerator(TestProject.Create(), new RecordingDataHelper());

            // The first build must succeed, produce bytes and report an empty error string rather
            // than a null one.
            Assert.True(generator.GenerateBinary(out var first, out var errorInfo));
            Assert.NotEmpty(first);
            Assert.Equal(string.Empty, errorInfo);
            Assert.True(generator.GenerateBinary(out var second, out _));
            // The second build reuses the same generator, project and helper, yet its bytes must
            // not repeat those of the first build.
            Assert.NotEqual(first, second);
        }

        [Fact]
        public void EachHeaderIncrementsAndHandsBackTheCcotfCounter()
        {
            var helper = new RecordingDataHelper();
            var provider = new HeaderDataProvider(TestProject.Create(), helper);

            // Counting starts at 1 for a fresh project and rises by one each time a header is
            // built from the same provider.
            Assert.Equal(1u, provider.GetHeader().DeviceInfo.CCOTFCounter);
            Assert.Equal(2u, provider.GetHeader().DeviceInfo.CCOTFCounter);
            // The helper must receive each counter in the order the headers were built, so every
            // header build hands its value back exactly once.
            Assert.Equal(new uint[] { 1, 2 }, helper.Counters);
        }

        [Fact]
        public void BinGeneratorRejectsXmlThatIsNoConfiguration()
        {
            Assert.False(new FxmBinGenerator().GenerateBinary("<Other/>", out var bytes, out var errorInfo));
            Assert.Empty(bytes);
            // On failure the output array is empty and the reason is given in errorInfo.
            Assert.NotEmpty(errorInfo);
        }

        [Fact]
        public void BinGeneratorWritesEveryValue()
        {
            var configuration = new Configuration { SNTP = new SntpDataProvider(TestProject.Create()).GetSntp() };
            new FxmBinGenerator().GenerateBinary(FxmXmlSerializer.Serialize(configuration), out var first, out _);
            configuration.SNTP.SNTPSettings.pollingPeriod++;
            new FxmBinGenerator().GenerateBinary(FxmXmlSerializer.Serialize(configuration), out var second, out _);

            Assert.Equal(first.Length, second.Length);
            // A one-step change to the polling period must keep the length and change exactly one
            // byte, which shows that the value actually reaches the binary.
            Assert.Single(Enumerable.Range(0, first.Length), i => first[i] != second[i]);
        }
    }
}
