/*
 * A Windows Forms main window whose method bodies each forward to a shared command invoker,
 * passing a string key and an argument array. Instance methods put the form itself first in that
 * array, and event handlers add sender and e after it. The constructor first fills the two service
 * fields through InitializeFields and only then calls InitializeComponent, so anything that
 * command touches can already reach those services.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DM037_TM8250D.Function;

public sealed partial class MainForm2 : Form
{
    /// <summary>
    /// Set only through the ref parameters of InitializeFields, which the constructor calls before
    /// InitializeComponent.
    /// </summary>
    private ChannelService channelService;
    private Func_Common funcCommon;
    private IContainer components;
    /// <summary>
    /// Toolbar, menu and status strip controls. The OnCommand handlers below match the EventHandler
    /// signature these controls raise.
    /// </summary>
    private ToolStrip toolStrip1;
    private ToolStripButton toolStripButton1;
    private ToolStripButton toolStripButton2;
    private ToolStripButton toolStripButton3;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton toolStripButton4;
    private ToolStripButton toolStripButton5;
    private ToolStripButton toolStripButton6;
    private MenuStrip menuStrip1;
    private ToolStripMenuItem toolStripMenuItem1;
    private ToolStripMenuItem toolStripMenuItem2;
    private ToolStripMenuItem toolStripMenuItem3;
    private ToolStripMenuItem toolStripMenuItem4;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripMenuItem toolStripMenuItem5;
    private ToolStripMenuItem toolStripMenuItem6;
    private ToolStripMenuItem toolStripMenuItem7;
    private ToolStripMenuItem toolStripMenuItem8;
    private ToolStripMenuItem toolStripMenuItem9;
    private ToolStripMenuItem toolStripMenuItem10;
    private ToolStripMenuItem toolStripMenuItem11;
    private ToolStripMenuItem toolStripMenuItem12;
    private ToolStripMenuItem toolStripMenuItem13;
    private ToolStripMenuItem toolStripMenuItem14;
    private ToolStripMenuItem toolStripMenuItem15;
    private ToolStripMenuItem toolStripMenuItem16;
    private ToolStripMenuItem toolStripMenuItem17;
    private ToolStripMenuItem toolStripMenuItem18;
    private ToolStripMenuItem toolStripMenuItem19;
    private ToolStripMenuItem toolStripMenuItem20;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripMenuItem toolStripMenuItem21;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripMenuItem toolStripMenuItem22;
    private ToolStripMenuItem toolStripMenuItem23;
    private ToolStripMenuItem toolStripMenuItem24;
    private ToolStripMenuItem toolStripMenuItem25;
    private StatusStrip statusStrip1;
    private ToolStripStatusLabel toolStripStatusLabel1;
    private ToolStripStatusLabel toolStripStatusLabel2;
    private ToolStripStatusLabel toolStripStatusLabel3;
    private ToolStripMenuItem toolStripMenuItem26;
    private ToolStripMenuItem toolStripMenuItem27;
    private ToolStripMenuItem toolStripMenuItem28;
    private ToolStripMenuItem toolStripMenuItem29;
    private ToolStripButton toolStripButton7;
    private ToolStripMenuItem toolStripMenuItem30;
    private ToolStripMenuItem toolStripMenuItem31;

    public MainForm2()
    {
        // The order matters: the services are filled before the component setup runs with the
        // form.
        InitializeFields(ref this.channelService, ref this.funcCommon);
        this.InitializeComponent();
    }

    /// <summary>
    /// Each call asks InvokerFactory for an invoker and a stream and hands both to Invoke with the
    /// key and arguments. The array is the only channel for data in either direction, so a caller
    /// that needs a result reads it back from the array, as InitializeFields does.
    /// </summary>
    private static void Execute(string key, object[] args)
    {
        CommandInvoker invoker = InvokerFactory.GetInvoker();
        Stream stream = InvokerFactory.GetStream();
        invoker.Invoke(stream, key, args);
    }

    private void RunStep1()
    {
        // Only the form is passed, so the command works from the form's own state.
        Execute("!L$\\k>[:ZC", new object[] { this });
    }

    private void RunStep2()
    {
        Execute("jGd>I>[:ZC", new object[] { this });
    }

    private void OnCommand01(object sender, EventArgs e)
    {
        // Handlers always pass the form, then sender, then e, in that order.
        Execute("=&3%)>[:ZC", new object[] { this, sender, e });
    }

    private void OnCommand02(object sender, EventArgs e)
    {
        Execute("K6UU)>[:ZC", new object[] { this, sender, e });
    }

    private void ApplyRadioConfig(RadioConfig config)
    {
        // The config object is passed as the second element, after the form.
        Execute("D\\?5X>[:ZC", new object[] { this, config });
    }

    private void OnCommand03(object sender, EventArgs e)
    {
        Execute("ECa8;>[:ZC", new object[] { this, sender, e });
    }

    private void OnCommand04(object sender, EventArgs e)
    {
        Execute("jZm!R>[:ZC", new object[] { this, sender, e });
    }

    private void OnCommand05(object sender, EventArgs e)
    {
        Execute("P<rGW>[:ZC", new object[] { this, sender, e });
    }

    private void OnCommand06(object sender, EventArgs e)
    {
        Execute("m6t2_>[:ZC", new object[] { this, sender, e });
    }

    private void OnCommand07(object sender, EventArgs e)
    {
        Execute("a$a*8>[:ZC", new object[] { this, sender, e });
    }

    private void OnCommand08(object sender, EventArgs e)
    {
        Execute("B73rf>[:ZC", new object[] { this, sender, e });
    }

    private void OnCommand09(object sender, EventArgs e)
    {
        Execute("9PI[7>[:ZC", new object[] { this, sender, e });
    }

    private void OnCommand10(object sender, EventArgs e)
    {
        Execute("M#^^`>[:ZC", new object[] { this, sender, e });
    }

    private void OnCommand11(object sender, EventArgs e)
    {
        Execute("]K'/\">[:ZC", new object[] { this, sender, e });
    }

    private void OnCommand12(object sender, EventArgs e)
    {
        Execute("X#O9e>[:ZC", new object[] { this, sender, e });
    }

    public void SetBusyState(bool busy)
    {
        // Public, so other code can switch the form's busy state; the bool is boxed into the
        // argument array.
        Execute("&33ou>[:ZC", new object[] { this, busy });
    }

    private void OnCommand13(object sender, EventArgs e)
    {
        Execute("<An#b>[:ZC", new object[] { this, sender, e });
    }

    private void OnCommand14(object sender, EventArgs e)
    {
        Execute("VHR/->[:ZC", new object[] { this, sender, e });
    }

    private void OnCommand15(object sender, EventArgs e)
    {
        Execute(";*\\;h>[:ZC", new object[] { this, sender, e });
    }

    private void OnCommand16(object sender, EventArgs e)
    {
        Execute("H9te>>[:ZC", new object[] { this, sender, e });
    }

    private void OnCommand17(object sender, EventArgs e)
    {
        Execute("5Xej\\>[:ZC", new object[] { this, sender, e });
    }

    private void OnCommand18(object sender, EventArgs e)
    {
        Execute(">!uOu>[:ZC", new object[] { this, sender, e });
    }

    private void OnCommand19(object sender, EventArgs e)
    {
        Execute("QZu\\<>[:ZC", new object[] { this, sender, e });
    }

    private void OnCommand20(object sender, EventArgs e)
    {
        Execute("TlXCA>[:ZC", new object[] { this, sender, e });
    }

    protected override void Dispose(bool disposing)
    {
        // Forwards the disposing flag with the form; this body does not call base.Dispose itself.
        Execute("D)b^'>[:ZC", new object[] { this, disposing });
    }

    private void RunStep3()
    {
        Execute("'Y[aT>[:ZC", new object[] { this });
    }

    /// <summary>
    /// Static because it runs from the constructor with refs to the form's own fields rather than
    /// through the instance.
    /// </summary>
    private static void InitializeFields(ref ChannelService channelService, ref Func_Common funcCommon)
    {
        // The array starts from the current field values, which are null when called from the
        // constructor.
        object[] args = new object[] { channelService, funcCommon };
        try
        {
            Execute("0V2HP>[:ZC", args);
        }
        finally
        {
            // Runs in finally, so the refs get whatever the array holds even if Execute throws; if
            // the invoker left an element untouched, the field keeps its old value. A null element
            // passes the cast, while an object of another type throws InvalidCastException.
            channelService = (ChannelService)args[0];
            funcCommon = (Func_Common)args[1];
        }
    }

    /// <summary>
    /// Builds the form's controls by running the command with the form, after the services are in
    /// place.
    /// </summary>
    private void InitializeComponent()
    {
        Execute("R#tQV>[:ZC", new object[] { this });
    }
}
