using Xunit;

namespace WeldeRo.Tests
{
    public class PatchAnalyzerOESISCallsTests
    {
        [Fact]
        public void PatchQueriesGiveOneRecordPerMissingOrInstalledPatch()
        {
            Machine.Write("wsus.test");
            PatchAnalyzerOESISCalls calls = new PatchAnalyzerOESISCalls();
            // The reply is the records joined with no separator.
            Assert.Equal(Machine.Record("KB1") + Machine.Record("KB2"), calls.GetMissingPatches());
            Assert.Equal(Machine.Record("KB3") + Machine.Record("KB4"), calls.GetInstalledPatches());
        }

        [Theory]
        [InlineData("wsus.test", " wsus.test ", "Managed by your system administrator", false)]
        [InlineData("", " ms.test ", "For Windows and other products from Microsoft Updates", true)]
        public void UpdateMessageTellsWhoManagesUpdates(string adminServer, string internalName, string message, bool bDefault)
        {
            Machine.Write(adminServer);
            PatchAnalyzerOESISCalls calls = new PatchAnalyzerOESISCalls();
            Assert.Equal(message, calls.UpdateMessage());
            // The Microsoft server name keeps its surrounding spaces. With no admin server, the
            // internal name falls back to it and m_default is set.
            Assert.Equal(" ms.test ", calls.m_MicrosoftServerName);
            Assert.Equal(internalName, calls.m_InternalServerName);
            Assert.Equal(bDefault, calls.m_default);
        }

        [Fact]
        public void AgentEnableSwitchesAutomaticUpdatesOnTheMachine()
        {
            Machine.Write("");
            // Each step uses a new instance, so the state comes from the machine, not from one
            // object.
            Assert.Equal("[enabled=\"1\",]", new PatchAnalyzerOESISCalls().IsAgentEnabled());
            new PatchAnalyzerOESISCalls().AgentEnable(0);
            Assert.Equal("[enabled=\"0\",]", new PatchAnalyzerOESISCalls().IsAgentEnabled());
        }

        [Fact]
        public void CallsGiveEmptyRepliesWhenTheProductIsNotOnTheMachine()
        {
            Machine.Write("wsus.test", false);
            PatchAnalyzerOESISCalls calls = new PatchAnalyzerOESISCalls();
            Assert.Equal("", calls.GetMissingPatches());
            Assert.Equal("", calls.GetInstalledPatches());
            Assert.Equal("", calls.IsAgentEnabled());
            // Unlike the queries, setting the server still returns 1 when the product is absent.
            Assert.Equal(1, calls.SetUpdateServer(calls.SetMicrosoftUpdateServer));
        }

        [Fact]
        public void SingleInstanceHoldsForTheFirstCallOnly()
        {
            // This is true only on the first call in the process, so it holds only if nothing
            // called it earlier.
            Assert.True(OESISLibrary.OESISWrapper.SingleInstance());
            Assert.False(OESISLibrary.OESISWrapper.SingleInstance());
        }
    }
}
