using System.Linq;
using System.Windows.Forms;
using LtfsGuiLeAdmin;
using Xunit;

namespace LtfsGuiLeAdmin.Tests
{
    /// <summary>
    /// The dialogs of the command flow open with their resources and show their state objects.
    /// </summary>
    public class CFormTests
    {
        private static string TextOf(Form roForm, string strControl)
        {
            return roForm.Controls.Find(strControl, true).Single().Text;
        }

        [Fact]
        public void ConfirmationWaitAndCompletionForms_ShowTheirStates()
        {
            using (CConfirmationForm roForm = new CConfirmationForm(new CConfirmationFormState("Add Drive", "Add the selected drives?", "1013000101,1013000103")))
            {
                roForm.Show();
                Assert.Equal(new[] { "Add Drive", "Add the selected drives?", "1013000101,1013000103" },
                             new[] { roForm.Text, TextOf(roForm, "m_roMessageLabel"), TextOf(roForm, "m_roStatusLabel") });
                Assert.Equal(new System.Drawing.Point(272, 146), roForm.Controls.Find("m_roOKButton", true).Single().Location);
            }

            using (CWaitForm roForm = new CWaitForm(new CWaitFormState("Add Drive", "Please wait...", "1013000101")))
            {
                roForm.Show();
                Assert.Equal(new[] { "Add Drive", "Please wait...", "1013000101" },
                             new[] { roForm.Text, TextOf(roForm, "m_roMessageLabel"), TextOf(roForm, "m_roStatusLabel") });
                Assert.NotNull(((PictureBox)roForm.Controls.Find("m_roPictureBox1", true).Single()).Image);
            }

            using (CCompletionForm roForm = new CCompletionForm(new CCompletionFormState("Add Drive", "Failed to add drive", null,
                                                                                          new[] { "Status: error", "1013000101:Drive is already added" }, "OK")))
            {
                roForm.Show();
                TextBox roStatus = (TextBox)roForm.Controls.Find("m_roStatusTextBox", true).Single();
                Assert.Equal(new[] { "Status: error", "1013000101:Drive is already added" }, roStatus.Lines);
                Assert.True(roStatus.Multiline);
                Assert.Equal(new[] { "Failed to add drive", "OK" }, new[] { TextOf(roForm, "m_roMessageLabel"), TextOf(roForm, "m_roButton1") });
            }
        }

        [Fact]
        public void FormatDialogs_ShowTheirWarnings_AndDisableOk()
        {
            using (CForm_FormatOptions roForm = new CForm_FormatOptions())
            {
                roForm.Show();
                Control roVolume = roForm.Controls.Find("m_roVolumeTextBox", true).Single();
                Control roWarning = roForm.Controls.Find("m_roWarnVolumeTextBox", true).Single();
                roVolume.Text = "a:b";
                Assert.True(roWarning.Visible);
                Assert.StartsWith("Field must be less than 256 characters", roWarning.Text);
                Assert.False(roForm.Controls.Find("m_roOKButton", true).Single().Enabled);

                roVolume.Text = "Backup 1";
                Assert.False(roWarning.Visible);
                Assert.Equal("Backup 1", roForm.Options.TapeVolumeName);
            }

            using (CForm_AdvancedFormatOptions roForm = new CForm_AdvancedFormatOptions(new CFormatOptions()))
            {
                roForm.Show();
                roForm.Controls.Find("m_roNameTextBox", true).Single().Text = "*.jpg";
                Assert.Equal("A name filter needs a size filter.", TextOf(roForm, "m_roNameWarnLabel"));
                Assert.False(roForm.Controls.Find("m_roOKButton", true).Single().Enabled);

                roForm.Controls.Find("m_roSizeTextBox", true).Single().Text = "100";
                Assert.True(roForm.Controls.Find("m_roOKButton", true).Single().Enabled);
                Assert.Equal("size=100/name=*.jpg", roForm.Options.Policy);
            }
        }
    }
}
