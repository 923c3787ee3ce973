/// <summary>
/// Stores a label string through a getter and setter, and reports ItemKind.ChannelName as its kind.
/// </summary>
internal sealed class ChannelNameItem : CounterBase
{
    private string _label;

    public string Label()
    {
        return _label;
    }

    public void SetLabel(string label)
    {
        _label = label;
    }

    public override ItemKind Kind
    {
        get { return ItemKind.ChannelName; }
    }
}
