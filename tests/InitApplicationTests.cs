using System;
using System.IO;
using Initialisation;
using Stubs;
using Xunit;

namespace Tests
{
    public class InitApplicationTests
    {
        public InitApplicationTests()
        {
            ComRegistration.Register();
        }

        private static string CaptureError(Action action)
        {
            TextWriter error = Console.Error;
            var writer = new StringWriter();
            Console.SetError(writer);
            try
            {
                action();
            }
            finally
            {
                Console.SetError(error);
            }
            return writer.ToString();
        }

        [Theory]
        [InlineData(0, "AEA_Flarenet")]
        [InlineData(1, "SLM_RN_PML_HYSUPSTRM_R3")]
        public void InitPreparesDataThenShowsTheRefusalAndFails(int opt, string licence)
        {
            IInitApplication app = new InitApplication();
            bool result = true;
            string shown = CaptureError(() => result = app.Init(opt));
            Assert.False(result);
            Assert.StartsWith(licence + ": ", shown);
            Assert.Contains("refused " + licence, shown);
            Assert.True(Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), licence)));
        }

        [Fact]
        public void ValidateGivesTheAeaKeyWhileTheServerRefuses()
        {
            IInitApplication app = new InitApplication();
            CaptureError(() => app.Init(0));
            Assert.Equal("<AEA_LICENSE_KEY_PLACEHOLDER>", app.Validate("<UNI_KEY_PLACEHOLDER>"));
            Assert.Equal("<AEA_LICENSE_KEY_PLACEHOLDER>", app.Validate("another name"));
        }

        [Fact]
        public void TerminateReleasesAfterInit()
        {
            IInitApplication app = new InitApplication();
            CaptureError(() => app.Init(0));
            app.Terminate();
        }

        [Fact]
        public void ShowSLMErrorMessageShowsNameAndError()
        {
            string shown = CaptureError(() => InitApplication.ShowSLMErrorMessage("A licence", "An error"));
            Assert.Contains("A licence", shown);
            Assert.Contains("An error", shown);
        }
    }
}
