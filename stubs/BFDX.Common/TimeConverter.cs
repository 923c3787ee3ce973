// Replacement for the maker's BFDX.Common.TimeConverter (library not available), written from its caller (RadioConfigSerializer).
using System;

namespace BFDX.Common
{
    public class TimeConverter
    {
        // Current time in the zone GMT +/- hours:minutes; gmtStandard 1 = east of GMT (the factory default is 1 with 8 hours).
        public DateTime ConvertUTCByte2DateTime(int hours, int minutes, int gmtStandard)
        {
            TimeSpan offset = new TimeSpan(hours, minutes, 0);
            return DateTime.UtcNow + (gmtStandard == 1 ? offset : offset.Negate());
        }
    }
}
