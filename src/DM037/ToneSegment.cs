// One "frequency value" pair of a tone table reply (DeviceDataParser.ParseToneList).
public class ToneSegment
{
    /// <summary>
    /// Both values are fixed at construction.
    /// </summary>
    public ToneSegment(double frequency, ushort value)
    {
        Frequency = frequency;
        Value = value;
    }

    public double Frequency { get; }

    public ushort Value { get; }
}
