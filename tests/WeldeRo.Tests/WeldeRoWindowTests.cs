using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WeldeRo.Tests
{
    public class WeldeRoWindowTests
    {
        [Fact]
        public void WindowShowsTheMachineAndSwitchesAutomaticUpdates()
        {
            string path = Machine.Write("wsus.test");
            using (WeldeRo window = new WeldeRo())
            {
                window.Show();
                // Pumps pending messages so the shown window is created and laid out before the
                // checks.
                Application.DoEvents();
                Assert.Equal("WeldeRo", window.Text);
                Assert.Equal("Managed by your system administrator", window.m_UpdateMessage.Text);
                Assert.True(window.m_AutomaticUpdates.Checked);
                Assert.Equal(new[] { "KB1", "KB2" }, Column(window.m_MissingPatches, 1));
                Assert.Equal(new[] { "KB3", "KB4" }, Column(window.m_InstalledPatches, 1));
                Assert.Equal(new[] { "C", "C" }, Column(window.m_InstalledPatches, 6));

                // The user unticks the box.
                typeof(CheckBox).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(window.m_AutomaticUpdates, new object[] { EventArgs.Empty });
                // The box shows the state read back from the machine, and the file at path was
                // rewritten by AgentEnable.
                Assert.False(window.m_AutomaticUpdates.Checked);
                Assert.Contains("autoUpdate=\"0\"", File.ReadAllText(path));
            }
        }

        /// <summary>
        /// SubItems[0] is the item's own text, so index 1 is the second field.
        /// </summary>
        private static string[] Column(ListView list, int index)
        {
            string[] texts = new string[list.Items.Count];
            for (int i = 0; i < texts.Length; i++)
                texts[i] = list.Items[i].SubItems[index].Text;
            return (texts);
        }
    }
}
