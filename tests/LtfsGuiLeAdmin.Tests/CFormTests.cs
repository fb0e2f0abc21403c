/*
 * Opens the dialogs of the command flow and reads their controls by name to check what they show
 * and how their checks gate OK. Confirmation, wait and completion forms take a state object either
 * in the constructor or later through FormState, and show its title, message and status. The
 * server and option dialogs are driven by typing into text boxes and clicking buttons, then
 * reading back the server or options object they edit. Controls are looked up by name, so a
 * renamed control fails the test.
 */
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
            // Searches nested controls too; Single throws unless exactly one control has that
            // name.
            return roForm.Controls.Find(strControl, true).Single().Text;
        }

        [Fact]
        public void ConfirmationWaitAndCompletionForms_ShowTheirStates()
        {
            using (CConfirmationForm roForm = new CConfirmationForm(new CConfirmationFormState("Add Drive", "Add the selected drives?", "1013000101,1013000103")))
            {
                roForm.Show();
                // The state's three strings go to the form's title, message label and status
                // label, in that order.
                Assert.Equal(new[] { "Add Drive", "Add the selected drives?", "1013000101,1013000103" },
                             new[] { roForm.Text, TextOf(roForm, "m_roMessageLabel"), TextOf(roForm, "m_roStatusLabel") });
                // The OK button's position is checked as the form's resources lay it out.
                Assert.Equal(new System.Drawing.Point(272, 146), roForm.Controls.Find("m_roOKButton", true).Single().Location);
            }

            using (CWaitForm roForm = new CWaitForm(new CWaitFormState("Add Drive", "Please wait...", "1013000101")))
            {
                roForm.Show();
                Assert.Equal(new[] { "Add Drive", "Please wait...", "1013000101" },
                             new[] { roForm.Text, TextOf(roForm, "m_roMessageLabel"), TextOf(roForm, "m_roStatusLabel") });
                // The wait form's picture box must have loaded its image from the resources.
                Assert.NotNull(((PictureBox)roForm.Controls.Find("m_roPictureBox1", true).Single()).Image);
            }

            using (CCompletionForm roForm = new CCompletionForm(new CCompletionFormState("Add Drive", "Failed to add drive", null,
                                                                                          new[] { "Status: error", "1013000101:Drive is already added" }, "OK")))
            {
                roForm.Show();
                TextBox roStatus = (TextBox)roForm.Controls.Find("m_roStatusTextBox", true).Single();
                // Each status entry of the state becomes one line of a multiline text box.
                Assert.Equal(new[] { "Status: error", "1013000101:Drive is already added" }, roStatus.Lines);
                Assert.True(roStatus.Multiline);
                // The state's last argument is the text of the form's button.
                Assert.Equal(new[] { "Failed to add drive", "OK" }, new[] { TextOf(roForm, "m_roMessageLabel"), TextOf(roForm, "m_roButton1") });
            }
        }

        [Fact]
        public void ConfirmationAndCompletionForms_ShowAStateSetAfterConstruction()
        {
            using (CConfirmationForm roForm = new CConfirmationForm())
            {
                // A state set before Show is what the form shows once it opens.
                roForm.FormState = new CConfirmationFormState("Add Drive", "Add the selected drives?", "1013000101");
                roForm.Show();
                Assert.Equal(new[] { "Add Drive", "1013000101" }, new[] { roForm.Text, TextOf(roForm, "m_roStatusLabel") });
                // Setting FormState again on the open form updates title and status at once,
                // without showing it again.
                roForm.FormState = new CConfirmationFormState("Remove Drive", "Remove the selected drives?", "1013000102");
                Assert.Equal(new[] { "Remove Drive", "1013000102" }, new[] { roForm.Text, TextOf(roForm, "m_roStatusLabel") });
            }

            using (CCompletionForm roForm = new CCompletionForm())
            {
                // Set before Show; after Refresh the single status line is the text box's whole
                // text.
                roForm.FormState = new CCompletionFormState("Add Drive", "Drive is successfully added", null, new[] { "Status: success" }, "OK");
                roForm.Show();
                roForm.Refresh();
                Assert.Equal(new[] { "Add Drive", "Drive is successfully added", "Status: success" },
                             new[] { roForm.Text, TextOf(roForm, "m_roMessageLabel"), TextOf(roForm, "m_roStatusTextBox") });
            }
        }

        [Fact]
        public void GetAdminServer_RefusesAPortOutOfRange_AndOnlyOkChangesTheServer()
        {
            // A server built without arguments names itself localhost:7600, as the check after
            // Cancel shows.
            CAdminServer roServer = new CAdminServer();
            using (CForm_GetAdminServer roForm = new CForm_GetAdminServer(roServer))
            {
                roForm.Show();
                // 65536 is one past the largest TCP port, so the dialog shows its invalid-port
                // label and disables OK.
                roForm.Controls.Find("m_roTextBox_Port", true).Single().Text = "65536";
                Assert.True(roForm.Controls.Find("m_roLabel_InvalidPort", true).Single().Visible);
                Assert.False(roForm.Controls.Find("m_roButton_OK", true).Single().Enabled);

                // A valid port is typed but Cancel is clicked, so the server keeps its old port.
                roForm.Controls.Find("m_roTextBox_Port", true).Single().Text = "7601";
                ((Button)roForm.Controls.Find("m_roButton_Cancel", true).Single()).PerformClick();
                Assert.Equal("localhost:7600", roServer.FriendlyServerName);
            }

            using (CForm_GetAdminServer roForm = new CForm_GetAdminServer(roServer))
            {
                roForm.Show();
                // In a second dialog on the same server, OK writes the typed port back to it.
                roForm.Controls.Find("m_roTextBox_Port", true).Single().Text = "7601";
                ((Button)roForm.Controls.Find("m_roButton_OK", true).Single()).PerformClick();
                Assert.Equal("localhost:7601", roServer.FriendlyServerName);
            }
        }

        [Fact]
        public void RollbackOptions_OkWithoutAPoint_ShowsTheErrorAndIsNotAccepted()
        {
            // The cartridge is given a single rollback point for the dialog to list.
            CCartridge roCart = new CCartridge(null) { RollbackPointList = new[] { new CRollbackPoint(1, "2026-11-01 09:00:00") } };
            using (CForm_RollbackOptions roForm = new CForm_RollbackOptions(roCart))
            {
                // Clicks OK once the dialog is open, then closes the error box that it shows.
                Timer roTimer = new Timer { Interval = 50 };
                bool isErrorShown = false;
                bool isClicked = false;
                // The Windows Forms timer ticks on this thread while ShowDialog and the error box
                // run their message loops, so the handler can click and close from inside them.
                roTimer.Tick += (roSender, roArgs) =>
                {
                    // The error box is found among the open forms by its title.
                    Form roBox = Application.OpenForms.Cast<Form>().FirstOrDefault(roOpen => roOpen.Text == "Error");
                    if (roBox != null)
                    {
                        // Stopping first keeps later ticks from acting once the box is closed.
                        roTimer.Stop();
                        isErrorShown = true;
                        roBox.Close();
                    }
                    else if (roForm.Visible && !isClicked)
                    {
                        // After this tick returns: the timer does not tick while its handler runs.
                        isClicked = true;
                        roForm.BeginInvoke(new MethodInvoker(((Button)roForm.Controls.Find("m_roOKButton", true).Single()).PerformClick));
                    }
                };
                roTimer.Start();
                // The dialog must close with a result other than OK, and its options must still
                // hold no rollback point.
                Assert.NotEqual(DialogResult.OK, roForm.ShowDialog());
                Assert.True(isErrorShown);
                Assert.Null(roForm.Options.RollbackPoint);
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
                // A colon is not allowed in a volume name, so the warning shows, its text begins
                // with the length rule, and OK is disabled.
                roVolume.Text = "a:b";
                Assert.True(roWarning.Visible);
                Assert.StartsWith("Field must be less than 256 characters", roWarning.Text);
                Assert.False(roForm.Controls.Find("m_roOKButton", true).Single().Enabled);

                roVolume.Text = "Backup 1";
                Assert.False(roWarning.Visible);
                // The text box writes into Options as it changes, so the valid name is there
                // without clicking OK.
                Assert.Equal("Backup 1", roForm.Options.TapeVolumeName);
            }

            using (CForm_AdvancedFormatOptions roForm = new CForm_AdvancedFormatOptions(new CFormatOptions()))
            {
                roForm.Show();
                // A name filter alone is refused until a size filter is set.
                roForm.Controls.Find("m_roNameTextBox", true).Single().Text = "*.jpg";
                Assert.Equal("A name filter needs a size filter.", TextOf(roForm, "m_roNameWarnLabel"));
                Assert.False(roForm.Controls.Find("m_roOKButton", true).Single().Enabled);

                roForm.Controls.Find("m_roSizeTextBox", true).Single().Text = "100";
                Assert.True(roForm.Controls.Find("m_roOKButton", true).Single().Enabled);
                // The default options add no unit letter to the size, and the size and name parts
                // are joined by a slash.
                Assert.Equal("size=100/name=*.jpg", roForm.Options.Policy);
            }
        }
    }
}
