// Stands in for the maker's BFDX.IO.USB device description and USB interface types (library not available).
using System;

namespace BFDX.IO.USB
{
    public class DeviceInfo
    {
        public Guid ClassGuid { get; set; }

        public Guid InterfaceClassGuid { get; set; }

        public string DeviceID { get; set; }
    }

    public class USBInterfaceOP
    {
    }
}
