using System.Windows.Forms;
using Xunit;

namespace prinelio.belvodex.Tests
{
    public class ModalDriverSmoke
    {
        [Fact]
        public void AnswersMessageBox()
        {
            using (var driver = new ModalDriver(ModalDriver.Press(DialogResult.Yes)))
            {
                Assert.Equal(DialogResult.Yes, MessageBox.Show("Frage?", "T", MessageBoxButtons.YesNo));
                Assert.Equal("Frage?", driver.Messages[0]);
            }
        }
    }
}
