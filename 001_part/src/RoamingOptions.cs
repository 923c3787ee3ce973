/// <summary>
/// Holds settings read and written through paired getter and setter methods: an array of
/// ChannelInfo entries, an array of ChannelSlot targets, an enabled flag, a title, a count and an
/// offset. No method validates or links these values, so callers must keep the count and offset
/// consistent with the arrays.
/// </summary>
internal sealed class RoamingOptions
{
    private ChannelInfo[] _entries;

    private ChannelSlot[] _targets;

    private bool _enabled;

    private string _title;

    private int _count;

    private int _offset;

    public ChannelInfo[] Entries()
    {
        return _entries;
    }

    public void SetEntries(ChannelInfo[] entries)
    {
        _entries = entries;
    }

    public ChannelSlot[] Targets()
    {
        return _targets;
    }

    public void SetTargets(ChannelSlot[] targets)
    {
        _targets = targets;
    }

    public bool Enabled()
    {
        return _enabled;
    }

    public void SetEnabled(bool enabled)
    {
        _enabled = enabled;
    }

    public string Title()
    {
        return _title;
    }

    public void SetTitle(string title)
    {
        _title = title;
    }

    public int Count()
    {
        return _count;
    }

    public void SetCount(int count)
    {
        _count = count;
    }

    public int Offset()
    {
        return _offset;
    }

    public void SetOffset(int offset)
    {
        _offset = offset;
    }
}
