using BFDX.IO.USB;
using DM037.Properties;

public static class StatusChecker
{
    // Ready to connect: over USB the radio's USB device must be there.
    public static bool IsReady()
    {
        return !Settings.Default.IfUSB || ProUSB.IsDevicePresent();
    }
}
