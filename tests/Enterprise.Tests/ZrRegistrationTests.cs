using System.Windows.Forms;
using Xunit;
using ZrRegistration;

namespace Enterprise.Tests
{
    /// <summary>
    /// 091_ZrRegistration: the licence check refuses every company and code, and says so with the
    /// program's message box only when asked to.
    /// </summary>
    public class ZrRegistrationTests
    {
        [Theory]
        [InlineData("ZR001ZR")]
        [InlineData("")]
        [InlineData(null)]
        public void EveryCompanyIsRefusedWithTheProgramsMessage(string fc)
        {
            using (var closer = new DialogCloser(DialogResult.OK))
            {
                Assert.False(CodeVerification.JudgeCode(true, fc));
                Assert.Contains(CodeVerification.UnregisteredMessage, closer.Texts);
            }
        }

        [Fact]
        public void AQuietCheckRefusesWithoutADialogAndThereIsNoCode()
        {
            using (var closer = new DialogCloser(DialogResult.OK))
            {
                Assert.False(CodeVerification.JudgeCode(false, "ZR001ZR"));
                Assert.Empty(closer.Texts);
            }
            var info = CodeVerification.GetCodeInfo("ZR001ZR");
            Assert.Equal("", info.Item1);
            Assert.Equal("", info.Item2);
        }
    }
}
