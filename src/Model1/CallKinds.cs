public static class CallKinds
{
    // The i-th write kind (PacketBuilder) and i-th read kind (DeviceDataParser) name one record, so they share a byte (inferred).
    public enum CommandKind : byte
    {
        cbi = 1, ar = 1,
        cbj = 2, cw = 2,
        cbk = 3, cx = 3,
        cbl = 4, cy = 4,
        cbm = 5, cz = 5,
        cbn = 6, da = 6,
        cbo = 7, db = 7,
        cbp = 8, dc = 8,
        cbq = 9, dd = 9,
        cbr = 10, de = 10,
        cbs = 11, df = 11,
        cbt = 12, dg = 12,
        cbu = 13, dh = 13,
        cbv = 14, di = 14,
        cbw = 15, dj = 15,
        cbx = 16, dk = 16,
        cby = 17, dl = 17,
        cbz = 18, dm = 18,
        cca = 19, dn = 19,
        ccb = 20, Five_dat = 20,
        ccc = 21, Five_dau = 21,
        ccd = 22, Five_dav = 22,
        cce = 23, Five_daw = 23,
        ccf = 24, Five_dax = 24,
        ccg = 25, Five_day = 25,
        cch = 26, Five_daz = 26,
        cci = 27, Five_eaa = 27,
        ccj = 28, dtmf_dat = 28,
        cck = 29, dtmf_dau = 29,
        ccl = 30, dtmf_dav = 30,
        ccm = 31, dtmf_daw = 31,
        ccn = 32, dtmf_dax = 32,
        cco = 33, dtmf_day = 33,
        ccp = 34, dtmf_daz = 34,
        ccq = 35, peo = 35,
        ccr = 36, pgz = 36,
        ccs = 37, pgo = 37,
        cct = 38, ssc = 38,
        ccu = 39
    }

    // Read/Write: dialog modes. cds = 'R' as in the literal read poll frame (PacketBuilder.BuildReadFrame); cdp 'P', cdw 'W' inferred.
    public enum CommandKind2 : byte
    {
        Read,
        Write,
        cdp = 0x50,
        cds = 0x52,
        cdw = 0x57
    }

    public enum ChannelKind
    {
        Send,
        PriorityChannel1,
        PriorityChannel2,
        DesignatedChannel
    }

    // ContactEditor: (CallKind)(SelectedIndex + 1), and the third entry (index 2) is the all-call.
    public enum CallKind
    {
        enum_all = 3
    }

    public enum ToneType
    {
        NONE,
        SZ,
        WZ,
        DTMF,
        FiveTone
    }

    public enum KeySlot
    {
        Key1,
        Key2,
        Key3,
        Key4,
        Key5,
        Key6,
        Key7,
        Key8,
        Key9,
        Key10
    }

    // 21 report kinds 0..0x14, only used by value (PacketBuilder.ReportKindText).
    public enum ReportKind
    {
    }
}
