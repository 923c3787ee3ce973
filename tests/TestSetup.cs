using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

// The frame driven as a user drives it; dialogs are answered by a timer, message texts read from Mono's message box form.
internal static class Ui
{
    private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

    public static MainForm2 StartFrame()
    {
        // The language texts are loaded before the frame is built, since the frame reads them.
        LanguageFile.Load();
        MainForm2 frame = new MainForm2();
        frame.Show();
        return frame;
    }

    public static T Field<T>(object owner, string name)
    {
        // With NonPublic | Instance, private fields declared on base types are not found; the
        // field must be on the runtime type.
        return (T)owner.GetType().GetField(name, Private).GetValue(owner);
    }

    public static void Call(object owner, string method, params object[] args)
    {
        // Overloads are told apart only by parameter count; two with the same count make Single
        // throw.
        owner.GetType().GetMethods(Private).Single(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(owner, args);
    }

    // Runs action; message boxes are closed and their texts returned, other dialogs go to answer (default: OK).
    public static List<string> Messages(Action action, Action<Form> answer = null)
    {
        List<string> texts = new List<string>();
        // This is a Windows Forms timer, so it ticks only while this thread pumps messages: in
        // DoEvents or in a modal loop started by action.
        using (Timer timer = new Timer { Interval = 50 })
        {
            timer.Tick += (sender, e) =>
            {
                // The list is copied because closing a dialog changes Application.OpenForms during
                // the loop.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList())
                {
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", Private);
                    if (text != null)
                    {
                        texts.Add((string)text.GetValue(dialog));
                        dialog.Close();
                    }
                    else if (answer != null)
                    {
                        answer(dialog);
                    }
                    else
                    {
                        // Setting DialogResult on a modal form closes it.
                        dialog.DialogResult = DialogResult.OK;
                    }
                }
            };
            timer.Start();
            action();
        }
        return texts;
    }
}
