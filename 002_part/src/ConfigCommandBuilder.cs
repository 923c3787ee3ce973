/*
 * Turns codeplug data into byte frames for table-based radio transfer. The three Build methods
 * fill a DBT_COMMData header and pass it to the shared RadioConfigSerializer. The header holds the
 * table id, operation type, item total, item size, start index and payload. ReadConfigItem
 * produces the bytes of one configuration record: it handles ids up to 24 in its own switch and
 * sends larger ids to ReadExtendedItem on models whose HightVer flag is set, and to ReadPresetItem
 * otherwise. For list tables the read methods also report the list length through the ref count,
 * and any exception during a read is swallowed so the caller receives null.
 */
using System.Collections.Generic;
using DM037_V2.Model;

public sealed class ConfigCommandBuilder {
    /// <summary>
    /// Used only by the preset-message tables, where it builds the message list from the codeplug
    /// on each call.
    /// </summary>
    private PresetSmsReader presetSmsReader = new PresetSmsReader();
    /// <summary>
    /// Shared by every Build and Read method; this class only chooses which serializer method to
    /// call and which model flags to pass.
    /// </summary>
    private RadioConfigSerializer serializer = new RadioConfigSerializer();

    public ConfigCommandBuilder() {
    }

    /// <summary>
    /// Builds a header-only frame: counts, size and start index are zero and the payload is a fixed
    /// four zero bytes. The enum value is cast to byte, so only values 0 to 255 keep their value.
    /// </summary>
    public byte[] BuildOptionCommand(byte tableId, ListOptions.OptionType optionType) {
        byte[] command = null;

        DBT_COMMData data = default(DBT_COMMData);
        data.ucTableId = tableId;
        data.ucOptType = (byte)optionType;
        data.usItemTotalNum = 0;
        data.usItemSize = 0;
        data.usCurItemStartIndex = 0;
        byte[] payload = new byte[4] { 0, 0, 0, 0 };
        data.ucnData = payload;
        command = this.serializer.SerializeCommData(data);
        return command;
    }

    /// <summary>
    /// Uses operation type 1 when RadioProgrammer reports tableId as a list table under the given
    /// flag, and 3 otherwise. Returns null, without serializing, when payload is null.
    /// </summary>
    public byte[] BuildItemCommand(byte tableId, int totalCount, int startIndex, int itemSize, byte[] payload, bool flag) {
        byte[] command = null;

        DBT_COMMData data = default(DBT_COMMData);
        data.ucTableId = tableId;
        // A fresh RadioProgrammer is created on every call only to answer IsListTable.
        RadioProgrammer programmer = new RadioProgrammer();
        if (programmer.IsListTable((int)tableId, flag)) {
            data.ucOptType = 1;
        } else {
            data.ucOptType = 3;
        }

        // The ushort casts keep only the low 16 bits, so a totalCount of 70000 is sent as 4464 and
        // -1 becomes 65535.
        data.usItemTotalNum = (ushort)totalCount;
        data.usItemSize = (ushort)itemSize;
        data.usCurItemStartIndex = (ushort)startIndex;
        // Both branches store the payload, but only a non-null payload reaches the serializer;
        // with null, command stays null and is returned as is.
        if (payload == null) {
            data.ucnData = payload;
        } else {
            data.ucnData = payload;
            command = this.serializer.SerializeCommData(data);
        }

        return command;
    }

    /// <summary>
    /// Write frames always use operation type 4. Unlike BuildItemCommand, this method calls the
    /// serializer even when payload is null and leaves that case to SerializeCommData. Count, size
    /// and index are cut to 16 bits in the same way.
    /// </summary>
    public byte[] BuildWriteCommand(byte tableId, int totalCount, int startIndex, int itemSize, byte[] payload) {
        byte[] command = null;

        DBT_COMMData data = default(DBT_COMMData);
        data.ucTableId = tableId;
        data.ucOptType = 4;
        data.usItemTotalNum = (ushort)totalCount;
        data.usItemSize = (ushort)itemSize;
        data.usCurItemStartIndex = (ushort)startIndex;
        data.ucnData = payload;
        command = this.serializer.SerializeCommData(data);
        return command;
    }

    /// <summary>
    /// Returns the serialized record for tableId, or null when the id has no case, is
    /// CPS_DB_ID_R_PK or CPS_DB_ID_PD, the list is empty, or any step throws. count is written only
    /// for list tables; single-record tables leave the caller's value untouched.
    /// </summary>
    public byte[] ReadConfigItem(byte tableId, RadioCodeplug radio, int index, ref int count) {
        byte[] result = null;

        // The bare catch turns every failure, such as an index the list indexer rejects or a
        // getter returning null, into a null result with no error reported.
        try {
            // The same byte is read through two enums: with tableId 25, a HightVer model looks it
            // up as ExtendedConfigItemId and any other model as ConfigItemId. Neither path reaches
            // the switch below.
            if (tableId > 24) {
                if (radio.GetModel().HightVer) {
                    return this.ReadExtendedItem((ListOptions.ExtendedConfigItemId)tableId, radio, index, ref count);
                }

                return this.ReadPresetItem((ListOptions.ConfigItemId)tableId, radio, index, ref count);
            }

            // Ids 0 to 24 land here whatever the model; model differences are handled only by the
            // flags passed to the serializer.
            switch ((ListOptions.ConfigItemId)tableId) {
            case ListOptions.ConfigItemId.CPS_DB_ID_PI:
                result = this.serializer.SerializeProductInfo(radio.GetProductInfo());
                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_II:
                result = this.serializer.SerializeIdentityInfo(radio.GetIdentityInfo());
                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_W_PK:
                // The program key is returned as stored, without passing through the serializer.
                result = radio.GetProgramKey().ucnProgramKey;
                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_GS:
                result = this.serializer.SerializeGeneralSettingsVariant(radio.GetGs(), radio.GetModel().HightVer);
                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_UI:
                // The extended prompt form applies to HightVer and IsR7F models alike, while the
                // general-settings, button and GPS cases test HightVer alone.
                bool extendedPrompts = radio.GetModel().HightVer || radio.GetModel().IsR7F;
                result = this.serializer.SerializeUiPrompts(radio.GetUiPrompt(), extendedPrompts);
                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_BS:
                result = this.serializer.SerializeButtonsVariant(radio.GetButton(), radio.GetModel().HightVer);
                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_MENU:
                result = this.serializer.SerializeMenu(radio.GetMenu(), radio.GetModel().HightVer, radio.GetModel().IsR7F);
                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_GPS:
                // HightVer models get the compact GPS form; all others get the full one.
                if (radio.GetModel().HightVer) {
                    result = this.serializer.SerializeGpsCompact(radio.GetGps());
                    break;
                }

                result = this.serializer.SerializeGpsFull(radio.GetGps());
                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_BLUETOOTH:
                // On models without HightVer this id returns the patrol-system bytes, the same
                // output as CPS_DB_ID_PS.
                if (radio.GetModel().HightVer) {
                    result = this.serializer.SerializeBluetooth(radio.GetBluetooth());
                    break;
                }

                result = this.serializer.SerializePatrolSystem(radio.GetPatrolSys());
                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_PS:
                result = this.serializer.SerializePatrolSystem(radio.GetPatrolSys());
                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_GPIO:
                result = this.serializer.SerializeGpio(radio.GetGpio());
                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_RC:
                result = this.serializer.SerializeTelemetry(radio.GetTelemetry());
                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_LW:
                result = this.serializer.SerializeWorkAlone(radio.GetWorkAlone());
                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_DAL:
                // List tables follow one pattern: count is set to the list length first, an empty
                // list leaves result null, and otherwise the entry at index is serialized. With
                // three alarms, index 2 returns the last one. An index of 3 that makes the indexer
                // throw ends in the catch, with count already set to 3.
                count = radio.GetDigitalAlarms().Count;
                if (radio.GetDigitalAlarms().Count > 0) {
                    result = this.serializer.SerializeDigitalAlarm(radio.GetDigitalAlarms()[index]);
                }

                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_AAL:
                count = radio.GetAnalogAlarms().Count;
                if (radio.GetAnalogAlarms().Count > 0) {
                    result = this.serializer.SerializeAnalogAlarm(radio.GetAnalogAlarms()[index]);
                }

                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_SCAN:
                result = this.serializer.SerializeScanBasic(radio.GetScanBasic());
                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_SL:
                count = radio.GetScans().Count;
                if (radio.GetScans().Count > 0) {
                    result = this.serializer.SerializeScan(radio.GetScans()[index]);
                }

                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_ROAM:
                result = this.serializer.SerializeRoamBasic(radio.GetRoamBasic());
                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_RL:
                count = radio.GetRoams().Count;
                if (radio.GetRoams().Count > 0) {
                    result = this.serializer.SerializeRoam(radio.GetRoams()[index]);
                }

                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_DB:
                result = this.serializer.SerializeDmrBasic(radio.GetDmrBasic());
                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_DE:
                result = this.serializer.SerializeDmrEncryptKey(radio.GetDmrEncryptKey());
                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_DEL:
                count = radio.GetDmrEncryptKeyListA().Count;
                if (count > 0) {
                    // Encryption key entries serialize themselves through ToByteArray, with the
                    // model's HightVer flag passed in.
                    result = radio.GetDmrEncryptKeyListA()[index].ToByteArray(radio.GetModel().HightVer);
                }

                break;
            // These two ids produce no bytes, so result stays null.
            case ListOptions.ConfigItemId.CPS_DB_ID_R_PK:
            case ListOptions.ConfigItemId.CPS_DB_ID_PD:
                break;
            }
        } catch {
        }

        // A null result alone does not separate an empty list from a failed read: an empty list
        // sets count to 0, whereas an index failure leaves count at the list length.
        return result;
    }

    /// <summary>
    /// Serves ids above 24 on models without HightVer. It uses the same count-then-index pattern
    /// and null-on-failure behaviour as ReadConfigItem and passes false for the serializer's
    /// extended-variant flags.
    /// </summary>
    public byte[] ReadPresetItem(ListOptions.ConfigItemId itemId, RadioCodeplug radio, int index, ref int count) {
        IList<DBT_PRESET_SMS> presetMessages = null;
        byte[] result = null;

        try {
            switch (itemId) {
            case ListOptions.ConfigItemId.CPS_DB_ID_CG:
                count = radio.GetDcgs().Count;
                if (radio.GetDcgs().Count > 0) {
                    result = this.serializer.SerializeDcg(radio.GetDcgs()[index]);
                }

                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_CL:
                count = radio.GetDcontacts().Count;
                if (radio.GetDcontacts().Count > 0) {
                    result = this.serializer.SerializeDigitalContact(radio.GetDcontacts()[index]);
                }

                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_RXGL:
                count = radio.GetRxGroupLists().Count;
                if (radio.GetRxGroupLists().Count > 0) {
                    // Both flags are false here, whereas ReadExtendedItem passes true and the
                    // model's IsR7F flag for the same list.
                    result = this.serializer.SerializeRxGroupListVariant(radio.GetRxGroupLists()[index], false, false);
                }

                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_PML:
                // The preset message list is rebuilt from the codeplug through PresetSmsReader on
                // every call, so reading n messages one index at a time builds it n times.
                presetMessages = this.presetSmsReader.GetPresetSmsList(radio);
                count = presetMessages.Count;
                if (presetMessages.Count > 0) {
                    result = this.serializer.SerializePresetSms(presetMessages[index]);
                }

                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_TTS:
                // The two-tone and five-tone tables below follow the same count-then-index
                // pattern; only the five-tone signal config is a single record.
                count = radio.GetTwoToneSystems().Count;
                if (radio.GetTwoToneSystems().Count > 0) {
                    result = this.serializer.SerializeTwoToneSystem(radio.GetTwoToneSystems()[index]);
                }

                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_TTCL:
                count = radio.GetTwoToneContacts().Count;
                if (radio.GetTwoToneContacts().Count > 0) {
                    result = this.serializer.SerializeTwoToneContact(radio.GetTwoToneContacts()[index]);
                }

                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_TTF:
                count = radio.GetTwoToneProperties().Count;
                if (radio.GetTwoToneProperties().Count > 0) {
                    result = this.serializer.SerializeTwoToneProperty(radio.GetTwoToneProperties()[index]);
                }

                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_FTSS:
                // A single record, so count is not written.
                result = this.serializer.SerializeFiveToneSignalConfig(radio.GetFiveToneSignalConfig());
                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_FTCS:
                count = radio.GetFiveToneCodeSeqs().Count;
                if (radio.GetFiveToneCodeSeqs().Count > 0) {
                    result = this.serializer.SerializeFiveToneCodeSeq(radio.GetFiveToneCodeSeqs()[index]);
                }

                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_FTCM:
                count = radio.GetFiveToneCodeTelegrams().Count;
                if (radio.GetFiveToneCodeTelegrams().Count > 0) {
                    result = this.serializer.SerializeFiveToneCodeTelegram(radio.GetFiveToneCodeTelegrams()[index]);
                }

                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_FTDD:
                count = radio.GetFiveToneDecodeDefs().Count;
                if (radio.GetFiveToneDecodeDefs().Count > 0) {
                    result = this.serializer.SerializeFiveToneDecodeDef(radio.GetFiveToneDecodeDefs()[index]);
                }

                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_FTAA:
                count = radio.GetFiveToneAutoAcks().Count;
                if (radio.GetFiveToneAutoAcks().Count > 0) {
                    result = this.serializer.SerializeFiveToneAutoAck(radio.GetFiveToneAutoAcks()[index]);
                }

                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_FTS:
                count = radio.GetFiveToneSystems().Count;
                if (radio.GetFiveToneSystems().Count > 0) {
                    result = this.serializer.SerializeFiveToneSystem(radio.GetFiveToneSystems()[index]);
                }

                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_FTCL:
                count = radio.GetFiveToneContacts().Count;
                if (radio.GetFiveToneContacts().Count > 0) {
                    result = this.serializer.SerializeFiveToneContact(radio.GetFiveToneContacts()[index]);
                }

                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_FTF:
                count = radio.GetFiveToneProperties().Count;
                if (radio.GetFiveToneProperties().Count > 0) {
                    result = this.serializer.SerializeFiveToneProperty(radio.GetFiveToneProperties()[index]);
                }

                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_ZL:
                count = radio.GetZones().Count;
                if (radio.GetZones().Count > 0) {
                    // The zone variant flag is false here and true in ReadExtendedItem.
                    result = this.serializer.SerializeZoneVariant(radio.GetZones()[index], false);
                }

                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_CHL:
                count = radio.GetChannels().Count;
                if (radio.GetChannels().Count > 0) {
                    result = this.serializer.SerializeChannel(radio.GetChannels()[index], false, false);
                }

                break;
            case ListOptions.ConfigItemId.CPS_DB_ID_TEL:
                count = radio.GetPContacts().Count;
                if (count > 0) {
                    result = this.serializer.SerializePrivateContact(radio.GetPContacts()[index]);
                }
                break;
            }
        } catch {
        }

        return result;
    }

    /// <summary>
    /// Covers the same lists as ReadPresetItem under _EX ids, plus the B and C encryption key
    /// lists. It passes true, and IsR7F where it applies, to the serializer's variant methods. When
    /// reached from ReadConfigItem, the model has HightVer set and the id is above 24.
    /// </summary>
    public byte[] ReadExtendedItem(ListOptions.ExtendedConfigItemId itemId, RadioCodeplug radio, int index, ref int count) {
        IList<DBT_PRESET_SMS> presetMessages = null;
        byte[] result = null;

        try {
            switch (itemId) {
            case ListOptions.ExtendedConfigItemId.CPS_DB_ID_DEL_B:
                count = radio.GetDmrEncryptKeyListB().Count;
                if (count > 0) {
                    // The entry at index is serialized with ToByteArray(true), the flag
                    // ReadConfigItem's key-list case passes only for HightVer models; the C list
                    // below is handled the same way.
                    DBT_DMR_ENCRYPT_KEY_T firstKey = radio.GetDmrEncryptKeyListB()[index];
                    byte[] firstKeyBytes = firstKey.ToByteArray(true);
                    result = firstKeyBytes;
                }

                break;
            case ListOptions.ExtendedConfigItemId.CPS_DB_ID_DEL_C:
                count = radio.GetDmrEncryptKeyListC().Count;
                if (count > 0) {
                    DBT_DMR_ENCRYPT_KEY_T secondKey = radio.GetDmrEncryptKeyListC()[index];
                    byte[] secondKeyBytes = secondKey.ToByteArray(true);
                    result = secondKeyBytes;
                }

                break;
            // CG_EX and CL_EX read the same lists through the same serializers as their
            // non-extended counterparts; only the id differs.
            case ListOptions.ExtendedConfigItemId.CPS_DB_ID_CG_EX:
                count = radio.GetDcgs().Count;
                if (radio.GetDcgs().Count > 0) {
                    result = this.serializer.SerializeDcg(radio.GetDcgs()[index]);
                }

                break;
            case ListOptions.ExtendedConfigItemId.CPS_DB_ID_CL_EX:
                count = radio.GetDcontacts().Count;
                if (radio.GetDcontacts().Count > 0) {
                    result = this.serializer.SerializeDigitalContact(radio.GetDcontacts()[index]);
                }

                break;
            case ListOptions.ExtendedConfigItemId.CPS_DB_ID_RXGL_EX:
                count = radio.GetRxGroupLists().Count;
                if (radio.GetRxGroupLists().Count > 0) {
                    // Group lists and channels also receive the model's IsR7F flag here.
                    result = this.serializer.SerializeRxGroupListVariant(radio.GetRxGroupLists()[index], true, radio.GetModel().IsR7F);
                }

                break;
            case ListOptions.ExtendedConfigItemId.CPS_DB_ID_PML_EX:
                // Same per-call rebuild of the message list as in ReadPresetItem.
                presetMessages = this.presetSmsReader.GetPresetSmsList(radio);
                count = presetMessages.Count;
                if (presetMessages.Count > 0) {
                    result = this.serializer.SerializePresetSms(presetMessages[index]);
                }

                break;
            case ListOptions.ExtendedConfigItemId.CPS_DB_ID_TTS_EX:
                count = radio.GetTwoToneSystems().Count;
                if (radio.GetTwoToneSystems().Count > 0) {
                    result = this.serializer.SerializeTwoToneSystem(radio.GetTwoToneSystems()[index]);
                }

                break;
            case ListOptions.ExtendedConfigItemId.CPS_DB_ID_TTCL_EX:
                count = radio.GetTwoToneContacts().Count;
                if (radio.GetTwoToneContacts().Count > 0) {
                    result = this.serializer.SerializeTwoToneContact(radio.GetTwoToneContacts()[index]);
                }

                break;
            case ListOptions.ExtendedConfigItemId.CPS_DB_ID_TTF_EX:
                count = radio.GetTwoToneProperties().Count;
                if (radio.GetTwoToneProperties().Count > 0) {
                    result = this.serializer.SerializeTwoToneProperty(radio.GetTwoToneProperties()[index]);
                }

                break;
            case ListOptions.ExtendedConfigItemId.CPS_DB_ID_FTSS_EX:
                // Single record; count left unchanged.
                result = this.serializer.SerializeFiveToneSignalConfig(radio.GetFiveToneSignalConfig());
                break;
            case ListOptions.ExtendedConfigItemId.CPS_DB_ID_FTCS_EX:
                count = radio.GetFiveToneCodeSeqs().Count;
                if (radio.GetFiveToneCodeSeqs().Count > 0) {
                    result = this.serializer.SerializeFiveToneCodeSeq(radio.GetFiveToneCodeSeqs()[index]);
                }

                break;
            case ListOptions.ExtendedConfigItemId.CPS_DB_ID_FTCM_EX:
                count = radio.GetFiveToneCodeTelegrams().Count;
                if (radio.GetFiveToneCodeTelegrams().Count > 0) {
                    result = this.serializer.SerializeFiveToneCodeTelegram(radio.GetFiveToneCodeTelegrams()[index]);
                }

                break;
            case ListOptions.ExtendedConfigItemId.CPS_DB_ID_FTDD_EX:
                count = radio.GetFiveToneDecodeDefs().Count;
                if (radio.GetFiveToneDecodeDefs().Count > 0) {
                    result = this.serializer.SerializeFiveToneDecodeDef(radio.GetFiveToneDecodeDefs()[index]);
                }

                break;
            case ListOptions.ExtendedConfigItemId.CPS_DB_ID_FTAA_EX:
                count = radio.GetFiveToneAutoAcks().Count;
                if (radio.GetFiveToneAutoAcks().Count > 0) {
                    result = this.serializer.SerializeFiveToneAutoAck(radio.GetFiveToneAutoAcks()[index]);
                }

                break;
            case ListOptions.ExtendedConfigItemId.CPS_DB_ID_FTS_EX:
                count = radio.GetFiveToneSystems().Count;
                if (radio.GetFiveToneSystems().Count > 0) {
                    result = this.serializer.SerializeFiveToneSystem(radio.GetFiveToneSystems()[index]);
                }

                break;
            case ListOptions.ExtendedConfigItemId.CPS_DB_ID_FTCL_EX:
                count = radio.GetFiveToneContacts().Count;
                if (radio.GetFiveToneContacts().Count > 0) {
                    result = this.serializer.SerializeFiveToneContact(radio.GetFiveToneContacts()[index]);
                }

                break;
            case ListOptions.ExtendedConfigItemId.CPS_DB_ID_FTF_EX:
                count = radio.GetFiveToneProperties().Count;
                if (radio.GetFiveToneProperties().Count > 0) {
                    result = this.serializer.SerializeFiveToneProperty(radio.GetFiveToneProperties()[index]);
                }

                break;
            case ListOptions.ExtendedConfigItemId.CPS_DB_ID_ZL_EX:
                count = radio.GetZones().Count;
                if (radio.GetZones().Count > 0) {
                    result = this.serializer.SerializeZoneVariant(radio.GetZones()[index], true);
                }

                break;
            case ListOptions.ExtendedConfigItemId.CPS_DB_ID_CHL_EX:
                count = radio.GetChannels().Count;
                if (radio.GetChannels().Count > 0) {
                    // Channels get true and IsR7F here, against false and false in ReadPresetItem.
                    result = this.serializer.SerializeChannel(radio.GetChannels()[index], true, radio.GetModel().IsR7F);
                }

                break;
            case ListOptions.ExtendedConfigItemId.CPS_DB_ID_TEL_EX:
                count = radio.GetPContacts().Count;
                if (count > 0) {
                    result = this.serializer.SerializePrivateContact(radio.GetPContacts()[index]);
                }
                break;
            }
        } catch {
        }

        return result;
    }
}
