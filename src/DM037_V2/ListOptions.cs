public static class ListOptions
{
    // Request codes; a reply carrying data answers with request | 0x80 (RF_PARA_OPER -> 131), a plain ack with CC_RSP_COMMON (129).
    public enum CommandCode : byte
    {
        CC_IND_SET_WORK_MODE = 1,
        CC_IND_DB_OPER = 2,
        CC_IND_RF_PARA_OPER = 3,
        CC_IND_RF_TX_CONTROL = 4,
        CC_IND_DEVICE_REBOOT = 5,
        CC_IND_SIGNATURE_VERIFY = 6,
        CC_IND_READ_FILE = 7,
        CC_IND_READ_FILE_BLOCK = 8,
        CC_IND_WRITE_FILE = 9,
        CC_IND_WRITE_FILE_BLOCK = 10,
        CC_IND_RESTORE_RF_DATA = 11,
        CC_IND_RESTORE_FACTORY_DATA = 12,
        /// <summary>
        /// This follows the last request code; 0x81 is not in that sequence.
        /// </summary>
        CC_IND_CMD_NUM = 13,
        CC_RSP_COMMON = 0x81
    }

    public enum TransferCommand : byte
    {
        /// <summary>
        /// The values are implicit from 0, in declaration order. Reordering these members changes
        /// the numbers sent.
        /// </summary>
        SETWORKMODE_WORK,
        SETWORKMODE_PROGRAM_R_W_MODE,
        SETWORKMODE_PROGRAM_W_MODE,
        SETWORKMODE_BACKUP,
        SETWORKMODE_RESTORE,
        SETWORKMODE_READ_FILE,
        SETWORKMODE_WRITE_FILE
    }

    // 3/4 are the two key tables (UpdateForm writes tables 3 and 4, programming starts at 5); 11 = PS (dropped on high versions).
    public enum ConfigItemId : byte
    {
        /// <summary>
        /// Implicit numbering from 0. Inserting a member shifts every later id: TEL is 42, CHL is
        /// 41, ZL is 40.
        /// </summary>
        CPS_DB_ID_NONE,
        CPS_DB_ID_PI,
        CPS_DB_ID_II,
        CPS_DB_ID_R_PK,
        CPS_DB_ID_W_PK,
        CPS_DB_ID_GS,
        CPS_DB_ID_UI,
        CPS_DB_ID_BS,
        CPS_DB_ID_MENU,
        CPS_DB_ID_GPS,
        CPS_DB_ID_BLUETOOTH,
        CPS_DB_ID_PS,
        CPS_DB_ID_GPIO,
        CPS_DB_ID_RC,
        CPS_DB_ID_PD,
        CPS_DB_ID_LW,
        CPS_DB_ID_DAL,
        CPS_DB_ID_AAL,
        CPS_DB_ID_SCAN,
        CPS_DB_ID_SL,
        CPS_DB_ID_ROAM,
        CPS_DB_ID_RL,
        CPS_DB_ID_DB,
        CPS_DB_ID_DE,
        CPS_DB_ID_DEL,
        CPS_DB_ID_CG,
        CPS_DB_ID_CL,
        CPS_DB_ID_RXGL,
        CPS_DB_ID_PML,
        CPS_DB_ID_TTS,
        CPS_DB_ID_TTCL,
        CPS_DB_ID_TTF,
        CPS_DB_ID_FTSS,
        CPS_DB_ID_FTCS,
        CPS_DB_ID_FTCM,
        CPS_DB_ID_FTDD,
        CPS_DB_ID_FTAA,
        CPS_DB_ID_FTS,
        CPS_DB_ID_FTCL,
        CPS_DB_ID_FTF,
        CPS_DB_ID_ZL,
        CPS_DB_ID_CHL,
        CPS_DB_ID_TEL
    }

    // High-version list tables: 31..41 (tone tables) are skipped there, the last id is 44 (GetMaxTableId).
    public enum ExtendedConfigItemId : byte
    {
        /// <summary>
        /// DEL_B and DEL_C take 25 and 26, so every later table sits two above its low-version
        /// counterpart. For example, CG_EX is 27 where CG is 25, and TEL_EX is 44.
        /// </summary>
        CPS_DB_ID_DEL_B = 25,
        CPS_DB_ID_DEL_C,
        CPS_DB_ID_CG_EX,
        CPS_DB_ID_CL_EX,
        CPS_DB_ID_RXGL_EX,
        CPS_DB_ID_PML_EX,
        CPS_DB_ID_TTS_EX,
        CPS_DB_ID_TTCL_EX,
        CPS_DB_ID_TTF_EX,
        CPS_DB_ID_FTSS_EX,
        CPS_DB_ID_FTCS_EX,
        CPS_DB_ID_FTCM_EX,
        CPS_DB_ID_FTDD_EX,
        CPS_DB_ID_FTAA_EX,
        CPS_DB_ID_FTS_EX,
        CPS_DB_ID_FTCL_EX,
        CPS_DB_ID_FTF_EX,
        CPS_DB_ID_ZL_EX,
        CPS_DB_ID_CHL_EX,
        CPS_DB_ID_TEL_EX
    }

    // The radio echoes the option: 3 answers a count query, 2 a clear (1 = append, 4 = read).
    public enum OptionType : byte
    {
        Clear = 2,
        QueryCount = 3
    }

    public enum ModelKind
    {
    }

    public enum ListKind
    {
        /// <summary>
        /// Implicit values: F1ShortPress is 0, KeyLongPress is 9 and TM8250 is 10.
        /// </summary>
        F1ShortPress,
        F1LongPress,
        F2ShortPress,
        F2LongPress,
        F3ShortPress,
        F3LongPress,
        F4ShortPress,
        F4LongPress,
        KeyShortPress,
        KeyLongPress,
        TM8250,
        TM8250F,
        TM8250H
    }

    // The call type in the contact's caller id (3 = all call, hidden from contact lists, ComboListBuilder.cs:23).
    public enum ContactKind
    {
        Group = 2,
        AllCall = 3
    }

    public enum OptionalFeature
    {
        /// <summary>
        /// GPSTS is 0 and GPSTW is 1.
        /// </summary>
        GPSTS,
        GPSTW
    }
}
