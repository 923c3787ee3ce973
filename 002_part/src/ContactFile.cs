/*
 * Lets the user pick a JSON file in an open-file dialog that starts in the data folder, and reads
 * it into a Contacts object with DataContractJsonSerializer. After reading, Associate links each
 * Device to Organization objects from the same file, looked up by DMR ID strings. Both Device and
 * Organization work out a numeric Number from their DmrID string the first time it is read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;

internal sealed partial class ContactFile
{
    //加载列表，关联
    public static bool TryLoadContacts(ref Contacts cate)
    {
        // Any exception from the dialog, the file or the serializer ends in the empty catch, so
        // the caller just gets false and cate may still be unchanged.
        try
        {
            OpenFileDialog fileDlg = new OpenFileDialog();
            fileDlg.InitialDirectory = RadioDataHelper.GetDataFolder();
            // Cancelling the dialog returns false without touching cate.
            if (fileDlg.ShowDialog() != DialogResult.OK) return false;
            string jsonFile = fileDlg.FileName;
            using (FileStream fs = new FileStream(jsonFile, FileMode.Open, FileAccess.Read))
            {
                // These types are handed to the serializer as known types for the Contacts graph.
                List<Type> types = new List<Type>();
                types.Add(typeof(Organization));
                types.Add(typeof(Device));

                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(Contacts), types);
                cate = (Contacts)serializer.ReadObject(fs);
                // Linking runs after deserialization because the Organization and
                // VirtualOrganizations fields are not data members and are never filled from JSON.
                cate.Associate();
            }
            return true;
        }
        catch { }
        return false;
    }
    /// <summary>
    /// Root object of the JSON file. The DataMember names are the JSON keys, so renaming them
    /// breaks reading of existing files.
    /// </summary>
    [DataContract]
    public class Contacts
    {
        [DataMember(Name = "orgs")]
        public OrganizationList Organizations = new OrganizationList();
        [DataMember(Name = "devices")]
        public DeviceList Devices = new DeviceList();
        [DataMember(Name = "exportUser")]
        public string Supplier = string.Empty;
        [DataMember(Name = "exportTime")]
        public string Time = string.Empty;

        public Contacts()
        {

        }

        //把基站关联起组织信息
        public void Associate()
        {
            Device device;
            Organization organization;
            // For each device the main organization is looked up with the flag false. The virtual
            // organizations are looked up with the flag true.
            foreach (Device _device in Devices)
            {
                device = _device;
                //org 关联
                Organization org = Organizations.FindOrg(device.OrganizationDmrID, false);
                organization = org;
                // If no organization matches, device.Organization is left as it was rather than
                // set to null.
                if (null != organization)
                {
                    device.Organization = organization;
                }

                //虚拟org关联
                if (null != device.VirtualOrganizationsDmrID)
                {
                    // Created only when the device lists virtual IDs, so VirtualOrganizations
                    // stays null otherwise. IDs that are not found are skipped, so the list can be
                    // shorter than the ID array.
                    device.VirtualOrganizations = new List<Organization>();
                    foreach (string _s in device.VirtualOrganizationsDmrID)
                    {
                        organization = Organizations.FindOrg(_s, true);
                        if (null != organization)
                        {
                            device.VirtualOrganizations.Add(organization);
                        }
                    }
                }

            }
        }
    }
    [DataContract]
    public class Device
    {
        [DataMember(Name = "virOrgsDmrId")]
        public string[] VirtualOrganizationsDmrID;

        [DataMember(Name = "selfId")]
        public string Name = string.Empty;
        [DataMember(Name = "dmrId")]
        public string DmrID = string.Empty;
        [DataMember(Name = "orgDmrId")]
        public string OrganizationDmrID = string.Empty;

        /// <summary>
        /// Cache for Number. Zero means not parsed yet, so an ID that parses to 0 is parsed again
        /// on every read.
        /// </summary>
        private int number = 0;
        public int Number
        {
            get
            {
                if (0 == number)
                {
                    // Drops the first two characters and parses the rest as hex. For example
                    // "0x00012A" gives "00012A", which is 298. A DmrID shorter than two
                    // characters, or one that is not hex, throws here.
                    string str = DmrID.Substring(2);
                    number = Convert.ToInt32(str, 16);
                }
                return number;
            }
        }
        /// <summary>
        /// 与此子站绑定的上级组织
        /// </summary>
        public Organization Organization;
        //此基站的虚拟组织
        public List<Organization> VirtualOrganizations;
    }

    [DataContract]
    public class Organization
    {
        private int number = 0;

        [DataMember(Name = "orgShortName")]
        public string Name = string.Empty;
        [DataMember(Name = "dmrId")]
        public string DmrID = string.Empty;
        [DataMember(Name = "orgIsVirtual")]
        public int VirtualMark;
        public bool IsVirtual
        {
            get
            {
                // Only a VirtualMark of exactly 1 counts as virtual.
                return 1 == VirtualMark;
            }
        }

        public int Number
        {
            get
            {
                // Same lazy hex parse as Device.Number, with 0 again meaning not yet parsed.
                if (0 == number)
                {
                    string str = DmrID.Substring(2);
                    number = Convert.ToInt32(str, 16);
                }
                return number;
            }
        }

    }

}
