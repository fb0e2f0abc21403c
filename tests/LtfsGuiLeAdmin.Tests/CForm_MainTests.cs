/*
 * Drives the main window in process against a stub server session: it opens the window, pumps
 * messages until the cartridge list fills, then works the filter combo box and reads the listed
 * labels. Dialogs the combo opens block the test's thread, so a polling timer answers them from
 * inside their message loop. The tests read the window's list and combo fields directly.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LtfsGuiLeAdmin;
using Xunit;

namespace LtfsGuiLeAdmin.Tests
{
    /// <summary>
    /// The main window on the X display, connected to the stand-in server by itself.
    /// </summary>
    public class CForm_MainTests
    {
        private static void PumpUntil(Func<bool> dlgDone)
        {
            Stopwatch roWatch = Stopwatch.StartNew();
            // Checks the condition between DoEvents calls, which run the messages queued on this
            // thread; after 10 seconds the assert fails the test.
            while (!dlgDone())
            {
                Assert.True(roWatch.ElapsedMilliseconds < 10000, "the main window did not get there");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static string[] ListedLabels(CForm_Main roForm)
        {
            return roForm.m_roListCartridges.Items.Cast<ListViewItem>().Select(roItem => roItem.Text).ToArray();
        }

        /// <summary>
        /// Opens the main window on the session's server, waits for its lists, then runs dlgTest.
        /// </summary>
        private static void WithMainWindow(Action<CForm_Main> dlgTest)
        {
            SynchronizationContext roSaved = SynchronizationContext.Current;
            // With a Windows Forms context installed, work posted to the current context goes to
            // this thread's message queue, which PumpUntil drains.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                using (CStubServerSession roSession = new CStubServerSession())
                using (CForm_Main roForm = new CForm_Main(new CAdminServer("localhost", roSession.Port)))
                {
                    roForm.Show();
                    // Ten is the number of cartridges in the sample library.
                    PumpUntil(() => roForm.m_roListCartridges.Items.Count == 10);
                    dlgTest(roForm);
                    roForm.Close();
                }
            }
            finally
            {
                // The saved context is put back even when the test fails, so later tests on this
                // thread do not inherit it.
                SynchronizationContext.SetSynchronizationContext(roSaved);
            }
        }

        /// <summary>
        /// Answers the cartridge filter dialog once it is open: types into "contains" and clicks a button.
        /// </summary>
        private static void AnswerFilterDialog(string strContains, string strButton)
        {
            // Started before the dialog opens, the timer keeps polling until the dialog appears,
            // then stops and answers it once.
            System.Windows.Forms.Timer roTimer = new System.Windows.Forms.Timer { Interval = 50 };
            roTimer.Tick += (roSender, roArgs) =>
            {
                CForm_SetCartFilter roDialog = Application.OpenForms.OfType<CForm_SetCartFilter>().FirstOrDefault();
                if (roDialog == null)
                    return;
                roTimer.Stop();
                TextBox roContains = (TextBox)roDialog.Controls.Find("m_roTBLabelContains", true)[0];
                roContains.Text = strContains;
                // WriteValue pushes the text into the bound data now, without waiting for the text
                // box to be validated, so the button's handler sees it.
                roContains.DataBindings["Text"].WriteValue();
                ((Button)roDialog.Controls.Find(strButton, true)[0]).PerformClick();
            };
            roTimer.Start();
        }

        [Fact]
        public void PresetFilter_NarrowsTheCartridgeList_AndHoldsAcrossRefresh()
        {
            WithMainWindow(roForm =>
            {
                // The import/export slot preset keeps LTO009L6 and LTO010L6.
                roForm.m_roComboFilter.SelectedItem = roForm.m_roComboFilter.Items.OfType<CCartFilterIEslot>().Single();
                Assert.Equal(new[] { "LTO009L6", "LTO010L6" }, ListedLabels(roForm));

                // The list is cleared first so the wait below sees the refreshed items, not the
                // old ones.
                roForm.m_roListCartridges.Items.Clear();
                ((Button)roForm.Controls.Find("m_roButtRefresh", true)[0]).PerformClick();
                PumpUntil(() => roForm.m_roListCartridges.Items.Count > 0);
                Assert.Equal(new[] { "LTO009L6", "LTO010L6" }, ListedLabels(roForm));
            });
        }

        [Fact]
        public void DetailedFilter_OkAppliesTheDialogsFilter_CancelKeepsThePreviousOne()
        {
            WithMainWindow(roForm =>
            {
                // Every slot type and status is checked by default, "Not Supported" too.
                AnswerFilterDialog("L5", "m_roButtOK");
                // The last combo item opens the detailed filter dialog, which the timer answers
                // with OK.
                roForm.m_roComboFilter.SelectedIndex = roForm.m_roComboFilter.Items.Count - 1;
                Assert.Equal(new[] { "LTO007L5" }, ListedLabels(roForm));

                roForm.m_roComboFilter.SelectedItem = roForm.m_roComboFilter.Items.OfType<CCartFilterDrive>().Single();
                // Cancelling the dialog puts the combo back on the drive filter and leaves its
                // list as it was.
                AnswerFilterDialog("LTO00", "m_roButtCancel");
                roForm.m_roComboFilter.SelectedIndex = roForm.m_roComboFilter.Items.Count - 1;
                Assert.IsType<CCartFilterDrive>(roForm.m_roComboFilter.SelectedItem);
                Assert.Equal(new[] { "LTO003L6" }, ListedLabels(roForm));
            });
        }
    }
}
