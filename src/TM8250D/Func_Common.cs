using DM037_TM8250D.Data;

namespace DM037_TM8250D.Function
{
    // The TM8250D app layer: DeviceSetupForm leaves the codeplug it read from a TM8250D radio here.
    public class Func_Common
    {
        public static DeviceData DevData;
    }
}
