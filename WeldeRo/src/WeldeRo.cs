using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WeldeRo
{
    /// <summary>
    /// The main window: who manages updates, the Automatic Updates switch, and the missing and
    /// installed patches, all read through one PatchAnalyzerOESISCalls.
    /// </summary>
    public class WeldeRo : Form
    {
        /// <summary>
        /// Column order, and which field becomes the item text, follow the order GetFields returns.
        /// Every field must be a string named with a two-character prefix such as "m_".
        /// </summary>
        private static readonly FieldInfo[] m_PatchFields = typeof(PatchInfo).GetFields();
        private PatchAnalyzerOESISCalls m_Calls = new PatchAnalyzerOESISCalls();
        internal Label m_UpdateMessage = new Label();
        internal CheckBox m_AutomaticUpdates = new CheckBox();
        internal ListView m_MissingPatches;
        internal ListView m_InstalledPatches;

        public WeldeRo()
        {
            Text = "WeldeRo";
            Icon = Properties.Resources.maas__patch_analyzer__PA___256x256___blue_purple;
            ClientSize = new Size(900, 600);

            SplitContainer lists = new SplitContainer();
            lists.Dock = DockStyle.Fill;
            lists.Orientation = Orientation.Horizontal;
            m_MissingPatches = AddPatchList(lists.Panel1, "Missing patches", m_Calls.GetMissingPatches());
            m_InstalledPatches = AddPatchList(lists.Panel2, "Installed patches", m_Calls.GetInstalledPatches());

            m_AutomaticUpdates.Text = "Automatic Updates";
            m_AutomaticUpdates.Dock = DockStyle.Top;
            ShowAgentState();
            // This handles Click, not CheckedChanged. The Checked assignment in ShowAgentState
            // raises no Click, so showing the state never calls AgentEnable.
            m_AutomaticUpdates.Click += OnAutomaticUpdatesClick;

            m_UpdateMessage.Text = m_Calls.UpdateMessage();
            m_UpdateMessage.Dock = DockStyle.Top;

            // Docked controls are laid out in reverse z-order. The Fill panel goes in first and
            // takes what the two Top controls leave, with the message uppermost.
            Controls.Add(lists);
            Controls.Add(m_AutomaticUpdates);
            Controls.Add(m_UpdateMessage);
        }

        /// <summary>
        /// Turns one reply's records [Product="…",KBArticleID="…",…,] into patches, each key
        /// filling the PatchInfo field of that name.
        /// </summary>
        internal static List<PatchInfo> ParsePatches(string reply)
        {
            List<PatchInfo> patches = new List<PatchInfo>();
            // Every field, the last included, must end in a quote and comma, or its record does
            // not match and is skipped. Records may follow each other with no separator, and an
            // empty reply gives an empty list.
            foreach (Match record in Regex.Matches(reply, "\\[(?<fields>(?:\\w+=\".*?\",)*)\\]"))
            {
                PatchInfo patch = new PatchInfo();
                foreach (Match field in Regex.Matches(record.Groups["fields"].Value, "(?<key>\\w+)=\"(?<value>.*?)\","))
                {
                    // Keys with no public field of that name are ignored, and fields with no key
                    // stay null. Example: Product="A" sets m_Product to "A".
                    FieldInfo info = typeof(PatchInfo).GetField("m_" + field.Groups["key"].Value);
                    if (info != null)
                        info.SetValue(patch, field.Groups["value"].Value);
                }
                patches.Add(patch);
            }
            return (patches);
        }

        private static ListView AddPatchList(Control parent, string title, string reply)
        {
            ListView list = new ListView();
            list.View = View.Details;
            list.Dock = DockStyle.Fill;
            list.FullRowSelect = true;
            foreach (FieldInfo field in m_PatchFields)
                list.Columns.Add(field.Name.Substring(2), 120);
            foreach (PatchInfo patch in ParsePatches(reply))
            {
                ListViewItem item = new ListViewItem((string)m_PatchFields[0].GetValue(patch));
                for (int i = 1; i < m_PatchFields.Length; i++)
                    item.SubItems.Add((string)m_PatchFields[i].GetValue(patch));
                list.Items.Add(item);
            }
            GroupBox group = new GroupBox();
            group.Text = title;
            group.Dock = DockStyle.Fill;
            group.Controls.Add(list);
            parent.Controls.Add(group);
            return (list);
        }

        private void ShowAgentState()
        {
            // An empty reply, as given when the product is not on the machine, leaves the box
            // unticked.
            m_AutomaticUpdates.Checked = m_Calls.IsAgentEnabled().Contains("enabled=\"1\"");
        }

        private void OnAutomaticUpdatesClick(object sender, EventArgs e)
        {
            // CheckBox toggles Checked before raising Click, so this is the user's new choice.
            // Reading it back then shows what the machine holds.
            m_Calls.AgentEnable(m_AutomaticUpdates.Checked ? 1 : 0);
            ShowAgentState();
        }
    }
}
