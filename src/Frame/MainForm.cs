using System;
using System.Windows.Forms;
using DM037_V2.Model;

// The document window: an MDI child of the frame MainForm2 that holds one codeplug (a DM037 RadioConfig or a
// DM037_V2 RadioCodeplug) and hosts its editors. SKELETON: the members the editors call; filled by the windows work.
public partial class MainForm : Form
{
    public RadioConfig DeviceConfig;

    public RadioCodeplug Codeplug;

    public void SaveData(string name, ushort id, string key)
    {
        throw new NotImplementedException();
    }

    public void UpdateTreeNode(string name, ushort id, string key)
    {
        throw new NotImplementedException();
    }

    public void RefreshTabPage3Tree(string name, string key, DBT_ROAM roam)
    {
        throw new NotImplementedException();
    }

    public string GetFilePathName()
    {
        throw new NotImplementedException();
    }
}
