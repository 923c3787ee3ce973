/// <summary>
/// Holds one entry as a position index, a key, a value string and a scan flag, all settable after
/// construction. Its text form is only the value, so string joins or displayed lists show values
/// without keys.
/// </summary>
public sealed class EntryRecord
{
    // Constructors

    public EntryRecord(int index, string key, string value, bool scan)
    {
        this.Index = index;
        this.Key = key;
        this.Value = value;
        this.Scan = scan;
    }

    // Properties

    public int Index
    {
        get
        {
            EntryRecord record = this;
            return record.index;
        }
        set
        {
            this.index = value;
        }
    }

    public string Key
    {
        get
        {
            EntryRecord record = this;
            return record.key;
        }
        set
        {
            this.key = value;
        }
    }

    public string Value
    {
        get
        {
            EntryRecord record = this;
            return record.value;
        }
        set
        {
            this.value = value;
        }
    }

    public bool Scan
    {
        get
        {
            EntryRecord record = this;
            return record.scan;
        }
        set
        {
            this.scan = value;
        }
    }


    // Methods

    public override string ToString()
    {
        // Returns null when Value is null, and the index, key and scan flag never appear in the
        // result.
        return this.Value;
    }
    // Fields

    private int index;
    private string key;
    private string value;
    private bool scan;
}
