/*
 * Maps each key that a MainForm2 call hands to CommandInvoker onto the method that does the work,
 * and builds the frame's menus, toolbar and status bar. Each entry receives the caller's argument
 * array. The first entry fills slots 0 and 1 with new service objects for the caller to read back.
 * Every other entry casts slot 0 to the frame and passes slot 1, where there is one, as the
 * method's argument. Captions come from ChannelService.Texts, and several OnCommand handlers are
 * shared between a menu item and a tool button. ShowBusyState turns both strips off for the length
 * of a job.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DM037_TM8250D.Function;

// The bodies of MainForm2's virtualised methods, whose bytecode is lost, written as plain C#. CommandInvoker runs
// the body of each key that MainForm2.cs passes to Execute.
public sealed partial class MainForm2
{
    /// <summary>
    /// Keys are opaque and must match the callers' strings exactly; an unknown key makes the
    /// dictionary indexer throw KeyNotFoundException.
    /// </summary>
    internal static readonly Dictionary<string, Action<object[]>> Bodies = new Dictionary<string, Action<object[]>>
    {
        { "0V2HP>[:ZC", a => { a[0] = new ChannelService(); a[1] = new Func_Common(); } },
        { "R#tQV>[:ZC", a => ((MainForm2)a[0]).BuildComponents() },
        { "D)b^'>[:ZC", a => ((MainForm2)a[0]).DisposeComponents((bool)a[1]) },
        { "&33ou>[:ZC", a => ((MainForm2)a[0]).ShowBusyState((bool)a[1]) },
        { "=&3%)>[:ZC", a => ((MainForm2)a[0]).NewCodeplug() },
        { "K6UU)>[:ZC", a => ((MainForm2)a[0]).OpenCodeplug() },
        { "ECa8;>[:ZC", a => ((MainForm2)a[0]).SaveCodeplug(false) },
        { "jZm!R>[:ZC", a => ((MainForm2)a[0]).SaveCodeplug(true) },
        { "<An#b>[:ZC", a => ((MainForm2)a[0]).ImportContacts() },
        { "VHR/->[:ZC", a => ((MainForm2)a[0]).SelectLink(true) },
        { ";*\\;h>[:ZC", a => ((MainForm2)a[0]).SelectLink(false) },
        { "H9te>>[:ZC", a => ((MainForm2)a[0]).Close() },
        { "D\\?5X>[:ZC", a => ((MainForm2)a[0]).OpenDocument((RadioConfig)a[1]) },
        { "!L$\\k>[:ZC", a => ((MainForm2)a[0]).ShowLinkChoice() },
        { "jGd>I>[:ZC", a => ((MainForm2)a[0]).EnableDocumentCommands() },
        { "P<rGW>[:ZC", a => ((MainForm2)a[0]).ReadDm037() },
        { "m6t2_>[:ZC", a => ((MainForm2)a[0]).WriteDm037() },
        { "a$a*8>[:ZC", a => ((MainForm2)a[0]).ReadV2() },
        { "B73rf>[:ZC", a => ((MainForm2)a[0]).WriteV2() },
        { "9PI[7>[:ZC", a => ((MainForm2)a[0]).BackupRadio() },
        { "M#^^`>[:ZC", a => ((MainForm2)a[0]).RestoreRadio() },
        { "]K'/\">[:ZC", a => ((MainForm2)a[0]).SetRadioPasswords() },
        { "X#O9e>[:ZC", a => ((MainForm2)a[0]).SendFilesToRadio() },
    };

    /// <summary>
    /// Builds a menu item captioned from the text table. A null click makes a pure submenu, and the
    /// given items become its drop-down entries.
    /// </summary>
    private static ToolStripMenuItem MenuItem(string key, EventHandler click, params ToolStripItem[] items)
    {
        ToolStripMenuItem item = new ToolStripMenuItem(ChannelService.Texts[key], null, click);
        item.DropDownItems.AddRange(items);
        return item;
    }

    /// <summary>
    /// Tool buttons show only their caption, since no image is given.
    /// </summary>
    private static ToolStripButton ToolButton(string key, EventHandler click)
    {
        return new ToolStripButton(ChannelService.Texts[key], null, click) { DisplayStyle = ToolStripItemDisplayStyle.Text };
    }

    private void BuildComponents()
    {
        // Created for DisposeComponents to dispose; none of the items built in this method are
        // added to it.
        this.components = new Container();
        this.toolStripSeparator1 = new ToolStripSeparator();
        this.toolStripSeparator2 = new ToolStripSeparator();
        this.toolStripSeparator3 = new ToolStripSeparator();
        this.toolStripSeparator4 = new ToolStripSeparator();
        // Menu and toolbar share handlers: OnCommand01 serves both File New and the New button,
        // and OnCommand03 serves both Save and its button.
        this.toolStripMenuItem2 = MenuItem("MenuNew", this.OnCommand01);
        this.toolStripMenuItem3 = MenuItem("MenuOpen", this.OnCommand02);
        this.toolStripMenuItem4 = MenuItem("MenuSave", this.OnCommand03);
        this.toolStripMenuItem5 = MenuItem("MenuSaveAs", this.OnCommand04);
        this.toolStripMenuItem26 = MenuItem("MenuImportContacts", this.OnCommand13);
        this.toolStripMenuItem21 = MenuItem("MenuExit", this.OnCommand16);
        // The File menu shows its entries in exactly this order, separators included.
        this.toolStripMenuItem1 = MenuItem("MenuFile", null, this.toolStripMenuItem2, this.toolStripMenuItem3, this.toolStripMenuItem4, this.toolStripMenuItem5, this.toolStripSeparator2, this.toolStripMenuItem26, this.toolStripSeparator3, this.toolStripMenuItem21);
        this.toolStripMenuItem8 = MenuItem("MenuRead", this.OnCommand05);
        this.toolStripMenuItem9 = MenuItem("MenuWrite", this.OnCommand06);
        this.toolStripMenuItem7 = MenuItem("MenuDM037", null, this.toolStripMenuItem8, this.toolStripMenuItem9);
        // The V2 submenu reuses the MenuRead and MenuWrite captions but wires OnCommand07 and
        // OnCommand08, where the DM037 submenu wires 05 and 06.
        this.toolStripMenuItem11 = MenuItem("MenuRead", this.OnCommand07);
        this.toolStripMenuItem12 = MenuItem("MenuWrite", this.OnCommand08);
        this.toolStripMenuItem13 = MenuItem("MenuBackup", this.OnCommand09);
        this.toolStripMenuItem14 = MenuItem("MenuRestore", this.OnCommand10);
        this.toolStripMenuItem27 = MenuItem("MenuPasswords", this.OnCommand11);
        this.toolStripMenuItem28 = MenuItem("MenuSendFiles", this.OnCommand12);
        this.toolStripMenuItem10 = MenuItem("MenuDM037V2", null, this.toolStripMenuItem11, this.toolStripMenuItem12, this.toolStripSeparator4, this.toolStripMenuItem13, this.toolStripMenuItem14, this.toolStripMenuItem27, this.toolStripMenuItem28);
        this.toolStripMenuItem6 = MenuItem("MenuRadio", null, this.toolStripMenuItem7, this.toolStripMenuItem10);
        this.toolStripMenuItem16 = MenuItem("MenuUsb", this.OnCommand14);
        this.toolStripMenuItem17 = MenuItem("MenuUdp", this.OnCommand15);
        this.toolStripMenuItem15 = MenuItem("MenuSettings", null, this.toolStripMenuItem16, this.toolStripMenuItem17);
        // Left empty on purpose: naming it MdiWindowListItem below lets the menu strip list the
        // open documents there.
        this.toolStripMenuItem18 = MenuItem("MenuWindow", null);
        this.menuStrip1 = new MenuStrip();
        this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem1, this.toolStripMenuItem6, this.toolStripMenuItem15, this.toolStripMenuItem18 });
        this.menuStrip1.MdiWindowListItem = this.toolStripMenuItem18;
        this.toolStripButton1 = ToolButton("ToolBtnNew", this.OnCommand01);
        this.toolStripButton2 = ToolButton("ToolBtnOpen", this.OnCommand02);
        this.toolStripButton3 = ToolButton("ToolBtnSave", this.OnCommand03);
        this.toolStripButton4 = ToolButton("ToolBtnReadMode", this.OnCommand05);
        this.toolStripButton5 = ToolButton("ToolBtnWriteMode", this.OnCommand06);
        this.toolStripButton6 = ToolButton("ToolBtnReadV2", this.OnCommand07);
        this.toolStripButton7 = ToolButton("ToolBtnWriteV2", this.OnCommand08);
        this.toolStrip1 = new ToolStrip();
        this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripButton1, this.toolStripButton2, this.toolStripButton3, this.toolStripSeparator1, this.toolStripButton4, this.toolStripButton5, this.toolStripButton6, this.toolStripButton7 });
        // Three panes: the ready or busy state, a springing middle pane that takes the spare width
        // and holds messages, and the link type on the right.
        this.toolStripStatusLabel1 = new ToolStripStatusLabel(ChannelService.Texts["StatusReady"]);
        this.toolStripStatusLabel2 = new ToolStripStatusLabel() { Spring = true };
        this.toolStripStatusLabel3 = new ToolStripStatusLabel();
        this.statusStrip1 = new StatusStrip();
        this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel1, this.toolStripStatusLabel2, this.toolStripStatusLabel3 });
        // The toolbar is added before the menu strip, and the last-added top control docks first,
        // so the menu sits above the toolbar.
        this.Controls.Add(this.toolStrip1);
        this.Controls.Add(this.menuStrip1);
        this.Controls.Add(this.statusStrip1);
        this.MainMenuStrip = this.menuStrip1;
        // Makes the frame the MDI parent that the MainForm documents attach to.
        this.IsMdiContainer = true;
        this.ClientSize = new Size(1024, 700);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = ChannelService.Texts["FrameTitle"];
    }

    private void DisposeComponents(bool disposing)
    {
        // Components are released only on an explicit Dispose, not on the finalizer path.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        // The base Form is disposed on either path.
        base.Dispose(disposing);
    }

    private void ShowBusyState(bool busy)
    {
        // Only the two strips are disabled, so no second command can start, while the open
        // documents stay enabled.
        this.Cursor = busy ? Cursors.WaitCursor : Cursors.Default;
        this.menuStrip1.Enabled = !busy;
        this.toolStrip1.Enabled = !busy;
        this.toolStripStatusLabel1.Text = ChannelService.Texts[busy ? "StatusBusy" : "StatusReady"];
    }
}
