using System.Collections.Generic;

// The other part of ContactFile: the JSON collections of the exported contact file.
internal sealed partial class ContactFile
{
    public class OrganizationList : List<Organization>
    {
        /// <summary>
        /// Both the DMR id and IsVirtual must match. Returns the default when nothing does.
        /// </summary>
        public Organization FindOrg(string dmrId, bool isVirtual)
        {
            return Find(org => org.DmrID == dmrId && org.IsVirtual == isVirtual);
        }
    }

    public class DeviceList : List<Device>
    {
    }
}
