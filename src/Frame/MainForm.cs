/*
 * Holds one codeplug in a window with a section tree on the left and a scrolling editor panel
 * filling the rest. Each section node carries a Section whose delegates supply its editor, its
 * items, each item's editor and its add, edit and remove actions. Item nodes carry only an int id
 * and reach those delegates through their parent node. Selecting a node first commits the current
 * editor through validation, and only then replaces it with the editor the node's delegates build.
 * After an add, edit or remove, the section's child nodes are rebuilt from its Items delegate
 * rather than patched.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DM037_V2.Model;

// The document window: an MDI child of the frame MainForm2 that holds one codeplug (a DM037 RadioConfig or a
// DM037_V2 RadioCodeplug), a tree of its sections and items, and the selected item's editor beside it.
public partial class MainForm : Form
{
    /// <summary>
    /// Set only by the RadioConfig constructor, so it is null in a codeplug window; the frame tests
    /// it to tell the two kinds of window apart.
    /// </summary>
    public RadioConfig DeviceConfig;

    /// <summary>
    /// Set only by the RadioCodeplug constructor, so it is null in a window that holds a
    /// RadioConfig.
    /// </summary>
    public RadioCodeplug Codeplug;

    /// <summary>
    /// Null for a codeplug not yet saved to a file; SetFilePathName then titles the window with the
    /// model's product name.
    /// </summary>
    private string filePath;
    private readonly TreeView tree = new TreeView { Dock = DockStyle.Left, Width = 220, HideSelection = false };
    private readonly Panel editorPanel = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
    /// <summary>
    /// The editor now in editorPanel, or null; ShowEditor replaces and disposes it.
    /// </summary>
    private Control editor;

    // A tree node's Tag: a Section, or for an item node the item's id (its Section is the parent's Tag).
    private sealed class Section
    {
        /// <summary>
        /// Any of these delegates may be null: a null one leaves the editor panel empty or disables
        /// the matching context-menu entry.
        /// </summary>
        public Func<Control> Editor;
        /// <summary>
        /// Yields (id, caption) pairs: the id becomes the item node's Tag and is appended to the
        /// section node's Name to form the item node's key.
        /// </summary>
        public Func<IEnumerable<KeyValuePair<int, string>>> Items;
        public Func<int, Control> ItemEditor;
        public Action<int> EditItem;
        public Action Add;
        public Action<int> Remove;
    }

    public MainForm(RadioConfig config)
    {
        DeviceConfig = config;
        BuildLayout();
        // The title is the model code derived from the device info; a codeplug window is titled by
        // SetFilePathName instead.
        Text = new ChannelService().GetModelCode(config.GetDeviceParameters().ucDeviceInfo);
        FillDm037Tree();
    }

    public MainForm(RadioCodeplug codeplug, string path)
    {
        Codeplug = codeplug;
        BuildLayout();
        SetFilePathName(path);
        FillV2Tree();
    }

    private void BuildLayout()
    {
        ContextMenuStrip menu = new ContextMenuStrip();
        menu.Items.Add(ChannelService.Texts["DocAdd"], null, OnAddItem);
        menu.Items.Add(ChannelService.Texts["DocEdit"], null, OnEditItem);
        menu.Items.Add(ChannelService.Texts["DocRemove"], null, OnRemoveItem);
        // Enabling is recomputed each time the menu opens, from the node selected at that moment,
        // which the MouseDown handler below has already moved under the cursor.
        menu.Opening += (sender, e) =>
        {
            Section section = SelectedSection();
            bool item = tree.SelectedNode != null && tree.SelectedNode.Tag is int;
            menu.Items[0].Enabled = section != null && section.Add != null;
            // When item is true the section comes from the item's parent, so section cannot be
            // null in these two tests.
            menu.Items[1].Enabled = item && section.EditItem != null;
            menu.Items[2].Enabled = item && section.Remove != null;
        };
        tree.ContextMenuStrip = menu;
        // Cancelling the selection when validation fails keeps the user on the editor with the bad
        // value instead of discarding it.
        tree.BeforeSelect += (sender, e) => e.Cancel = !CommitEdits();
        tree.AfterSelect += (sender, e) => ShowNode(e.Node);
        // Mono opens the menu on the button's release before the click reaches the node: select on the press.
        tree.MouseDown += (sender, e) =>
        {
            TreeNode node = tree.GetNodeAt(e.X, e.Y);
            if (e.Button == MouseButtons.Right && node != null)
            {
                tree.SelectedNode = node;
            }
        };
        // Double-clicking a section node does nothing, because OnEditItem requires an int Tag.
        tree.NodeMouseDoubleClick += OnEditItem;
        // The fill panel is added before the left-docked tree: the last-added control docks first,
        // so the tree takes its width and the panel fills what remains.
        Controls.Add(editorPanel);
        Controls.Add(tree);
        ClientSize = new Size(900, 600);
    }

    // The hosted editor reads the codeplug on Load and writes it back on Validated: validate it before it goes.
    internal bool CommitEdits()
    {
        // With no editor there is nothing to validate. Otherwise every child is validated, and
        // false means one cancelled, which blocks a selection change, a save or a radio write.
        return editor == null || ValidateChildren(ValidationConstraints.None);
    }

    private void ShowNode(TreeNode node)
    {
        Section section = node.Tag as Section;
        if (section != null)
        {
            // A section with no Editor delegate clears the panel.
            ShowEditor(section.Editor == null ? null : section.Editor());
        }
        else
        {
            // Item nodes are made by FillSection under their section's node, so the parent's Tag
            // is that Section.
            section = (Section)node.Parent.Tag;
            ShowEditor(section.ItemEditor == null ? null : section.ItemEditor((int)node.Tag));
        }
    }

    private void ShowEditor(Control control)
    {
        if (editor != null)
        {
            // Taken out of the form, it has no codeplug to write to (it was validated before).
            editor.CausesValidation = false;
            editorPanel.Controls.Remove(editor);
            editor.Dispose();
        }
        editor = control;
        if (editor != null)
        {
            // The combo cell templates are swapped before the control joins the panel, that is
            // before it loads and creates its grid rows.
            ValueMemberComboBoxCell.Use(editor);
            editorPanel.Controls.Add(editor);
        }
    }

    private Section SelectedSection()
    {
        TreeNode node = tree.SelectedNode;
        if (node == null)
        {
            return null;
        }
        return node.Tag is Section ? (Section)node.Tag : (Section)node.Parent.Tag;
    }

    private TreeNode AddSection(TreeNodeCollection nodes, string name, string textKey, Section section)
    {
        TreeNode node = nodes.Add(name, ChannelService.Texts[textKey]);
        node.Tag = section;
        FillSection(node);
        return node;
    }

    private void FillSection(TreeNode node)
    {
        Section section = (Section)node.Tag;
        if (section.Items != null)
        {
            // Clearing first keeps a refill after an add, edit or remove from duplicating nodes.
            node.Nodes.Clear();
            foreach (KeyValuePair<int, string> item in section.Items())
            {
                // Example: a section node named "S" with item id 3 gets an item node named "S3",
                // the same name UpdateTreeNode rebuilds from key and id.
                node.Nodes.Add(node.Name + item.Key, item.Value).Tag = item.Key;
            }
        }
    }

    private void OnAddItem(object sender, EventArgs e)
    {
        // Works from a section node or from one of its items; the menu enables Add only when that
        // section has an Add delegate.
        TreeNode node = tree.SelectedNode.Tag is Section ? tree.SelectedNode : tree.SelectedNode.Parent;
        ((Section)node.Tag).Add();
        FillSection(node);
        node.Expand();
        // Selects the section's last child, or the section itself if it has none; the selection
        // change commits the old editor and shows the new one.
        tree.SelectedNode = node.LastNode != null ? node.LastNode : node;
    }

    private void OnEditItem(object sender, EventArgs e)
    {
        TreeNode node = tree.SelectedNode;
        if (node != null && node.Tag is int && ((Section)node.Parent.Tag).EditItem != null)
        {
            ((Section)node.Parent.Tag).EditItem((int)node.Tag);
            // The edit may change the caption, so the section's children are rebuilt from Items.
            FillSection(node.Parent);
        }
    }

    private void OnRemoveItem(object sender, EventArgs e)
    {
        TreeNode node = tree.SelectedNode;
        TreeNode sectionNode = node.Parent;
        // Moving the selection first runs BeforeSelect: if validation cancels it, the selection
        // stays on the item and nothing is removed.
        tree.SelectedNode = sectionNode;
        if (tree.SelectedNode == sectionNode)
        {
            ((Section)sectionNode.Tag).Remove((int)node.Tag);
            FillSection(sectionNode);
        }
    }

    private void RenameNode(string name, string text)
    {
        // Find with searchAllChildren true matches node names at every depth; every match is
        // renamed, and no match changes nothing.
        foreach (TreeNode node in tree.Nodes.Find(name, true))
        {
            node.Text = text;
        }
    }

    public void UpdateTreeNode(string name, ushort id, string key)
    {
        // Rebuilds the item node name FillSection gave: the section name followed by the id.
        RenameNode(key + id, name);
    }

    public void RefreshTabPage3Tree(string name, string key, DBT_ROAM roam)
    {
        // Here key is a whole node name and is renamed as it stands.
        RenameNode(key, name);
    }

    public string GetFilePathName()
    {
        return filePath;
    }

    internal void SetFilePathName(string path)
    {
        filePath = path;
        // An unsaved codeplug shows the model's product name; a saved one shows only the file
        // name, without its folder.
        Text = path == null ? Codeplug.GetModel().DispProductName : Path.GetFileName(path);
    }
}
