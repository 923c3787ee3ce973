using System.Net;
using DM037.Properties;

public static class NetworkHelper
{
    // The radio's address is the user setting RadioAddress; a setting that is no address leaves the one given.
    public static IPAddress ResolveAddress(IPAddress address)
    {
        IPAddress radioAddress;
        return IPAddress.TryParse(Settings.Default.RadioAddress, out radioAddress) ? radioAddress : address;
    }
}
