// String-constant holders. A constant that is a text key holds its own name (its text is in Language.txt).

namespace DM037.Model
{
    public static class PO037
    {
        public const string SelectChannelId = "SelectChannelId";
        public const string RoamEntry = "RoamEntry";
        public const string PreWave = "PreWave";
        public const string FirstToneExtend = "FirstToneExtend";
        public const string Sequence = "Sequence";
        public const string FiveToneExplain = "FiveToneExplain";
        public const string OnNoExtendTone = "OnNoExtendTone";
        public const string ParaNotCorrect = "ParaNotCorrect";
        public const string D37 = "D";
        public const string NN37 = "N";
        public const string NI37 = "I";
        public const string Colon = ":";
        // Defaults for invalid input (CodeFormatter): the lowest CTCSS tone and DCS code, code "000"; hex prefixes
        // that make a 2- or 3-digit code a 4-digit hex number whose first digit FormatHexValue drops.
        public const string Number5910 = "067.0";
        public const string Number3885 = "D023N";
        public const string Number305 = "D023I";
        public const string Number6025 = "D023N";
        public const string Number1008 = "000";
        public const string Number378 = "000";
        public const string Number062 = "10";
        public const string Number012 = "1";
        public const string SequenceDefault = "12345";
    }
}

namespace BFDX.PO.UIText
{
    public static class Res
    {
        public const string CSwitchCode = "CSwitchCode";
        public const string CSameAsTxCode = "CSameAsTxCode";
        public const string CNoneCode = "CNoneCode";
        public const string CGPSTsVoiceCode = "CGPSTsVoiceCode";
        public const string CGPSTwVoiceCode = "CGPSTwVoiceCode";
        public const string BNone = "BNone";
        public const string BTone = "BTone";
        // A model code is the radio's 7 ASCII device bytes + "/" (RadioDataHelper.FindModelByDeviceBytes).
        public const string FPPV1003ModelCode = "FPV1003/";
        public const string FPPV1005ModelCode = "FPV1005/";
        public const string PV100MModelCode = "FPV100M/";
        public const string FPPV1003ProductName = "DM-037";
        public const string FPPV1005ProductName = "DM-037 Plus";
        public const string FPPV1005DispProductName = "DM-037P";
        public const string PV100MProductName = "PV-100M";
        public const string FPPHardwareCode = "FPP01";
        public const string DeviceID = "vid_0483&pid_5750";
        public const string UsbTempExt = ".dat";
        // Removed from decoded telemetry descriptions (the NUL padding).
        public const string UType2ValidChar = "\0";
        public const string UsbErWeiChars = "01234";
        public const string UsbSanWeiChars = "56789";
        public const string UsbAll2I = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        public const string UsbAllNums = "0123456789";
        // 0xFF bytes decoded as ASCII.
        public const string UsbFfiiChar = "????????";
        public const string UsbFfntelChar = "????";
        public const string UsbAllFStr = "F";
        public const string UsbLing = "0";
    }
}

public static class DicKey
{
    public const string R_SET_BUTTON_SETTING = "R_SET_BUTTON_SETTING";
    public const string R_SET_LONG_PRESS_DUR = "R_SET_LONG_PRESS_DUR";
    public const string R_SET_SHORT_PRESS = "R_SET_SHORT_PRESS";
    public const string R_SET_LONG_PRESS = "R_SET_LONG_PRESS";
    public const string R_SET_EMER_EXIT_DUR = "R_SET_EMER_EXIT_DUR";
    public const string R_SET_DEF_KEYPAD_INPUT = "R_SET_DEF_KEYPAD_INPUT";
    public const string R_SET_EN_RANGE0_500KM = "R_SET_EN_RANGE0_500KM";
    public const string R_CALL_NUM = "R_CALL_NUM";
    public const string R_SET_EN_RANGE2000_2999KM = "R_SET_EN_RANGE2000_2999KM";
    public const string R_SET_F_KEY = "R_SET_F_KEY";
    public const string R_SET_LIST_OF_TN_NUM = "R_SET_LIST_OF_TN_NUM";
    public const string R_SET_ONE_TOUCH_CALLING_MODE = "R_SET_ONE_TOUCH_CALLING_MODE";
    public const string R_SET_CALL_TYPE = "R_SET_CALL_TYPE";
    public const string R_SET_PRESET_SMS = "R_SET_PRESET_SMS";
    public const string R_SET_1TOUCH_CALL = "R_SET_1TOUCH_CALL";
    public const string R_SET_F1 = "R_SET_F1";
    public const string R_SET_F2 = "R_SET_F2";
    public const string R_SET_F3 = "R_SET_F3";
    public const string R_SET_F4 = "R_SET_F4";
    public const string R_SET_F5 = "R_SET_F5";
    public const string R_SET_CONFIRM = "R_SET_CONFIRM";
    public const string R_SET_BACKWARD = "R_SET_BACKWARD";
    public const string R_SET_DIAL = "R_SET_DIAL";
    public const string R_SET_HANDOFF = "R_SET_HANDOFF";
    public const string R_SET_1TOUCH_NUM = "R_SET_1TOUCH_NUM";
    public const string R_SET_SAT = "R_SET_SAT";
    public const string R_SET_CALL = "R_SET_CALL";
    public const string R_SET_1TOUCH_TRANS = "R_SET_1TOUCH_TRANS";
    public const string R_COMMON_NONE = "R_COMMON_NONE";
    public const string R_SET_DC_CALL = "R_SET_DC_CALL";
    public const string R_CALL_GPSCALL = "R_CALL_GPSCALL";
    public const string R_CALL_GPSCALLSAT = "R_CALL_GPSCALLSAT";
    public const string R_CALL_NOGPSCALL = "R_CALL_NOGPSCALL";
    public const string R_CALL_NOTRANS = "R_CALL_NOTRANS";
}

public static class StringIndexNet
{
    public const string seRoamPara = "seRoamPara";
    public const string seRoamChannel = "seRoamChannel";
    public const string seRoamTb = "seRoamTb";
    public const string seRoamList = "seRoamList";
    public const string seRoamlow = "seRoamlow";
    public const string seDelete = "seDelete";
    public const string seAdd = "seAdd";
    public const string seRoamListLimit = "seRoamListLimit";
}

public static class StringIdNet
{
    // Prefix of a roam list's tree-node key (+ ucRoamId).
    public const string seRoamTable = "RoamTable";
}

public static class DBConstants
{
    // Button functions that take both the short and the long press (OneTouchSettingsPanel).
    public const string ZERO_STR = "43";
    public const string HANDOFF_STR = "44";
}

public static class Constant
{
    public const string STR_HexStrFormat = "X2";
}
