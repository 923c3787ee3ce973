/// <summary>
/// Holds a current and a maximum integer, each with plain get and set access, and always reports
/// its item kind as Counter.
/// </summary>
internal sealed class CounterState : CounterBase
{
    private int _Current;
    public int Current
    {
        get { return _Current; }
        set { _Current = value; }
    }

    private int _Maximum;
    public int Maximum
    {
        get { return _Maximum; }
        set { _Maximum = value; }
    }

    public override ItemKind Kind
    {
        get { return ItemKind.Counter; }
    }
}
