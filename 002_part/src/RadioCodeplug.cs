/*
 * Holds one codeplug's settings in memory: a single object for each single-valued section, a list
 * for each multi-record section, plus a name, a comment text and a modified flag. The constructor
 * binds the model once and gives every list section its own fresh empty list. The single-valued
 * sections stay null until a setter fills them. Each getter returns the stored reference itself,
 * and each setter replaces it with no checks or side effects, so callers share and edit the same
 * objects and lists. Nothing in this class raises the modified flag; callers must keep it in step
 * with their edits.
 */
using System.Collections.Generic;
using DM037_V2.Model;
using System.Collections;

public sealed class RadioCodeplug
{
    /// <summary>
    /// The constructor sets this to an empty string, so a new codeplug has a non-null name unless a
    /// caller later passes null to SetName.
    /// </summary>
    private string mName;
    private string mComment;
    /// <summary>
    /// Starts false, the default for bool, and changes only through SetIsModified. No other member
    /// writes it, so edits made through lists returned by the getters do not mark the codeplug as
    /// modified.
    /// </summary>
    private bool mIsModified;

    /// <summary>
    /// Assigned once in the constructor; because its setter is private, code outside this class
    /// cannot swap the model after construction.
    /// </summary>
    private DM037_V2.Model.Model mModel;
    /// <summary>
    /// The constructor does not assign the single-valued sections from here through the patrol
    /// system field, so they read as null until the matching setter is called, and readers must
    /// handle null.
    /// </summary>
    private DM037_V2.Model.OptionalFunction mOptionalFunction;
    private DM037_V2.Model.DBT_PRODUCT_INFO mDBT_PRODUCT_INFO;
    private DM037_V2.Model.DBT_IDENTITY_INFO mDBT_IDENTITY_INFO;
    private DM037_V2.Model.DBT_PROGRAM_KEY mDBT_PROGRAM_KEY;
    private DM037_V2.Model.DBT_GS mDBT_GS;
    private DM037_V2.Model.DBT_UI_PROMPT mDBT_UI_PROMPT;
    private DM037_V2.Model.DBT_BUTTON mDBT_BUTTON;
    private DM037_V2.Model.DBT_MENU mDBT_MENU;
    private DM037_V2.Model.DBT_GPS mDBT_GPS;
    private DM037_V2.Model.DBT_BLUETOOTH mDBT_BLUETOOTH;
    private DM037_V2.Model.DBT_PATROL_UPDATE mDBT_PATROL_UPDATE;
    private DM037_V2.Model.DBT_VOICE_RECORDING mDBT_VOICE_RECORDING;
    private DM037_V2.Model.DBT_GPIO mDBT_GPIO;
    private DM037_V2.Model.DBT_TELEMETRY mDBT_TELEMETRY;
    private DM037_V2.Model.DBT_UPEND mDBT_UPEND;
    private DM037_V2.Model.DBT_WORK_ALONE mDBT_WORK_ALONE;
    /// <summary>
    /// This type comes from the DM037_V2_Model namespace rather than DM037_V2.Model, as does the
    /// phone book list at the end; changing that namespace means updating both the fields and the
    /// accessor signatures.
    /// </summary>
    private DM037_V2_Model.DBT_PATROL_SYS mDBT_PATROL_SYS;
    /// <summary>
    /// List-valued sections start as empty List instances from the constructor, so they are
    /// non-null on a new object; a setter given null replaces that list and the getter then returns
    /// null.
    /// </summary>
    private IList<DM037_V2.Model.DBT_DALARM> mDBT_DALARM;
    private IList<DM037_V2.Model.DBT_AALARM> mDBT_AALARM;
    private DM037_V2.Model.DBT_SCAN_BASIC mDBT_SCAN_BASIC;
    private IList<DM037_V2.Model.DBT_SCAN> mDBT_SCAN;
    private DM037_V2.Model.DBT_ROAM_BASIC mDBT_ROAM_BASIC;
    private IList<DM037_V2.Model.DBT_ROAM> mDBT_ROAM;
    private DM037_V2.Model.DBT_DMR_BASIC mDBT_DMR_BASIC;
    private DM037_V2.Model.DBT_DMR_ENCRYPT_KEY mDBT_DMR_ENCRYPT_KEY;
    /// <summary>
    /// The three key usage lists share one element type and differ only in which field holds them:
    /// the A, B and C accessors map to fields 1, 2 and 3.
    /// </summary>
    private IList<DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T> mDBT_EKEY_1;
    private IList<DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T> mDBT_EKEY_2;
    private IList<DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T> mDBT_EKEY_3;
    private IList<DM037_V2.Model.DBT_DCG> mDBT_DCG;
    private IList<DM037_V2.Model.DBT_DCONTACT> mDBT_DCONTACT;
    private IList<DM037_V2.Model.DBT_RX_GROUP_LIST> mRX_GROUP_LIST;
    private IList<DM037_V2.Model.DBT_PRESET_SMS> mPRESET_SMS;
    private IList<DM037_V2.Model.DBT_2TONE_SYS> mDBT_2TONE_SYS;
    private IList<DM037_V2.Model.DBT_2TONE_CONTACT> mDBT_2TONE_CONTACT;
    private IList<DM037_V2.Model.DBT_2TONE_PROPERTY> mDBT_2TONE_PROPERTY;
    private IList<DM037_V2.Model.DBT_5TONE_CODE_SEQ> mDBT_5TONE_CODE_SEQ;
    private DM037_V2.Model.DBT_5TONE_SIGNAL_CONFIG mDBT_5TONE_SIGNAL_CONFIG;
    private IList<DM037_V2.Model.DBT_5TONE_CODE_TELEGRAM> mDBT_5TONE_CODE_TELEGRAM;
    private IList<DM037_V2.Model.DBT_5TONE_DECODE_DEF> mDBT_5TONE_DECODE_DEF;
    private IList<DM037_V2.Model.DBT_5TONE_AUTO_ACK> mDBT_5TONE_AUTO_ACK;
    private IList<DM037_V2.Model.DBT_5TONE_SYS> mDBT_5TONE_SYS;
    private IList<DM037_V2.Model.DBT_5TONE_CONTACT> mDBT_5TONE_CONTACT;
    private IList<DM037_V2.Model.DBT_5TONE_PROPERTY> mDBT_5TONE_PROPERTY;
    private IList<DM037_V2.Model.DBT_ZONE> mDBT_ZONE;
    private IList<DM037_V2.Model.DBT_CHANNEL> mDBT_CHANNEL;
    private IList<DM037_V2_Model.DBT_PCONTACT> mPCONTACT;

    public RadioCodeplug(DM037_V2.Model.Model model)
    {
        // The model reference is stored as given; a null model is accepted, and GetModel then
        // returns null.
        SetModel(model);
        // Empty strings instead of null let callers compare or display the name and comment of a
        // fresh codeplug without a null check.
        SetName(string.Empty);
        SetComment(string.Empty);
        // Every list-valued field receives its own new List, so two codeplugs never start out
        // sharing a list instance; each setter touches only its own field, so the order of these
        // calls does not matter.
        SetPresetSms(new List<DM037_V2.Model.DBT_PRESET_SMS>());
        SetChannels(new List<DM037_V2.Model.DBT_CHANNEL>());
        SetDigitalAlarms(new List<DM037_V2.Model.DBT_DALARM>());
        SetAnalogAlarms(new List<DM037_V2.Model.DBT_AALARM>());
        SetScans(new List<DM037_V2.Model.DBT_SCAN>());
        SetRoams(new List<DM037_V2.Model.DBT_ROAM>());
        // Three separate lists are created for the three key usage tables, so adding to list A
        // leaves B and C empty.
        SetDmrEncryptKeyListA(new List<DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T>());
        SetDmrEncryptKeyListB(new List<DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T>());
        SetDmrEncryptKeyListC(new List<DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T>());
        SetDcgs(new List<DM037_V2.Model.DBT_DCG>());
        SetDcontacts(new List<DM037_V2.Model.DBT_DCONTACT>());
        SetRxGroupLists(new List<DM037_V2.Model.DBT_RX_GROUP_LIST>());
        SetTwoToneSystems(new List<DM037_V2.Model.DBT_2TONE_SYS>());
        SetTwoToneContacts(new List<DM037_V2.Model.DBT_2TONE_CONTACT>());
        SetTwoToneProperties(new List<DM037_V2.Model.DBT_2TONE_PROPERTY>());
        SetFiveToneCodeSeqs(new List<DM037_V2.Model.DBT_5TONE_CODE_SEQ>());
        SetFiveToneCodeTelegrams(new List<DM037_V2.Model.DBT_5TONE_CODE_TELEGRAM>());
        SetFiveToneDecodeDefs(new List<DM037_V2.Model.DBT_5TONE_DECODE_DEF>());
        SetFiveToneAutoAcks(new List<DM037_V2.Model.DBT_5TONE_AUTO_ACK>());
        SetFiveToneSystems(new List<DM037_V2.Model.DBT_5TONE_SYS>());
        SetFiveToneContacts(new List<DM037_V2.Model.DBT_5TONE_CONTACT>());
        SetFiveToneProperties(new List<DM037_V2.Model.DBT_5TONE_PROPERTY>());
        SetZones(new List<DM037_V2.Model.DBT_ZONE>());
        // Scalar sections such as optional functions, product info, scan, roam and DMR basics, and
        // the five-tone signal config are left null here; a loader or editor must set them before
        // any code reads their members.
        SetPContacts(new List<DM037_V2_Model.DBT_PCONTACT>());
    }

    public string GetName()
    {
        // Returns the current field value, which is the empty string on a new codeplug.
        string result = mName;
        return result;
    }
    public void SetName(string value)
    {
        // No null or length check is made; storing null here makes GetName return null.
        mName = value;
    }

    public string GetComment()
    {
        // Returns the comment text as last stored, which is empty for a new codeplug.
        string result = mComment;
        return result;
    }
    public void SetComment(string value)
    {
        // Stores the value as given, including null; no other member of this class reads it.
        mComment = value;
    }

    public bool GetIsModified()
    {
        // Reports only what SetIsModified last stored, and false on a new object.
        bool result = mIsModified;
        return result;
    }
    public void SetIsModified(bool value)
    {
        // Callers that edit a section through a setter or a returned reference must call this
        // themselves, because the setters and getters never touch the flag.
        mIsModified = value;
    }

    /// <summary>
    /// 主模型
    /// </summary>
    public DM037_V2.Model.Model GetModel()
    {
        // Returns the model fixed at construction; this is the only section whose setter is
        // private.
        DM037_V2.Model.Model result = mModel;
        return result;
    }
    /// <summary>
    /// Private so that only the constructor assigns the model, which stops outside code from
    /// rebinding a codeplug to another model.
    /// </summary>
    private void SetModel(DM037_V2.Model.Model value)
    {
        this.mModel = value;
    }

    /// <summary>
    /// 可选功能
    /// </summary>
    public DM037_V2.Model.OptionalFunction GetOptionalFunction()
    {
        // Null until SetOptionalFunction is called, since the constructor never assigns this
        // section.
        DM037_V2.Model.OptionalFunction result = mOptionalFunction;
        return result;
    }
    public void SetOptionalFunction(DM037_V2.Model.OptionalFunction value)
    {
        // Stores the reference, not a copy, so later changes to the passed object show up through
        // the getter.
        this.mOptionalFunction = value;
    }

    /// <summary>
    /// 产品信息
    /// </summary>
    public DM037_V2.Model.DBT_PRODUCT_INFO GetProductInfo()
    {
        DM037_V2.Model.DBT_PRODUCT_INFO result = mDBT_PRODUCT_INFO;
        return result;
    }
    public void SetProductInfo(DM037_V2.Model.DBT_PRODUCT_INFO value)
    {
        this.mDBT_PRODUCT_INFO = value;
    }

    /// <summary>
    /// 身份信息
    /// </summary>
    public DM037_V2.Model.DBT_IDENTITY_INFO GetIdentityInfo()
    {
        // Null for a new codeplug; identity info exists only after a caller sets it.
        DM037_V2.Model.DBT_IDENTITY_INFO result = mDBT_IDENTITY_INFO;
        return result;
    }
    public void SetIdentityInfo(DM037_V2.Model.DBT_IDENTITY_INFO value)
    {
        this.mDBT_IDENTITY_INFO = value;
    }

    /// <summary>
    /// 编程键
    /// </summary>
    public DM037_V2.Model.DBT_PROGRAM_KEY GetProgramKey()
    {
        DM037_V2.Model.DBT_PROGRAM_KEY result = mDBT_PROGRAM_KEY;
        return result;
    }
    public void SetProgramKey(DM037_V2.Model.DBT_PROGRAM_KEY value)
    {
        // Replaces the whole section object at once, with no merge with the previous value.
        this.mDBT_PROGRAM_KEY = value;
    }

    /// <summary>
    /// GS
    /// </summary>
    public DM037_V2.Model.DBT_GS GetGs()
    {
        DM037_V2.Model.DBT_GS result = mDBT_GS;
        return result;
    }
    public void SetGs(DM037_V2.Model.DBT_GS value)
    {
        this.mDBT_GS = value;
    }

    /// <summary>
    /// UI提示
    /// </summary>
    public DM037_V2.Model.DBT_UI_PROMPT GetUiPrompt()
    {
        DM037_V2.Model.DBT_UI_PROMPT result = mDBT_UI_PROMPT;
        return result;
    }
    public void SetUiPrompt(DM037_V2.Model.DBT_UI_PROMPT value)
    {
        this.mDBT_UI_PROMPT = value;
    }

    /// <summary>
    /// 按钮
    /// </summary>
    public DM037_V2.Model.DBT_BUTTON GetButton()
    {
        DM037_V2.Model.DBT_BUTTON result = mDBT_BUTTON;
        return result;
    }
    public void SetButton(DM037_V2.Model.DBT_BUTTON value)
    {
        this.mDBT_BUTTON = value;
    }

    /// <summary>
    /// 菜单
    /// </summary>
    public DM037_V2.Model.DBT_MENU GetMenu()
    {
        DM037_V2.Model.DBT_MENU result = mDBT_MENU;
        return result;
    }
    public void SetMenu(DM037_V2.Model.DBT_MENU value)
    {
        this.mDBT_MENU = value;
    }

    /// <summary>
    /// GPS
    /// </summary>
    public DM037_V2.Model.DBT_GPS GetGps()
    {
        DM037_V2.Model.DBT_GPS result = mDBT_GPS;
        return result;
    }
    public void SetGps(DM037_V2.Model.DBT_GPS value)
    {
        this.mDBT_GPS = value;
    }

    /// <summary>
    /// 蓝牙
    /// </summary>
    public DM037_V2.Model.DBT_BLUETOOTH GetBluetooth()
    {
        DM037_V2.Model.DBT_BLUETOOTH result = mDBT_BLUETOOTH;
        return result;
    }
    public void SetBluetooth(DM037_V2.Model.DBT_BLUETOOTH value)
    {
        this.mDBT_BLUETOOTH = value;
    }

    /// <summary>
    /// 巡更升级
    /// </summary>
    public DM037_V2.Model.DBT_PATROL_UPDATE GetPatrolUpdate()
    {
        DM037_V2.Model.DBT_PATROL_UPDATE result = mDBT_PATROL_UPDATE;
        return result;
    }
    public void SetPatrolUpdate(DM037_V2.Model.DBT_PATROL_UPDATE value)
    {
        this.mDBT_PATROL_UPDATE = value;
    }

    /// <summary>
    /// 语音记录
    /// </summary>
    public DM037_V2.Model.DBT_VOICE_RECORDING GetVoiceRecording()
    {
        DM037_V2.Model.DBT_VOICE_RECORDING result = mDBT_VOICE_RECORDING;
        return result;
    }
    public void SetVoiceRecording(DM037_V2.Model.DBT_VOICE_RECORDING value)
    {
        this.mDBT_VOICE_RECORDING = value;
    }

    /// <summary>
    /// GPIO口
    /// </summary>
    public DM037_V2.Model.DBT_GPIO GetGpio()
    {
        DM037_V2.Model.DBT_GPIO result = mDBT_GPIO;
        return result;
    }
    public void SetGpio(DM037_V2.Model.DBT_GPIO value)
    {
        this.mDBT_GPIO = value;
    }

    /// <summary>
    /// 遥测
    /// </summary>
    public DM037_V2.Model.DBT_TELEMETRY GetTelemetry()
    {
        DM037_V2.Model.DBT_TELEMETRY result = mDBT_TELEMETRY;
        return result;
    }
    public void SetTelemetry(DM037_V2.Model.DBT_TELEMETRY value)
    {
        this.mDBT_TELEMETRY = value;
    }

    /// <summary>
    /// 倒机报警
    /// </summary>
    public DM037_V2.Model.DBT_UPEND GetUpend()
    {
        DM037_V2.Model.DBT_UPEND result = mDBT_UPEND;
        return result;
    }
    public void SetUpend(DM037_V2.Model.DBT_UPEND value)
    {
        this.mDBT_UPEND = value;
    }

    /// <summary>
    /// 单兵作业
    /// </summary>
    public DM037_V2.Model.DBT_WORK_ALONE GetWorkAlone()
    {
        DM037_V2.Model.DBT_WORK_ALONE result = mDBT_WORK_ALONE;
        return result;
    }
    public void SetWorkAlone(DM037_V2.Model.DBT_WORK_ALONE value)
    {
        this.mDBT_WORK_ALONE = value;
    }

    /// <summary>
    /// 巡更基础参数
    /// </summary>
    public DM037_V2_Model.DBT_PATROL_SYS GetPatrolSys()
    {
        // Returns the patrol system section from the separate DM037_V2_Model namespace; it is null
        // until SetPatrolSys runs.
        DM037_V2_Model.DBT_PATROL_SYS result = mDBT_PATROL_SYS;
        return result;
    }
    public void SetPatrolSys(DM037_V2_Model.DBT_PATROL_SYS value)
    {
        this.mDBT_PATROL_SYS = value;
    }

    /// <summary>
    /// 数字报警
    /// </summary>
    public IList<DM037_V2.Model.DBT_DALARM> GetDigitalAlarms()
    {
        // Returns the live list, not a copy, so a caller's Add or Remove changes this codeplug
        // directly and leaves the modified flag untouched.
        IList<DM037_V2.Model.DBT_DALARM> result = mDBT_DALARM;
        return result;
    }
    public void SetDigitalAlarms(IList<DM037_V2.Model.DBT_DALARM> value)
    {
        // Replaces the list reference, so the old list is no longer held here; a null argument
        // makes the getter return null instead of an empty list.
        this.mDBT_DALARM = value;
    }

    /// <summary>
    /// 模拟报警
    /// </summary>
    public IList<DM037_V2.Model.DBT_AALARM> GetAnalogAlarms()
    {
        IList<DM037_V2.Model.DBT_AALARM> result = mDBT_AALARM;
        return result;
    }
    public void SetAnalogAlarms(IList<DM037_V2.Model.DBT_AALARM> value)
    {
        this.mDBT_AALARM = value;
    }

    /// <summary>
    /// SCAN基本设置
    /// </summary>
    public DM037_V2.Model.DBT_SCAN_BASIC GetScanBasic()
    {
        // Null until set. Scan groups in the list below can exist while this basic section is
        // still null, because the two are stored independently.
        DM037_V2.Model.DBT_SCAN_BASIC result = mDBT_SCAN_BASIC;
        return result;
    }
    public void SetScanBasic(DM037_V2.Model.DBT_SCAN_BASIC value)
    {
        this.mDBT_SCAN_BASIC = value;
    }

    /// <summary>
    /// SCAN组
    /// </summary>
    public IList<DM037_V2.Model.DBT_SCAN> GetScans()
    {
        IList<DM037_V2.Model.DBT_SCAN> result = mDBT_SCAN;
        return result;
    }
    public void SetScans(IList<DM037_V2.Model.DBT_SCAN> value)
    {
        // Any IList implementation is accepted, including an array, in which case later Add calls
        // on the returned list throw NotSupportedException.
        this.mDBT_SCAN = value;
    }

    /// <summary>
    /// ROAM基本设置
    /// </summary>
    public DM037_V2.Model.DBT_ROAM_BASIC GetRoamBasic()
    {
        DM037_V2.Model.DBT_ROAM_BASIC result = mDBT_ROAM_BASIC;
        return result;
    }
    public void SetRoamBasic(DM037_V2.Model.DBT_ROAM_BASIC value)
    {
        this.mDBT_ROAM_BASIC = value;
    }

    /// <summary>
    /// ROAM组
    /// </summary>
    public IList<DM037_V2.Model.DBT_ROAM> GetRoams()
    {
        IList<DM037_V2.Model.DBT_ROAM> result = mDBT_ROAM;
        return result;
    }
    public void SetRoams(IList<DM037_V2.Model.DBT_ROAM> value)
    {
        // Like the scan groups, the roam group list is independent of the roam basic section and
        // keeps whatever list object was last passed.
        this.mDBT_ROAM = value;
    }

    /// <summary>
    /// DMR基本设置
    /// </summary>
    public DM037_V2.Model.DBT_DMR_BASIC GetDmrBasic()
    {
        DM037_V2.Model.DBT_DMR_BASIC result = mDBT_DMR_BASIC;
        return result;
    }
    public void SetDmrBasic(DM037_V2.Model.DBT_DMR_BASIC value)
    {
        this.mDBT_DMR_BASIC = value;
    }

    /// <summary>
    /// DMR加密-密钥本体
    /// </summary>
    public DM037_V2.Model.DBT_DMR_ENCRYPT_KEY GetDmrEncryptKey()
    {
        // The key section object is separate from the three usage lists below, and setting one
        // does not change the others.
        DM037_V2.Model.DBT_DMR_ENCRYPT_KEY result = mDBT_DMR_ENCRYPT_KEY;
        return result;
    }
    public void SetDmrEncryptKey(DM037_V2.Model.DBT_DMR_ENCRYPT_KEY value)
    {
        this.mDBT_DMR_ENCRYPT_KEY = value;
    }

    /// <summary>
    /// DMR加密-加密密钥1使用明细
    /// </summary>
    public IList<DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T> GetDmrEncryptKeyListA()
    {
        // List A is the list held in the field numbered 1.
        IList<DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T> result = mDBT_EKEY_1;
        return result;
    }
    public void SetDmrEncryptKeyListA(IList<DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T> value)
    {
        // Assigns without the this prefix, with the same effect as the other setters.
        mDBT_EKEY_1 = value;
    }

    /// <summary>
    /// DMR加密-加密密钥2使用明细
    /// </summary>
    public IList<DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T> GetDmrEncryptKeyListB()
    {
        IList<DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T> result = mDBT_EKEY_2;
        return result;
    }
    public void SetDmrEncryptKeyListB(IList<DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T> value)
    {
        mDBT_EKEY_2 = value;
    }

    /// <summary>
    /// DMR加密-加密密钥3使用明细
    /// </summary>
    public IList<DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T> GetDmrEncryptKeyListC()
    {
        IList<DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T> result = mDBT_EKEY_3;
        return result;
    }
    public void SetDmrEncryptKeyListC(IList<DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T> value)
    {
        // Replacing list C leaves lists A and B unchanged.
        mDBT_EKEY_3 = value;
    }

    /// <summary>
    /// 通话组
    /// </summary>
    public IList<DM037_V2.Model.DBT_DCG> GetDcgs()
    {
        IList<DM037_V2.Model.DBT_DCG> result = mDBT_DCG;
        // Returns the shared list instance, so two codeplugs given the same list through their
        // setters would see each other's edits.
        return result;
    }
    public void SetDcgs(IList<DM037_V2.Model.DBT_DCG> value)
    {
        this.mDBT_DCG = value;
    }

    /// <summary>
    /// 通话联系人
    /// </summary>
    public IList<DM037_V2.Model.DBT_DCONTACT> GetDcontacts()
    {
        IList<DM037_V2.Model.DBT_DCONTACT> result = mDBT_DCONTACT;
        return result;
    }
    public void SetDcontacts(IList<DM037_V2.Model.DBT_DCONTACT> value)
    {
        this.mDBT_DCONTACT = value;
    }

    /// <summary>
    /// 接收组
    /// </summary>
    public IList<DM037_V2.Model.DBT_RX_GROUP_LIST> GetRxGroupLists()
    {
        IList<DM037_V2.Model.DBT_RX_GROUP_LIST> result = mRX_GROUP_LIST;
        return result;
    }
    public void SetRxGroupLists(IList<DM037_V2.Model.DBT_RX_GROUP_LIST> value)
    {
        // The field for receive group lists is named without the DBT prefix but behaves like the
        // other list sections.
        this.mRX_GROUP_LIST = value;
    }

    /// <summary>
    /// 预置短信
    /// </summary>
    public IList<DM037_V2.Model.DBT_PRESET_SMS> GetPresetSms()
    {
        IList<DM037_V2.Model.DBT_PRESET_SMS> result = mPRESET_SMS;
        // Starts as an empty list created by the constructor.
        return result;
    }
    public void SetPresetSms(IList<DM037_V2.Model.DBT_PRESET_SMS> value)
    {
        this.mPRESET_SMS = value;
    }

    /// <summary>
    /// 双音基本设置
    /// </summary>
    public IList<DM037_V2.Model.DBT_2TONE_SYS> GetTwoToneSystems()
    {
        IList<DM037_V2.Model.DBT_2TONE_SYS> result = mDBT_2TONE_SYS;
        // These basic settings are held as a list of records rather than a single object, unlike
        // the scan and roam basics.
        return result;
    }
    public void SetTwoToneSystems(IList<DM037_V2.Model.DBT_2TONE_SYS> value)
    {
        this.mDBT_2TONE_SYS = value;
    }

    /// <summary>
    /// 双音联系人
    /// </summary>
    public IList<DM037_V2.Model.DBT_2TONE_CONTACT> GetTwoToneContacts()
    {
        IList<DM037_V2.Model.DBT_2TONE_CONTACT> result = mDBT_2TONE_CONTACT;
        return result;
    }
    public void SetTwoToneContacts(IList<DM037_V2.Model.DBT_2TONE_CONTACT> value)
    {
        this.mDBT_2TONE_CONTACT = value;
    }

    /// <summary>
    /// 双音联系人属性
    /// </summary>
    public IList<DM037_V2.Model.DBT_2TONE_PROPERTY> GetTwoToneProperties()
    {
        IList<DM037_V2.Model.DBT_2TONE_PROPERTY> result = mDBT_2TONE_PROPERTY;
        return result;
    }
    public void SetTwoToneProperties(IList<DM037_V2.Model.DBT_2TONE_PROPERTY> value)
    {
        this.mDBT_2TONE_PROPERTY = value;
    }

    /// <summary>
    /// 5T码表
    /// </summary>
    public IList<DM037_V2.Model.DBT_5TONE_CODE_SEQ> GetFiveToneCodeSeqs()
    {
        IList<DM037_V2.Model.DBT_5TONE_CODE_SEQ> result = mDBT_5TONE_CODE_SEQ;
        return result;
    }
    public void SetFiveToneCodeSeqs(IList<DM037_V2.Model.DBT_5TONE_CODE_SEQ> value)
    {
        this.mDBT_5TONE_CODE_SEQ = value;
    }

    /// <summary>
    /// 5T信令配置
    /// </summary>
    public DM037_V2.Model.DBT_5TONE_SIGNAL_CONFIG GetFiveToneSignalConfig()
    {
        // The five-tone signal configuration is the only single-valued section among the five-tone
        // ones and stays null until set; the other five-tone sections are lists.
        DM037_V2.Model.DBT_5TONE_SIGNAL_CONFIG result = mDBT_5TONE_SIGNAL_CONFIG;
        return result;
    }
    public void SetFiveToneSignalConfig(DM037_V2.Model.DBT_5TONE_SIGNAL_CONFIG value)
    {
        this.mDBT_5TONE_SIGNAL_CONFIG = value;
    }

    /// <summary>
    /// 5T码表电文
    /// </summary>
    public IList<DM037_V2.Model.DBT_5TONE_CODE_TELEGRAM> GetFiveToneCodeTelegrams()
    {
        IList<DM037_V2.Model.DBT_5TONE_CODE_TELEGRAM> result = mDBT_5TONE_CODE_TELEGRAM;
        return result;
    }
    public void SetFiveToneCodeTelegrams(IList<DM037_V2.Model.DBT_5TONE_CODE_TELEGRAM> value)
    {
        this.mDBT_5TONE_CODE_TELEGRAM = value;
    }

    /// <summary>
    /// 5T译码定义
    /// </summary>
    public IList<DM037_V2.Model.DBT_5TONE_DECODE_DEF> GetFiveToneDecodeDefs()
    {
        IList<DM037_V2.Model.DBT_5TONE_DECODE_DEF> result = mDBT_5TONE_DECODE_DEF;
        return result;
    }
    public void SetFiveToneDecodeDefs(IList<DM037_V2.Model.DBT_5TONE_DECODE_DEF> value)
    {
        this.mDBT_5TONE_DECODE_DEF = value;
    }

    /// <summary>
    /// 5T自动回响设置
    /// </summary>
    public IList<DM037_V2.Model.DBT_5TONE_AUTO_ACK> GetFiveToneAutoAcks()
    {
        IList<DM037_V2.Model.DBT_5TONE_AUTO_ACK> result = mDBT_5TONE_AUTO_ACK;
        return result;
    }
    public void SetFiveToneAutoAcks(IList<DM037_V2.Model.DBT_5TONE_AUTO_ACK> value)
    {
        this.mDBT_5TONE_AUTO_ACK = value;
    }

    /// <summary>
    /// 5T基本设置
    /// </summary>
    public IList<DM037_V2.Model.DBT_5TONE_SYS> GetFiveToneSystems()
    {
        IList<DM037_V2.Model.DBT_5TONE_SYS> result = mDBT_5TONE_SYS;
        // Five-tone basic settings are a list, like the two-tone ones, and start empty.
        return result;
    }
    public void SetFiveToneSystems(IList<DM037_V2.Model.DBT_5TONE_SYS> value)
    {
        this.mDBT_5TONE_SYS = value;
    }

    /// <summary>
    /// 5T联系人
    /// </summary>
    public IList<DM037_V2.Model.DBT_5TONE_CONTACT> GetFiveToneContacts()
    {
        IList<DM037_V2.Model.DBT_5TONE_CONTACT> result = mDBT_5TONE_CONTACT;
        return result;
    }
    public void SetFiveToneContacts(IList<DM037_V2.Model.DBT_5TONE_CONTACT> value)
    {
        this.mDBT_5TONE_CONTACT = value;
    }

    /// <summary>
    /// 5T联系人属性
    /// </summary>
    public IList<DM037_V2.Model.DBT_5TONE_PROPERTY> GetFiveToneProperties()
    {
        IList<DM037_V2.Model.DBT_5TONE_PROPERTY> result = mDBT_5TONE_PROPERTY;
        return result;
    }
    public void SetFiveToneProperties(IList<DM037_V2.Model.DBT_5TONE_PROPERTY> value)
    {
        this.mDBT_5TONE_PROPERTY = value;
    }

    /// <summary>
    /// 区域
    /// </summary>
    public IList<DM037_V2.Model.DBT_ZONE> GetZones()
    {
        IList<DM037_V2.Model.DBT_ZONE> result = mDBT_ZONE;
        return result;
    }
    public void SetZones(IList<DM037_V2.Model.DBT_ZONE> value)
    {
        // Zones and channels are held in separate lists, and nothing here links a zone to its
        // channels, so keeping them consistent falls to callers.
        this.mDBT_ZONE = value;
    }

    /// <summary>
    /// 信道
    /// </summary>
    public IList<DM037_V2.Model.DBT_CHANNEL> GetChannels()
    {
        // Returns the channel list the constructor created, unless SetChannels has replaced it.
        IList<DM037_V2.Model.DBT_CHANNEL> result = mDBT_CHANNEL;
        return result;
    }
    public void SetChannels(IList<DM037_V2.Model.DBT_CHANNEL> value)
    {
        this.mDBT_CHANNEL = value;
    }

    /// <summary>
    /// 电话簿
    /// </summary>
    public IList<DM037_V2_Model.DBT_PCONTACT> GetPContacts()
    {
        // The element type comes from the DM037_V2_Model namespace, as with the patrol system
        // section.
        IList<DM037_V2_Model.DBT_PCONTACT> result = mPCONTACT;
        return result;
    }
    public void SetPContacts(IList<DM037_V2_Model.DBT_PCONTACT> value)
    {
        // Like every setter here, stores the reference without copying or validation.
        this.mPCONTACT = value;
    }
}
