/// <summary>
/// Holds a device profile, an integer index and device options behind plain get/set method pairs,
/// with no validation, defaults or change notification.
/// </summary>
internal sealed class SettingsHolder
{
    private DeviceProfile profile;
    private int index;
    private DeviceOptions options;

    public DeviceProfile GetProfile() => 
        this.profile;

    public void SetProfile(DeviceProfile value)
    {
        this.profile = value;
    }

    public int GetIndex() => 
        this.index;

    public void SetIndex(int value)
    {
        this.index = value;
    }

    public DeviceOptions GetOptions() => 
        this.options;

    public void SetOptions(DeviceOptions value)
    {
        this.options = value;
    }
}
