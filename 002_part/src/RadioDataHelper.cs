/*
 * Holds shared state and helpers for a radio programming tool. Static fields carry the current
 * model, options, codeplug and UI label texts, and three static Model instances describe the
 * supported devices and feed the model lookups. CreateCodeplug pairs a RadioConfigFactory with a
 * DmrKeyHelper to fill a default RadioCodeplug section by section. SortCodeplug later reorders its
 * lists by id, and ComputeCodeplugChecksum serializes, encrypts and MD5-hashes it. Fixed-width
 * encoders and decoders move strings and hex text in and out of device byte fields, and the list
 * builders read LabelTexts, so it must be filled before they run. GetDataFolder supplies the
 * per-user folder in which GetUniqueFilePath names cache files.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using BFDX_Common;
using BFDX.IO.USB;
using DM037_V2.Model;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using BFDX.PO.UIText;
using System.Net;
using System.Globalization;
using System.Linq;
using BFDX.Windows.Forms;


/// <summary>
/// Static members hold process-wide state. The instance methods keep no fields of their own, so a
/// caller can create an instance just for one call.
/// </summary>
public sealed class RadioDataHelper
{
    /// <summary>
    /// CurrentModel and CurrentOptions are not assigned in this class and stay null until other
    /// code sets them.
    /// </summary>
    public static Model CurrentModel;
    public static OptionalFunction CurrentOptions;

    public static RadioCodeplug CurrentCodeplug = null;
    public static bool IsDirty = false;

    /// <summary>
    /// Both lists are created empty at type initialization and are separate objects from the lists
    /// held inside any RadioCodeplug.
    /// </summary>
    public static IList<DBT_CHANNEL> ChannelList = new List<DBT_CHANNEL>();
    public static IList<DBT_RX_GROUP_LIST> RxGroupList = new List<DBT_RX_GROUP_LIST>();

    /// <summary>
    /// Shared USB operation object, handed out by GetUsbTimerOP and replaced by SetUsbTimerOP. An
    /// instance exists from type initialization, so the getter returns non-null unless a caller
    /// stores null.
    /// </summary>
    private static USBInterfaceOP m_timerUSBOP = new USBInterfaceOP();

    public static int DefaultPort = 10086;
    /// <summary>
    /// IPAddress.Any stands for every local interface, so a listener bound to it together with
    /// DefaultPort accepts connections on all of them.
    /// </summary>
    public static IPAddress LocalAddress = IPAddress.Any;
    /// <summary>
    /// Stays null until other code fills it. BuildChannelListItems, BuildContactListItems,
    /// BuildModeListItems and BuildParaListItems index it by resource keys. Calling them before it
    /// is set throws NullReferenceException, and a key that is absent throws KeyNotFoundException.
    /// </summary>
    public static Dictionary<string, string> LabelTexts = null;

    //文件目录
    private static string m_strUICacheDir;

    /// <summary>
    /// Static field initializers run in textual order, so BaseModel is built first, then
    /// ExtendedModel, then LegacyModel. Each one gets its own DeviceInfo from CreateUsbDeviceInfo.
    /// CreateCodeplug compares ModelCode against this instance and ExtendedModel to choose preset
    /// buttons. BaseModel passes null for the Phone and Patrol sections of ModelFunctionX, and the
    /// positional flags take their meaning from the Model and ModelFunctionX constructors.
    /// </summary>
    public static Model BaseModel = new Model(CreateUsbDeviceInfo(), Res.FPPV1003ModelCode, Res.FPPV1003ProductName,
                                                Res.FPPHardwareCode, new FrequencyRange(400, 480), true, false,
                                                false,
                                                new ModelFunctionX
                                                    (
                                                        new ModelFunctionX.GeneralSettingX(false, true, false,false, false),
                                                        new ModelFunctionX.UISettingX(false, false, false, false, false,false,true),
                                                        new ModelFunctionX.ButtonSettingX(true, true, true, false,true,true,true),
                                                        new ModelFunctionX.MenuSettingX(false, false, false, false, true,true,false,true,false,true,true,true,false,true,true,false,false,false),
                                                        new ModelFunctionX.GPSX(false, false, true),
                                                        new ModelFunctionX.BluetoothX(true),
                                                        new ModelFunctionX.GPIOX(true),
                                                        new ModelFunctionX.DigitAlarmX(false,true,true),
                                                        null,
                                                        null,
                                                        null,
                                                        new ModelFunctionX.DMRSettingX(true, true, true, true),
                                                        new ModelFunctionX.EncryptX(true, true),
                                                        new ModelFunctionX.ContactGroupX(true),
                                                        null,
                                                        null,
                                                        new ModelFunctionX.ChannelX(true, false, false, false,
                                                                                   true, true, true, false,
                                                                                   true, true, true, false,
                                                                                   true, false, true),
                                                         new ModelFunctionX.ChannelX(false, false, false, false,
                                                                                    false, false, false, false,
                                                                                    false, false, false, false,
                                                                                    true, true, false),
                                                         new ModelFunctionX.ChannelX(false, false, false, false,
                                                                                    true, true, true, false,
                                                                                    false,true, true, false,
                                                                                    true, true, true)),
                                                        
                                                        true,
                                                        false,
                                                        false,
                                                        true, string.Empty, 0x2B);

    /// <summary>
    /// Unlike BaseModel, this model fills the Phone and Patrol sections and leaves the analog
    /// alarm, scan and roam sections null. It also passes its own model code where the other two
    /// pass string.Empty. GetAllModels lists it second.
    /// </summary>
    public static Model ExtendedModel = new Model(CreateUsbDeviceInfo(), Res.FPPV1005ModelCode, Res.FPPV1005ProductName,
                                                Res.FPPHardwareCode, new FrequencyRange(400, 480), true, false,
                                                false,
                                                new ModelFunctionX
                                                    (
                                                        new ModelFunctionX.GeneralSettingX(false, true, false,false, false),
                                                        new ModelFunctionX.UISettingX(false, false, true,false, false,false,true),
                                                        new ModelFunctionX.ButtonSettingX(true, true, true, false,true,true,true),
                                                        new ModelFunctionX.MenuSettingX(false, false, false, false, true,false,false,true,false,true,true,true,false,true,true,false,true,true),
                                                        new ModelFunctionX.GPSX(false, false, true),
                                                        new ModelFunctionX.BluetoothX(true),
                                                        new ModelFunctionX.GPIOX(true),
                                                        new ModelFunctionX.DigitAlarmX(false,true,true),
                                                        null,
                                                        null,
                                                        null,
                                                        new ModelFunctionX.DMRSettingX(true, true, true, true),
                                                        new ModelFunctionX.EncryptX(true, true),
                                                        new ModelFunctionX.ContactGroupX(true),
                                                        new ModelFunctionX.PhoneX(true),
                                                        new ModelFunctionX.PatrolX(true),
                                                        new ModelFunctionX.ChannelX(false, true, true, true,
                                                                                   false, false, false, false,
                                                                                   false, false, true, false,
                                                                                   true, false, true),
                                                         new ModelFunctionX.ChannelX(false, false, false, false,
                                                                                    false, false, false, false,
                                                                                    false, false, false, true,
                                                                                    true, false, false),
                                                         new ModelFunctionX.ChannelX(false, false, false, true,
                                                                                    false, false, false, false,
                                                                                    false, false, true, false,
                                                                                    true, false, true)),

                                                        true,
                                                        true,
                                                        true,
                                                        false, Res.FPPV1005ModelCode, 0x2C);

    /// <summary>
    /// The only model of the three that fills the analog alarm, scan and roam sections. It passes
    /// null for the button, Bluetooth, GPIO, DMR, encryption and contact-group sections. It comes
    /// first in GetAllModels, so FindModelByCode checks it before the others.
    /// </summary>
    public static Model LegacyModel = new Model(CreateUsbDeviceInfo(), Res.PV100MModelCode, Res.PV100MProductName,
                                                Res.FPPHardwareCode, 
                                                new FrequencyRange(400, 480), false, false, false, 
                                                new ModelFunctionX
                                                    (
                                                        new ModelFunctionX.GeneralSettingX(false, false, false,false, true),
                                                        new ModelFunctionX.UISettingX(true, false, true,false, false,false,false),
                                                        null,
                                                        new ModelFunctionX.MenuSettingX(true, false, true, true, false,false,true,false,true,false,false,false,true,false,false,true,true,false),
                                                        new ModelFunctionX.GPSX(false, true, false),
                                                        null,
                                                        null,
                                                        new ModelFunctionX.DigitAlarmX(true,false,false), 
                                                        new ModelFunctionX.AnalogAlarmX(true),
                                                        new ModelFunctionX.ScanX(true),
                                                        new ModelFunctionX.RoamX(true),   
                                                        null,
                                                        null,
                                                        null,
                                                        new ModelFunctionX.PhoneX(true),
                                                        new ModelFunctionX.PatrolX(true),
                                                        new ModelFunctionX.ChannelX(false, true, true, true,
                                                                                   false, false, false, true,
                                                                                   false, false, false, false,
                                                                                   false, false, false),
                                                         new ModelFunctionX.ChannelX(false, false, false, false,
                                                                                    false, false, false, false,
                                                                                    false, false, false, true,
                                                                                    false, false, false),
                                                         new ModelFunctionX.ChannelX(false, false, false, true,
                                                                                    false, false, false, true,
                                                                                    false, false, false, false,
                                                                                    false, false, false)),
                                                        
                                                        false,
                                                        true,
                                                        false,
                                                        true, string.Empty, 0x2A);
     
    //获取文件目录
    public static string GetDataFolder()
    {
        // The path is built once and then reused. SpecialFolder.Personal is the user's Documents
        // folder, and the CompanyName and ProductName segments are appended only when non-blank,
        // giving for example <Documents>\<CompanyName>\<ProductName>\.
        if (string.IsNullOrWhiteSpace(m_strUICacheDir))
        {
            m_strUICacheDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\";
            if (!string.IsNullOrWhiteSpace(Application.CompanyName))
            {
                m_strUICacheDir = m_strUICacheDir + Application.CompanyName + @"\";
            }
            if (!string.IsNullOrWhiteSpace(Application.ProductName))
            {
                m_strUICacheDir = m_strUICacheDir + Application.ProductName + @"\";
            }
        }

        // The existence check runs on every call, so a folder deleted while the program runs is
        // recreated and seeded again on the next call.
        if (!Directory.Exists(m_strUICacheDir))
        {
            Directory.CreateDirectory(m_strUICacheDir);

            // Seeding happens only when the folder has just been created. Every file directly
            // under the application's file subfolder is copied in with overwrite, and subfolders
            // are not copied. Files added there later never reach a data folder that already
            // exists.
            DirectoryInfo directory = new DirectoryInfo(Application.StartupPath + @"\file\");
            if (directory.Exists)
            {
                foreach (FileInfo file in directory.GetFiles())
                {
                    file.CopyTo(Path.Combine(m_strUICacheDir, file.Name), true);
                }
            }         
        }

        return m_strUICacheDir;
    }

    internal static USBInterfaceOP GetUsbTimerOP()
    {
        // Returns whatever SetUsbTimerOP last stored, or the instance created at type
        // initialization.
        return m_timerUSBOP;
    } 

    internal static void SetUsbTimerOP(USBInterfaceOP tUsbOP)
    {
        m_timerUSBOP = tUsbOP;
    }

    //创建默认的参数配置
    public RadioCodeplug CreateCodeplug(Model tModel, OptionalFunction cOptionalFunction)
    {
        // Builds a complete default codeplug for tModel. Optional functions are attached first, so
        // they are already on the codeplug when the factory builders that take tCodeplug run.
        // Every list section is then created and seeded with its default entries.
        DmrKeyHelper tKeyHelper = new DmrKeyHelper();
        RadioCodeplug tCodeplug = new RadioCodeplug(tModel);
        tCodeplug.SetOptionalFunction(cOptionalFunction);
        RadioConfigFactory tFactory = new RadioConfigFactory();
        tCodeplug.SetProductInfo(tFactory.BuildProductInfo(tCodeplug));
        tCodeplug.SetIdentityInfo(tFactory.BuildIdentityInfo());

        string strProductName = tModel.DispProductName;
        // This check compares ProductName with a model-code resource. When they match, the display
        // name written into general settings comes from FPPV1005DispProductName instead of
        // tModel.DispProductName.
        if (tModel.ProductName.Equals(Res.FPPV1005ModelCode))
        {
            strProductName = Res.FPPV1005DispProductName;
        }
        tCodeplug.SetGs(tFactory.BuildGeneralSettings(strProductName));
        tCodeplug.SetUiPrompt(tFactory.BuildUiPrompt());

        // Only BaseModel and ExtendedModel, matched by ModelCode, get BuildButtonPresets. Any
        // other model, LegacyModel included, gets BuildButtonDefaults.
        if (tModel.ModelCode.Equals(BaseModel.ModelCode) || tModel.ModelCode.Equals(ExtendedModel.ModelCode))
        {
            tCodeplug.SetButton(tFactory.BuildButtonPresets());
        }
        else
        {
            tCodeplug.SetButton(tFactory.BuildButtonDefaults());
        }

        tCodeplug.SetMenu(tFactory.BuildMenu());
        tCodeplug.SetGps(tFactory.BuildGps());
        tCodeplug.SetBluetooth(tFactory.BuildBluetooth());
        tCodeplug.SetPatrolUpdate(tFactory.BuildPatrolUpdate());
        tCodeplug.SetVoiceRecording(tFactory.BuildVoiceRecording());
        tCodeplug.SetGpio(tFactory.BuildGpio());
        tCodeplug.SetTelemetry(tFactory.BuildTelemetry());
        tCodeplug.SetUpend(tFactory.BuildUpend());
        tCodeplug.SetWorkAlone(tFactory.BuildWorkAlone());
        tCodeplug.SetPatrolSys(tFactory.BuildPatrolSys());
        tCodeplug.SetDmrBasic(tFactory.BuildDmrBasic());
        tCodeplug.SetDmrEncryptKey(tFactory.BuildDmrEncryptKey(tCodeplug));

        //密钥列表
        tCodeplug.SetDmrEncryptKeyListA(new List<DBT_DMR_ENCRYPT_KEY_T>());
        // Each of the three key lists starts with exactly one key from DmrKeyHelper. Lists A, B
        // and C are given the indices 0, 5 and 6 respectively.
        tCodeplug.GetDmrEncryptKeyListA().Add(tKeyHelper.CreateEncryptKey(tCodeplug, 0));
        tCodeplug.SetDmrEncryptKeyListB(new List<DBT_DMR_ENCRYPT_KEY_T>());
        tCodeplug.GetDmrEncryptKeyListB().Add(tKeyHelper.CreateEncryptKey(tCodeplug, 5));
        tCodeplug.SetDmrEncryptKeyListC(new List<DBT_DMR_ENCRYPT_KEY_T>());
        tCodeplug.GetDmrEncryptKeyListC().Add(tKeyHelper.CreateEncryptKey(tCodeplug, 6));

        //通讯录
        tCodeplug.SetDcgs(new List<DBT_DCG>());
        // The DCG list starts with two entries built the same way. The digital contacts start with
        // one group-kind contact and the RX group lists with one entry, while the preset SMS list
        // comes whole from the factory.
        tCodeplug.GetDcgs().Add(tFactory.BuildDcg(tCodeplug));
        tCodeplug.GetDcgs().Add(tFactory.BuildDcg(tCodeplug));
        tCodeplug.SetDcontacts(new List<DBT_DCONTACT>());
        tCodeplug.GetDcontacts().Add(tFactory.BuildDigitalContact(ListOptions.ContactKind.Group, tCodeplug));
        tCodeplug.SetRxGroupLists(new List<DBT_RX_GROUP_LIST>());
        tCodeplug.GetRxGroupLists().Add(tFactory.BuildRxGroupList(tCodeplug));
        tCodeplug.SetPresetSms(tFactory.BuildPresetSmsList());

        //信道与区域
        tCodeplug.SetChannels(new List<DBT_CHANNEL>());
        // Channels are built with indices 0, 1 and 2. Each instance goes into both the codeplug's
        // channel list and the single zone, so both hold the same objects. A field changed through
        // one shows through the other, but ReplaceChannel swaps only the zone's reference.
        DBT_CHANNEL tChannel1 = tFactory.BuildChannel(tCodeplug, 0);
        tCodeplug.GetChannels().Add(tChannel1);
        DBT_CHANNEL tChannel2 = tFactory.BuildChannel(tCodeplug, 1);
        tCodeplug.GetChannels().Add(tChannel2);
        DBT_CHANNEL tChannel3 = tFactory.BuildChannel(tCodeplug, 2);
        tCodeplug.GetChannels().Add(tChannel3);

        // The zone object is built before the zone list exists. It is added only after its three
        // channels, so it enters the list already filled.
        DBT_ZONE tZone = tFactory.BuildZone(tCodeplug);
        tCodeplug.SetZones(new List<DBT_ZONE>());
        tZone.LstChannel.Add(tChannel1);
        tZone.LstChannel.Add(tChannel2);
        tZone.LstChannel.Add(tChannel3);
        tCodeplug.GetZones().Add(tZone);

        //告警、扫描、漫游
        tCodeplug.SetDigitalAlarms(new List<DBT_DALARM>());
        // Each alarm, scan and roam list starts with one factory entry. The personal contact list
        // starts empty.
        tCodeplug.GetDigitalAlarms().Add(tFactory.BuildDigitalAlarm(tCodeplug));
        tCodeplug.SetAnalogAlarms(new List<DBT_AALARM>());
        tCodeplug.GetAnalogAlarms().Add(tFactory.BuildAnalogAlarm(tCodeplug));
        tCodeplug.SetScanBasic(tFactory.BuildScanBasic());
        tCodeplug.SetScans(new List<DBT_SCAN>());
        tCodeplug.GetScans().Add(tFactory.BuildScan(tCodeplug));
        tCodeplug.SetRoamBasic(tFactory.BuildRoamBasic());
        tCodeplug.SetRoams(new List<DBT_ROAM>());
        tCodeplug.GetRoams().Add(tFactory.BuildRoam(tCodeplug));
        tCodeplug.SetPContacts(new List<DM037_V2_Model.DBT_PCONTACT>());

        //两音
        tCodeplug.SetTwoToneSystems(new List<DBT_2TONE_SYS>());
        // The two-tone system, contact and property lists each start with a single factory entry.
        tCodeplug.GetTwoToneSystems().Add(tFactory.Build2ToneSys(tCodeplug));
        tCodeplug.SetTwoToneContacts(new List<DBT_2TONE_CONTACT>());
        tCodeplug.GetTwoToneContacts().Add(tFactory.Build2ToneContact(tCodeplug));
        tCodeplug.SetTwoToneProperties(new List<DBT_2TONE_PROPERTY>());
        tCodeplug.GetTwoToneProperties().Add(tFactory.Build2ToneProperty(tCodeplug));

        //五音
        tCodeplug.SetFiveToneCodeSeqs(new List<DBT_5TONE_CODE_SEQ>());
        tCodeplug.GetFiveToneCodeSeqs().Add(tFactory.Build5ToneCodeSeq(tCodeplug));
        // Five-tone signal configuration is a single object, set directly. Every other five-tone
        // section is a list seeded with one entry.
        tCodeplug.SetFiveToneSignalConfig(tFactory.Build5ToneSignalConfig());
        tCodeplug.SetFiveToneCodeTelegrams(new List<DBT_5TONE_CODE_TELEGRAM>());
        tCodeplug.GetFiveToneCodeTelegrams().Add(tFactory.Build5ToneCodeTelegram(tCodeplug));
        tCodeplug.SetFiveToneDecodeDefs(new List<DBT_5TONE_DECODE_DEF>());
        tCodeplug.GetFiveToneDecodeDefs().Add(tFactory.Build5ToneDecodeDef(tCodeplug));
        tCodeplug.SetFiveToneAutoAcks(new List<DBT_5TONE_AUTO_ACK>());
        tCodeplug.GetFiveToneAutoAcks().Add(tFactory.Build5ToneAutoAck(tCodeplug));
        tCodeplug.SetFiveToneSystems(new List<DBT_5TONE_SYS>());
        tCodeplug.GetFiveToneSystems().Add(tFactory.Build5ToneSys(tCodeplug));
        tCodeplug.SetFiveToneContacts(new List<DBT_5TONE_CONTACT>());
        tCodeplug.GetFiveToneContacts().Add(tFactory.Build5ToneContact(tCodeplug));
        tCodeplug.SetFiveToneProperties(new List<DBT_5TONE_PROPERTY>());
        tCodeplug.GetFiveToneProperties().Add(tFactory.Build5ToneProperty(tCodeplug));

        return tCodeplug;
    }
     
    /// <summary>
    /// 设置lable文本属性（跨线程）
    /// </summary>
    /// <param name="cControl">控件</param>
    /// <param name="strText">文本</param>
    public static void SetLabelTextSafe(object cControl, string strText)
    {
        // Anything other than a Label is ignored. From a worker thread the method calls itself
        // again through Control.Invoke, which blocks until the UI thread has run it.
        // InvokeRequired is false when no handle exists yet, so such a call takes the else branch,
        // and the handle check then leaves the text unchanged.
        if (cControl is Label)
        {
            Label control = cControl as Label;
            if (control.InvokeRequired)
            {
                UpateLableFun uplf = new UpateLableFun(SetLabelTextSafe);
                control.Invoke(uplf, cControl,strText);
            }
            else
            {
                if (control.IsHandleCreated)
                {
                    control.Text = strText;
                }
            }
        }
    }

    /// <summary>
    /// Its signature matches SetLabelTextSafe, which lets Control.Invoke call that method back on
    /// the UI thread.
    /// </summary>
    private delegate void UpateLableFun(object cControl, string strText); 

    public string DecodeUnicodeString(byte[] cValue)
    {
        // A 33-byte field is cut to its first 32 bytes, giving at most 16 UTF-16 characters.
        // Inputs of any other length are decoded whole.
        if (cValue.Length == 33)
        {
            byte[] cNewValue = new byte[32];
            Array.Copy(cValue, (int)0, cNewValue, (int)0, (int)32);
            cValue = cNewValue;
        }

        string str = Encoding.Unicode.GetString(cValue);

        // The text is kept up to the first NUL character. For example, "A\0B" gives "A", and a
        // leading NUL gives an empty string.
        int stop = str.IndexOf((char)0);
        if (stop == 0)
        {
            str = string.Empty;
        }
        else if (stop > 0)
        {
            str = str.Substring(0, stop);
        }
        return str;
    }

    //将字符串写到设备单元中
    public byte[] EncodeUnicodeString(string strValue, int iLength)
    {
        // The result is always exactly iLength bytes and zero-filled. The UTF-16 little-endian
        // bytes of strValue are copied in and cut at iLength, so "AB" with iLength 6 gives 41 00
        // 42 00 00 00. An odd iLength can split a character, and an empty string gives all zeros.
        byte[] cByte = new byte[iLength];
        if (strValue != string.Empty)
        {
            byte[] cTemp = Encoding.Unicode.GetBytes(strValue);
            if (cTemp.Length < iLength)
                Array.Copy(cTemp,0,cByte,0,cTemp.Length);
            else
               Array.Copy(cTemp, 0, cByte, 0, iLength);
        }
        return cByte;
    }

    public string DecodeAsciiString(byte[] cValue)
    {
        // Trailing NULs are trimmed first, then the text is cut at the first remaining NUL, so the
        // bytes for "AB\0C\0\0" decode to "AB". ASCII decoding turns bytes above 0x7F into '?'.
        string str = System.Text.Encoding.ASCII.GetString(cValue).TrimEnd(new char[] { '\0' });

        int stop = str.IndexOf((char)0);
        if (stop == 0)
        {
            str = string.Empty;
        }
        else if (stop > 0)
        {
            str = str.Substring(0, stop);
        }

        return str;
    }

    //将字符串写到设备单元中
    public byte[] EncodeAsciiString(string strValue, int iLength)
    {
        // Same fixed-width layout as EncodeUnicodeString but one byte per character, so "ABC" with
        // iLength 2 gives "AB". Characters outside ASCII are written as '?' (0x3F).
        byte[] cByte = new byte[iLength];
        if (strValue != string.Empty)
        {
            byte[] cTemp = System.Text.Encoding.ASCII.GetBytes(strValue);
            if (cTemp.Length < iLength)
                Array.Copy(cTemp,0,cByte,0,cTemp.Length);
            else
               Array.Copy(cTemp, 0, cByte, 0, iLength);
        }
        return cByte;
    }

    public string DecodeAsciiPadded(byte[] cValue)
    {
        // Follows the same trim-then-cut steps as DecodeAsciiString and gives the same result for
        // the same bytes.
        string str = System.Text.Encoding.ASCII.GetString(cValue).TrimEnd(new char[] { '\0' });

        int stop = str.IndexOf((char)0);
        if (stop == 0)
        {
            str = string.Empty;
        }
        else if (stop > 0)
        {
            str = str.Substring(0, stop);
        }

        return str;
    }

    public byte[] EncodeAsciiFixed(string strValue, int iLength)
    {
        byte[] cByte = new byte[iLength];
        // Same fixed-width output as EncodeAsciiString. Here null is treated like an empty string
        // and yields iLength zero bytes, and Math.Min picks the copy length.
        if (!string.IsNullOrEmpty(strValue))
        {
            byte[] cTemp = System.Text.Encoding.ASCII.GetBytes(strValue);
            Array.Copy(cTemp, 0, cByte, 0, Math.Min(cTemp.Length, iLength));
        }

        return cByte;
    }

    public byte[] CompactBytes(byte[] cValue)
    {
        byte[] cByteList;
        // Treats 0xFF as an empty slot. The output has the input's length and is prefilled with
        // 0xFF.
        cByteList = new byte[cValue.Length];
        for (int i = 0; i < cValue.Length;i++ )
        {
           cByteList[i] = 0xFF;
        }


        // Each byte that is not 0xFF goes into the first free slot, which keeps the order and
        // moves the gaps to the end: {FF,03,FF,07} becomes {03,07,FF,FF}. The inner search rescans
        // from slot 0 for every byte, so the work grows with the square of the length.
        for (int i = 0; i < cValue.Length; i++)
        {
            if (cValue[i] != 0xFF)
            {
                for (int j = 0; j < cByteList.Length; j++)
                {
                    if (cByteList[j] == 0xFF)
                    {
                        cByteList[j] = cValue[i];
                        break;
                    }
                }
            }
        }
      
        return cByteList;
    }

    public ushort[] CompactUShorts(ushort[] cValue)
    {
        ushort[] cByteList;
        // Same compaction as CompactBytes with 0xFFFF as the empty marker: {FFFF,0010,FFFF,0020}
        // becomes {0010,0020,FFFF,FFFF}.
        cByteList = new ushort[cValue.Length];

        for (int i = 0; i < cValue.Length; i++)
        {
            cByteList[i] = 0xFFFF;
        }


        for (int i = 0; i < cValue.Length; i++)
        {
            if (cValue[i] != 0xFFFF)
            {
                for (int j = 0; j < cByteList.Length; j++)
                {
                    if (cByteList[j] == 0xFFFF)
                    {
                        cByteList[j] = cValue[i];
                        break;
                    }
                }
            }
        }

        return cByteList;
    } 

    public void ReplaceChannel(DBT_CHANNEL tChannel, RadioCodeplug tModel)
    {
       // Zones are searched in order, and only the first channel whose usChId matches is swapped
       // before returning. A later zone holding the same id keeps the old object, and the
       // codeplug's own channel list is not touched. If nothing matches, nothing changes.
       for(int i = 0; i < tModel.GetZones().Count; i ++)
       {
          for (int j = 0; j < tModel.GetZones()[i].LstChannel.Count; j++)
           {
               if (tModel.GetZones()[i].LstChannel[j].usChId == tChannel.usChId)
               {
                   tModel.GetZones()[i].LstChannel[j] = tChannel;
                   return;
               } 
           } 
       } 
    } 

    public IList<DBT_CHANNEL> GetSimplexChannels(RadioCodeplug tModel,bool bFlag)
    {
        // Collects channels whose ucChType is 0x00 or 0x02, walking zone by zone in list order. A
        // channel that sits in several zones is added once for each zone.
        IList<DBT_CHANNEL> lstChannel = new List<DBT_CHANNEL>();  
        foreach (DBT_ZONE item in tModel.GetZones()) 
        {
            for (int i = 0; i < item.LstChannel.Count; i ++ )
            {
                if (item.LstChannel[i].ucChType == 0x00 || item.LstChannel[i].ucChType == 0x02)
                { 
                     lstChannel.Add(item.LstChannel[i]);                      
                }
            }
        }

        return lstChannel;
    }

    public IList<BFDX_Common.ListItem> BuildChannelListItems(RadioCodeplug tModel, bool TurnIsMac)
    {
        ushort usCount;
        IList<ListItem> ilist = new List<ListItem>();
        // Item values are numeric strings. "65535" (0xFFFF) comes first only when TurnIsMac is
        // set, and "65534" (0xFFFE) is always present.
        if (TurnIsMac)
        {
            usCount = 0xFFFF;
            ilist.Add(new ListItem(usCount.ToString(), LabelTexts[Res.CSwitchCode]));
        }

        usCount = 0xFFFE;
        ilist.Add(new ListItem(usCount.ToString(), LabelTexts[Res.CSameAsTxCode]));

        // After the sentinel entries, each channel of type 0x00 is listed by usChId with strChName
        // as its text, in zone order. A channel that sits in several zones appears more than once.
        foreach (DBT_ZONE item in tModel.GetZones())
        {
            for (int i = 0; i < item.LstChannel.Count; i++)
            {
                if (item.LstChannel[i].ucChType == 0x00)
                { 
                    ilist.Add(new ListItem(item.LstChannel[i].usChId.ToString(), item.LstChannel[i].strChName));
                }
            }
        }

        return ilist;
    } 

    public IList<DBT_CHANNEL> GetIpSiteChannels(RadioCodeplug tModel, bool bFlag)
    {
        IList<DBT_CHANNEL> lstChannel = new List<DBT_CHANNEL>();
        foreach (DBT_ZONE item in tModel.GetZones())
        {
            for (int i = 0; i < item.LstChannel.Count; i++)
            {
                // With bFlag set, only channels whose digital part has ucIpSiteConnect set are
                // returned. Otherwise every channel of every zone is returned, and channels shared
                // between zones repeat.
                if (bFlag)
                {
                    if (item.LstChannel[i].tDigital.ucIpSiteConnect)
                    {
                        lstChannel.Add(item.LstChannel[i]);
                    }
                }
                else
                {
                    lstChannel.Add(item.LstChannel[i]);
                }
            }
        }

        return lstChannel;
    }

    //数字呼叫获取联系人
    public IList<BFDX_Common.ListItem> BuildContactListItems(RadioCodeplug tModel)
    {
        new ContactDirectory();
        IList<ListItem> ilist = new List<ListItem>();

        // The first entry uses 65534, the same sentinel value as 0xFFFE in BuildChannelListItems.
        ilist.Add(new ListItem(65534.ToString(), LabelTexts[Res.CSameAsTxCode]));

        for (int i = 0; i < tModel.GetDcontacts().Count; i++)
        {
            // Contacts follow in list order. Each name is decoded from its strName bytes through
            // DecodeUnicodeString, so it is cut at the first NUL.
            ilist.Add(new ListItem(tModel.GetDcontacts()[i].usContactId.ToString(), DecodeUnicodeString(tModel.GetDcontacts()[i].strName)));
        }

        return ilist;
    }

    public int CountUsedBytes(byte[] cValue)
    {
        // Counts bytes that are not 0xFF, so {03,FF,07} gives 2. After CompactBytes, the used
        // values fill exactly this many leading slots.
        int icount = 0;

        for (int i = 0; i < cValue.Length;i++ )
        {
            if (cValue[i] != 0xFF)
            {
                icount++;
            }
        }

        return icount;
    }

    public int CountUsedUShorts(ushort[] cValue)
    {
        // Counts entries that are not 0xFFFF, matching the empty marker used by CompactUShorts.
        int icount = 0;

        for (int i = 0; i < cValue.Length; i++)
        {
            if (cValue[i] != 0xFFFF)
            {
                icount++;
            }
        }
        return icount;
    } 

    public IList<ListItem> BuildModeListItems(ListOptions.OptionalFeature cType)
    {
        IList<ListItem> list = new List<ListItem>();

        // Value "0" with the none text is always present. Only GPSTS and GPSTW add a value "2"
        // entry, each with its own label, and any other feature yields just the single entry.
        list.Add(new ListItem(0x00.ToString(), LabelTexts[Res.CNoneCode]));

        if (cType == ListOptions.OptionalFeature.GPSTS)
        {
            list.Add(new ListItem(0x02.ToString(), LabelTexts[Res.CGPSTsVoiceCode]));
        }
        else if (cType == ListOptions.OptionalFeature.GPSTW)
        {
            list.Add(new ListItem(0x02.ToString(), LabelTexts[Res.CGPSTwVoiceCode]));
        }

        return list;
    }

    public string RemoveSpecialChars(string str)
    {
        string strTemp = string.Empty;
        char[] cTemp = str.ToCharArray();

        // Drops every character that appears in the set from GetSpecialChars for GPSTW and keeps
        // the rest in order. The set is fetched again for each character, and the result grows by
        // concatenation.
        for (int i = 0; i < cTemp.Length; i++)
        {
            if (GetSpecialChars(ListOptions.OptionalFeature.GPSTW).IndexOf(cTemp[i]) < 0)
            {
                strTemp += cTemp[i];
            }
        }
        return strTemp;
    }

    public string GetSpecialChars(ListOptions.OptionalFeature cType)
    {
        string strTemp = string.Empty;
        // Only GPSTW yields a non-empty set, Res.UType2ValidChar. For any other feature the empty
        // set makes IndexOf return -1 for every character.
        if (cType == ListOptions.OptionalFeature.GPSTW)
        {
            strTemp = Res.UType2ValidChar;
        }

        return strTemp;
    }

    public decimal DivideAsDecimal(int iFrequency, int iUnit)
    {
         // The division is done in double and then converted to decimal, so the result carries
         // double rounding: 4000000 over 100000 gives 40. With iUnit 0 the double result is
         // infinite, and converting it to decimal throws OverflowException.
         decimal dTemp = (decimal)((double)iFrequency / iUnit);
         return dTemp;
    }

    public int MultiplyToInt(decimal decFrequency, int iUnit)
    {
        // The product is computed in decimal and then truncated toward zero: 400.123456 times
        // 100000 is 40012345.6, which becomes 40012345. An explicit decimal-to-int conversion out
        // of int range throws OverflowException.
        int iTemp = (int)(decFrequency * iUnit);
        return iTemp;
    }
     
    public IList<ListItem> BuildParaListItems(RadioCodeplug tModel, bool bFlag)
    {
        IList<ListItem> ilist = new List<ListItem>();

        // When bFlag is set, a "255" entry for none is placed first.
        if (bFlag)
        {
            ilist.Add(new ListItem(0xFF.ToString(), LabelTexts[Res.BNone]));
        }

        // Telegrams are listed in their current order, skipping those whose ucParaId is 0xFF. The
        // value is the raw id and the label is the BTone text plus id+1, so id 0 shows as ...1.
        foreach (DBT_5TONE_CODE_TELEGRAM tCodeTelegram in tModel.GetFiveToneCodeTelegrams())
        {
            if (tCodeTelegram.ucParaId != 0xFF)
            {
                ilist.Add(new ListItem(tCodeTelegram.ucParaId.ToString(), LabelTexts[Res.BTone] + (tCodeTelegram.ucParaId + 1).ToString()));
            }
        } 

        return ilist;
    }

    public static DeviceInfo CreateUsbDeviceInfo()
    {
        // Every call returns a new DeviceInfo with fixed class and interface GUIDs and a DeviceID
        // from resources, so each Model holds its own instance.
        Guid XGuid = new Guid("{9D690B18-9506-449B-88AB-924DD749728E}");
        Guid YGuid = new Guid("{45493B68-7A4D-4F02-98D5-797CBBB32480}"); 

        DeviceInfo cUsbIf = new DeviceInfo();
        cUsbIf.ClassGuid = XGuid;
        cUsbIf.InterfaceClassGuid = YGuid;
        cUsbIf.DeviceID = Res.DeviceID;

        return cUsbIf;
    }

    //获取设备列表
    public List<Model> GetAllModels()
    {
        DeviceInfo cUsbDeviceInfo = CreateUsbDeviceInfo();

        // A new list on every call, holding the same three static Model instances in the order
        // Legacy, Extended, Base. That order decides which model FindModelByCode returns when
        // codes coincide.
        List<Model> CanUseUsbDeviceList = new List<Model>();

        CanUseUsbDeviceList.Add(LegacyModel);
        CanUseUsbDeviceList.Add(ExtendedModel);
        CanUseUsbDeviceList.Add(BaseModel);

        return CanUseUsbDeviceList;
    }

    //获取可用的设备
    public List<Model> GetDisplayedModels()
    {
        List<Model> existModels = new List<Model>();
        // Keeps only models whose Disp flag is set, in GetAllModels order.
        foreach (Model model in GetAllModels())
        {
            if (model.Disp)
            {
                existModels.Add(model);
            }
        }
        return existModels;
    }

    //根据设备编号获取设备相关参数
    public Model FindModelByCode(string strModelCode)
    {
        List<Model> lstModel = GetAllModels();

        Model tModel = null;
        
        // Uses an exact, case-sensitive string comparison and returns the first match in
        // GetAllModels order, or null when none matches.
        foreach (Model model in lstModel)
        {
            if (model.ModelCode == strModelCode)
            {
                tModel = model; 
                break; 
            }
        }

        return tModel;           
    }

    //获取机型信息
    public Model FindModelByDeviceBytes(byte[] cValue)
    {
        // Only the first 7 bytes are used, so an array shorter than 7 bytes makes Buffer.BlockCopy
        // throw ArgumentException.
        byte[] cAddr = new byte[7];
        Buffer.BlockCopy(cValue, 0, cAddr, 0, 7);
        // The bytes are decoded as ASCII up to the first NUL, then "/" is appended. For example,
        // "AB12" followed by three zero bytes becomes "AB12/", and that exact string is looked up.
        string strModelCode = DecodeAsciiString(cAddr) + @"/";

        Model tModel = FindModelByCode(strModelCode);

        return tModel;
    }

    public bool ContainsModelCode(string strModelCode)
    {
        List<Model> lstModel = GetAllModels();

        bool bCheck = false;

        // This is a substring test: it returns true as soon as any model's code occurs anywhere
        // inside strModelCode, including inside a longer string.
        foreach (Model tModel in lstModel)
        {
            if (strModelCode.IndexOf(tModel.ModelCode) >= 0)
            {
                return true;
            }
        } 

        return bCheck;
    }

    //获取功能模块开关
    public bool HasGpsFunction(Model tModel, OptionalFunction cOptionalFunction) 
    {
        bool bGps = false;
       
        // A model without optional functions always reports GPS. Otherwise
        // cOptionalFunction.GPSFunction decides, so cOptionalFunction is read only in that case.
        if (tModel.HasOptionFunction)
        {
            bGps = cOptionalFunction.GPSFunction;
        }
        else
        {
            bGps = true;
        }

        return bGps;
    }

    //获取蓝牙可用性
    public bool HasBluetoothFunction(Model tModel, bool bFlag,OptionalFunction tSelFunctionList)
    {
        bool blue =false;
        // bFlag must be true in both cases. For a model with optional functions, the selected
        // BluetoothFunction must also be set; for any other model, bFlag alone decides.
        if (tModel.HasOptionFunction)
        {
            if (bFlag)
            {
                blue = tSelFunctionList.BluetoothFunction;
            }
        }
        else
        {
            blue = bFlag;
        }

        return blue;
    }

     //获取Motor可用性
    public bool HasMPowerFunction(Model tModel, bool bFlag, OptionalFunction tSelFunctionList)
    {
        bool blue = false;
        // Same rule as HasBluetoothFunction, applied to MPowerFunction.
        if (tModel.HasOptionFunction)
        {
            if (bFlag)
            {
                blue = tSelFunctionList.MPowerFunction;
            }
        }
        else
        {
            blue = bFlag;
        }

        return blue;
    }

    //获取可用频率带宽
    public List<string> GetFrequencyRangeNames()
    {
        // Six fixed ranges, ordered by lower bound. The text of each comes from
        // FrequencyRange.ToString, and both 350–390 and 350–400 are included.
        List<string> lstFrequency = new List<string>(); 

        lstFrequency.Add(new FrequencyRange(136, 174).ToString());

        lstFrequency.Add(new FrequencyRange(350, 390).ToString());

        lstFrequency.Add(new FrequencyRange(350, 400).ToString());

        lstFrequency.Add(new FrequencyRange(400, 470).ToString());

        lstFrequency.Add(new FrequencyRange(400, 480).ToString());

        lstFrequency.Add(new FrequencyRange(450, 520).ToString());

        return lstFrequency;
    }

    //获取参数MD5值
    public string ComputeCodeplugChecksum(RadioCodeplug tModel)
    {
        byte[] cBytes;
        byte[] cTempByte = null;
        int j;
        ConfigCommandBuilder cTempDataHandler = new ConfigCommandBuilder();
        int iPackNum = 0;

        // A local RadioProgrammer supplies the AES cipher. Every packet is encrypted before it is
        // hashed, so the checksum depends on the cipher setup as well as on the codeplug data.
        RadioProgrammer tProgrammer = new RadioProgrammer();
        tProgrammer.InitAes();
        tProgrammer.SetAesKey(string.Empty);

        List<byte> lstWriteData = new List<byte>();
        cTempByte = null;

        // HightVer selects the command form built by BuildItemCommand, and MaxCPSID is the last
        // item id visited.
        bool IsUpgradeMode = tModel.GetModel().HightVer;
        int iMaxId = tModel.GetModel().MaxCPSID;
        // Item ids run from 1 through iMaxId inclusive. Reading packet 0 also reports through
        // iPackTotal how many packets the item spans, and a null packet 0 means the item adds
        // nothing.
        for (int i = 0x01; i <= iMaxId; i++)
        {                 
            int iPackTotal = 1;
            cBytes = cTempDataHandler.ReadConfigItem((byte)i, tModel, 0, ref iPackTotal);

            if (cBytes != null)
            {
                cBytes = cTempDataHandler.BuildItemCommand((byte)i, 0x00, 0x00, 0x00, cBytes,IsUpgradeMode);
                iPackNum = iPackTotal;
                cTempByte = tProgrammer.AesCipher.Encrypt(cBytes);
                lstWriteData.AddRange(cTempByte);
                // Packets 1 to iPackNum-1 follow. iPackNum was copied after packet 0, so the loop
                // bound stays fixed even if later reads change iPackTotal.
                if (iPackNum != 1)
                {
                    for (j = 1; j < iPackNum; j++)
                    {
                        try
                        {
                            cBytes = cTempDataHandler.ReadConfigItem((byte)i, tModel, j, ref iPackTotal);
                            cBytes = cTempDataHandler.BuildItemCommand((byte)i, 0x00, 0x00, 0x00, cBytes,IsUpgradeMode);
                            cTempByte = tProgrammer.AesCipher.Encrypt(cBytes); 
                            lstWriteData.AddRange(cTempByte);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        // The encrypted packets are hashed in item order and then packet order. Any change to that
        // order, to item serialization or to the cipher changes the checksum.
        byte[] cCatchFileBy = lstWriteData.ToArray();

        return GetDataHashCode(cCatchFileBy);
    } 

    private string GetDataHashCode(byte[] cValue)
    {
        // Null gives an empty string. Otherwise the 16-byte MD5 is written as 32 uppercase hex
        // characters, two per byte via "X2".
        if (cValue != null)
        {
            //生成校验码
            System.Security.Cryptography.MD5 cMd5 = System.Security.Cryptography.MD5.Create();

            byte[] output = cMd5.ComputeHash(cValue);

            StringBuilder tStringBuilder = new StringBuilder();

            for (int i = 0; i < output.Length; i++)
                tStringBuilder.Append(output[i].ToString("X2"));

            return tStringBuilder.ToString();
        }
        return string.Empty;
    }

    //获取文件路径
    public string GetUniqueFilePath(Form cForm, string strExt)
    {
        string strCacheFile;

        int iIndex = 0;
        // Counts up from 1 and returns the first candidate path, built as data folder + strExt +
        // "-" + n + UsbTempExt. The candidate must not exist on disk and must not be open in an
        // MDI child of cForm, so if "-1" exists, "-2" is tried next. The loop has no upper bound,
        // and GetDataFolder may create and seed the folder.
        while (true)
        {
            ++iIndex;

            strCacheFile = RadioDataHelper.GetDataFolder() + strExt + '-' + iIndex + Res.UsbTempExt;
            if (!File.Exists(strCacheFile))
            {
                if (!UsbFileIsOpening(cForm, strCacheFile))
                {
                    break;
                }
            }
        }

        return strCacheFile;
    }

    private bool UsbFileIsOpening(Form cForm,string strCacheFile)
    {
        bool bCheck = false; 
        // The check applies only when cForm is an MDI container; otherwise the method returns
        // false.
        if (cForm != null && cForm.IsMdiContainer)
        {
            foreach (Form frm in cForm.MdiChildren)
            {
                // Every MDI child is cast to MainForm, so a child form of another type makes the
                // cast throw InvalidCastException. Paths are compared as exact strings.
                MainForm sTemp = (MainForm)frm;
                if (sTemp != null)
                {
                    if (sTemp.GetFilePathName() == strCacheFile)
                    {
                        bCheck = true;
                        break;
                    }
                }
            }
            return bCheck;
        }
        return bCheck;
    }

    public byte[] EncodeUtf8Fixed(string cValue,int iLength)
    {
        // Same fixed-width layout as EncodeUnicodeString, using UTF-8. Truncation can cut a
        // multi-byte character, so a 3-byte character with iLength 2 leaves only its first two
        // bytes.
        byte[] cByte = new byte[iLength];

        if (cValue != string.Empty)
        {
            byte[] cTemp = System.Text.Encoding.UTF8.GetBytes(cValue);
            if (cTemp.Length < iLength)
                Array.Copy(cTemp, 0, cByte, 0, cTemp.Length);
            else
                Array.Copy(cTemp, 0, cByte, 0, iLength);
        }
        return cByte;
    }

    public string GenerateRandomDigits(int len)
    {
        string s = null, str;

        // The alphabet is the concatenation of two resource strings.
        str = string.Empty;            
        str += Res.UsbErWeiChars;  
        str += Res.UsbSanWeiChars;

        using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
        {
            byte[] b = new byte[4];
            // For each position, four random bytes are read as a uint, and the remainder modulo
            // the alphabet length picks one character. s starts as null, so len 0 returns null
            // rather than an empty string.
            for (int i = 0; i < len; i++)
            {
                rng.GetBytes(b);
                s += str.Substring((int)(BitConverter.ToUInt32(b, 0) % (uint)str.Length), 1);
            }
        }
        return s;
    }

    public string GenerateRandomLetters(int len)
    {
        string s = null, str;

        // Uses the same selection as GenerateRandomDigits, drawing from a different pair of
        // resource alphabets; len 0 also returns null.
        str = string.Empty;
        str += Res.UsbAll2I;
        str += Res.UsbAllNums;

        using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
        {
            byte[] b = new byte[4];
            for (int i = 0; i < len; i++)
            {
                rng.GetBytes(b);
                s += str.Substring((int)(BitConverter.ToUInt32(b, 0) % (uint)str.Length), 1);
            }
        }
        return s;
    }

    public string BytesToHexString(byte[] cByte)
    {
        if (cByte == null)
        {
            return null;
        }
        // The content is first checked through DecodeAsciiString. Input that decodes to nothing
        // before its first NUL, or that equals either of two resource strings, gives an empty
        // result.
        string show = DecodeAsciiString(cByte);
       
        if (show == string.Empty || show == Res.UsbFfiiChar || show == Res.UsbFfntelChar)
        {
            return string.Empty;
        }
        else
        {
            // Otherwise every byte, trailing zeros included, is formatted with STR_HexStrFormat
            // and concatenated.
            string PassString = null;
            for (int i = 0; i < cByte.Length;i++ )
                PassString += cByte[i].ToString(Constant.STR_HexStrFormat);
            return PassString;
        }

    }

    public bool TryParseHex(string str,out byte[] val)
    {
        if (string.IsNullOrEmpty(str))
        {
            val = null;
            return false;
        }
        string tempVal = str;
        // Odd-length text is padded on the left with '0', so "ABC" becomes "0ABC" and parses to
        // {0x0A,0xBC}.
        if (tempVal.Length % 2 == 1)
        {
            tempVal = '0' + tempVal;
        }
      
        val = new byte[tempVal.Length / 2];
        // A pair that does not parse as hex becomes 0x00, so "ZZ12" gives {0x00,0x12}. The method
        // returns false only for null or empty input.
        for (int i = 0; i < tempVal.Length / 2; i++)
        {
            byte tmp;
            if (byte.TryParse(tempVal.Substring(i * 2, 2),
                    NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out tmp))
            {
                val.SetValue(tmp, i);
            }
            else
            {
                val.SetValue((byte)0x00, i);
            }
        }
        return true;
    }

    public string BytesToTrimmedHex(byte[] cByte)
    {
        if (cByte == null)
        {
            return null;
        }
        string PassString = null;
        // Every byte is formatted with STR_HexStrFormat before the two checks below.
        for (int i = 0; i < cByte.Length; i++)
            PassString += cByte[i].ToString(Constant.STR_HexStrFormat);

        // If the hex text equals Res.UsbAllFStr left-padded with 'F' to the same length, the
        // result is empty. Otherwise leading characters are stripped one by one for as long as
        // each equals Res.UsbLing.
        if (PassString == Res.UsbAllFStr.PadLeft(PassString.Length, 'F'))
        {
            PassString = string.Empty;
        }
        else
        {
            int m = 0;
            for (m = 0; m < PassString.Length; m++)
            {
                if (Res.UsbLing!=PassString.Substring(m, 1))
                {
                    break;
                } 
            }
            PassString = PassString.Substring(m);
        }

        return PassString;
    }

    public bool TryParseHexPadded(string str, out byte[] val)
    {
        if (string.IsNullOrEmpty(str))
        {
            val = null;
            return false;
        }
        string tempVal = str;

        // The text is padded on the left with 'F' to 16 characters, so "1234" becomes
        // "FFFFFFFFFFFF1234" and gives 8 bytes: six 0xFF, then 0x12 and 0x34. Longer text is not
        // padded, and an odd length over 16 loses its final character because the byte count is
        // Length/2.
        tempVal = tempVal.PadLeft(16, 'F');

        val = new byte[tempVal.Length / 2];
        for (int i = 0; i < tempVal.Length / 2; i++)
        {
            byte tmp;
            if (byte.TryParse(tempVal.Substring(i * 2, 2),
                    NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out tmp))
            {
                val.SetValue(tmp, i);
            }
            else
            {
                // A pair that does not parse becomes 0x00, as in TryParseHex; the method returns
                // false only for null or empty input.
                val.SetValue((byte)0x00, i);
            }
        }
        return true;
    }

    public RadioCodeplug SortCodeplug(RadioCodeplug tModel)
    {
        // Sorts the given codeplug in place and returns the same object. Each list is replaced by
        // a new List ordered by its id field, and OrderBy is stable, so entries with equal ids
        // keep their relative order.
        RadioCodeplug cModelConfiguration = tModel;

        cModelConfiguration.SetChannels(cModelConfiguration.GetChannels().Cast<DBT_CHANNEL>().OrderBy(p=>p.usChId).ToList());

        cModelConfiguration.SetTwoToneContacts(cModelConfiguration.GetTwoToneContacts().Cast<DBT_2TONE_CONTACT>().OrderBy(p => p.ucParaId).ToList());

        cModelConfiguration.SetTwoToneProperties(cModelConfiguration.GetTwoToneProperties().Cast<DBT_2TONE_PROPERTY>().OrderBy(p => p.ucParaId).ToList());

        cModelConfiguration.SetTwoToneSystems(cModelConfiguration.GetTwoToneSystems().Cast<DBT_2TONE_SYS>().OrderBy(p => p.ucParaId).ToList());

        cModelConfiguration.SetFiveToneAutoAcks(cModelConfiguration.GetFiveToneAutoAcks().Cast<DBT_5TONE_AUTO_ACK>().OrderBy(p => p.ucParaId).ToList());

        cModelConfiguration.SetFiveToneCodeSeqs(cModelConfiguration.GetFiveToneCodeSeqs().Cast<DBT_5TONE_CODE_SEQ>().OrderBy(p => p.ucParaId).ToList());

        cModelConfiguration.SetFiveToneCodeTelegrams(cModelConfiguration.GetFiveToneCodeTelegrams().Cast<DBT_5TONE_CODE_TELEGRAM>().OrderBy(p => p.ucParaId).ToList());

        cModelConfiguration.SetFiveToneContacts(cModelConfiguration.GetFiveToneContacts().Cast<DBT_5TONE_CONTACT>().OrderBy(p => p.ucParaId).ToList());

        cModelConfiguration.SetFiveToneDecodeDefs(cModelConfiguration.GetFiveToneDecodeDefs().Cast<DBT_5TONE_DECODE_DEF>().OrderBy(p => p.ucParaId).ToList());

        cModelConfiguration.SetFiveToneProperties(cModelConfiguration.GetFiveToneProperties().Cast<DBT_5TONE_PROPERTY>().OrderBy(p => p.ucParaId).ToList());

        cModelConfiguration.SetFiveToneSystems(cModelConfiguration.GetFiveToneSystems().Cast<DBT_5TONE_SYS>().OrderBy(p => p.ucParaId).ToList());

        cModelConfiguration.SetAnalogAlarms(cModelConfiguration.GetAnalogAlarms().Cast<DBT_AALARM>().OrderBy(p => p.ucAAlarmId).ToList());

        cModelConfiguration.SetDcgs(cModelConfiguration.GetDcgs().Cast<DBT_DCG>().OrderBy(p => p.ucDcgId).ToList());

        cModelConfiguration.SetDcontacts(cModelConfiguration.GetDcontacts().Cast<DBT_DCONTACT>().OrderBy(p => p.usContactId).ToList());

        cModelConfiguration.SetDigitalAlarms(cModelConfiguration.GetDigitalAlarms().Cast<DBT_DALARM>().OrderBy(p => p.ucDAlarmId).ToList());

        cModelConfiguration.SetPresetSms(cModelConfiguration.GetPresetSms().Cast<DBT_PRESET_SMS>().OrderBy(p => p.ucSmsId).ToList());

        cModelConfiguration.SetRoams(cModelConfiguration.GetRoams().Cast<DBT_ROAM>().OrderBy(p => p.ucRoamId).ToList());

        // The RX group list key is cast to ushort before ordering.
        cModelConfiguration.SetRxGroupLists(cModelConfiguration.GetRxGroupLists().Cast<DBT_RX_GROUP_LIST>().OrderBy(p => (ushort)p.ucRglId).ToList());

        cModelConfiguration.SetScans(cModelConfiguration.GetScans().Cast<DBT_SCAN>().OrderBy(p => p.ucScanId).ToList());

        // Only the zone list itself is ordered by ucZoneId; the channels inside each zone keep
        // their order.
        cModelConfiguration.SetZones(cModelConfiguration.GetZones().Cast<DBT_ZONE>().OrderBy(p => p.ucZoneId).ToList());

        return cModelConfiguration;
    }

    public void SetClampedUIntValue(BFDX.Windows.Forms.ExNumericUpDown tControl,uint iValue)
    {
        // A null control is ignored.
        if (tControl == null)
        {
            return;
        }
        // A value above Maximum or below Minimum sets the control to Maximum. With Minimum 1 and
        // Maximum 100, both 0 and 250 end up as 100, while 50 is set as is.
        if (tControl.Maximum < (decimal)iValue || iValue < tControl.Minimum)
        {
            tControl.Value = tControl.Maximum;
            return;
        }

        tControl.Value = (decimal)iValue;
    }

    public void SetClampedIntValue(BFDX.Windows.Forms.ExNumericUpDown tControl, int iValue)
    {
        if (tControl == null)
        {
            return;
        }
        // Same handling as SetClampedUIntValue for signed values: with Minimum 0 and Maximum 10,
        // both -5 and 20 set 10.
        if (tControl.Maximum < (decimal)iValue || iValue < tControl.Minimum)
        {
            tControl.Value = tControl.Maximum;
            return;
        }

        tControl.Value = (decimal)iValue;
    }

    //设置Cbox的属性
    public void SetComboSelection(ComboBox Cbox, object iValue)
    {
        // A null combo box or value returns without any change, including no dropdown resizing.
        if (Cbox == null || iValue == null)
        {
            return;
        }

        Cbox.SelectedValue = iValue;

        // When no item has the given value, SelectedValue reads back as null and the first item is
        // selected instead.
        if (Cbox.SelectedValue == null)
        {
            Cbox.SelectedIndex = 0;
        }

        AutoSizeDropDown(Cbox);
    }

    //设置Combox元素的下接的CBox的DropDownWidth
    public void AutoSizeDropDown(ComboBox Cbox)
    {
        if (Cbox == null)
        {
            return;
        }

        // The drop-down starts at the control's width and widens to the widest item text plus 16
        // pixels. With Width 120, an item measuring 130 gives 146, while one measuring 100 leaves
        // 120 because 100 is not over 104.
        int maxImgWidth = Cbox.Width;

        Graphics g = Cbox.CreateGraphics();

        for (int i = 0; i < Cbox.Items.Count; i++)
        {
            object item = Cbox.Items[i];

            // Each item is measured through item.ToString() with the combo box font.
            string itemStr = item.ToString();

            Size imgSize = g.MeasureString(itemStr, Cbox.Font).ToSize();

            if (imgSize.Width > maxImgWidth - 16)
            {
                maxImgWidth = imgSize.Width + 16;
            }
        }

        // The Graphics from CreateGraphics is disposed here, after every item has been measured.
        g.Dispose();


        Cbox.DropDownWidth = maxImgWidth;
    }

    public Model GetModelByCode(string strName)
    {
        string strTemp = strName;

        if (strTemp.Equals(LegacyModel.ModelCode))
        {
            return ExtendedModel;
        }

        return ExtendedModel;
    }
}
