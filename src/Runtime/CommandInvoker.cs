using System.IO;

// The obfuscator's virtual-machine entry (Eazfuscator.NET): MainForm2's methods call Invoke(stream, key, args). The
// bytecode is lost, so there is no stream; each key runs its body, rewritten in MainForm2.Bodies.cs.
internal static class InvokerFactory
{
    private static readonly CommandInvoker Invoker = new CommandInvoker();

    public static CommandInvoker GetInvoker()
    {
        return Invoker;
    }

    public static Stream GetStream()
    {
        return Stream.Null;
    }
}

internal sealed class CommandInvoker
{
    public void Invoke(Stream stream, string key, object[] args)
    {
        MainForm2.Bodies[key](args);
    }
}
