using System.IO;

// The obfuscator's virtual-machine entry (Eazfuscator.NET): MainForm2's methods call Invoke(stream, key, args) with
// the key of their virtualised body. The bytecode resource is lost; each key now runs the body written as plain C#
// in MainForm2.Bodies.cs, so there is no stream to read.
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
