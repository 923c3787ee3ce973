using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BFDX.Cryptography;
using BFDX.IO.USB;
using BFDX.TcpUdpCommunication;
using BFDX_Common;
using DM037_V2.Model;
using CommandCode = ListOptions.CommandCode;
using ConfigItemId = ListOptions.ConfigItemId;
using ExtendedConfigItemId = ListOptions.ExtendedConfigItemId;
using ModelKind = ListOptions.ModelKind;
using OptionType = ListOptions.OptionType;
using TransferCommand = ListOptions.TransferCommand;

/// <summary>
/// 通讯类
/// </summary>
public sealed class RadioProgrammer
{
    #region 字段

    private static RSAsvr signatureVerifier;
    public AESsvr AesCipher;
    private static MD5CryptoServiceProvider md5;
    private long fileLength;
    public byte[] ResponseData;
    public UdpCommunication UdpLink;
    private ProUSB usb;
    private bool isUsb;
    /// <summary>
    /// Pause in ms before each success message.
    /// </summary>
    private int delayTime = 800;
    private RadioDataHelper dataHelper = new RadioDataHelper();
    private ConfigCommandBuilder commandBuilder = new ConfigCommandBuilder();
    private RadioDataParser parser = new RadioDataParser();
    private RadioConfigSerializer serializer = new RadioConfigSerializer();
    /// <summary>
    /// UDP reply timeout in ms; Receive never uses less than 2000.
    /// </summary>
    private int receiveTimeout = 2000;

    /// <summary>
    /// Static, so it is shared by all instances and overwritten by the latest failure.
    /// </summary>
    public static string LastError = string.Empty;
    /// <summary>
    /// Page size in bytes; WriteListTable keeps 8 of these for the table header.
    /// </summary>
    public static int BlockSize = 524;
    public static bool VerboseLogging = false;
    private static string rfFileHeader = StringTable.Get(-450143462);
    public static byte[] AesKeyBytes = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
    public static byte[] AesIvBytes = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
    #endregion

    /// <summary>
    /// Each new instance replaces the shared static verifier and MD5 object. AesCipher stays null
    /// until InitAes, so SetAesKey and any nonzero encryption mode need InitAes first.
    /// </summary>
    public RadioProgrammer()
    {
        this.SetIsUsb(DM037.Properties.Settings.Default.IfUSB);
        signatureVerifier = new RSAsvr(StringTable.Get(-450165049));

        md5 = new MD5CryptoServiceProvider();
    }

    public ProUSB GetUsb()
    {
        return usb;
    }

    public void SetUsb(ProUSB a)
    {
        this.usb = a;
    }

    public bool GetIsUsb()
    {
        return isUsb;
    }

    public void SetIsUsb(bool a)
    {
        isUsb = a;
    }

    public void InitAes()
    {
        AesCipher = new AESsvr();
        // The IV is set once per cipher; only the key changes with the password.
        this.AesCipher.IV = Convert.FromBase64String(StringTable.Get(-450165311));
    }

    /// <summary>
    /// Returns null when InitAes has not run or the input is null.
    /// </summary>
    public byte[] Decrypt(byte[] a)
    {
        if (AesCipher == null)
        {
            return null;
        }
        if (a == null)
        {
            return null;
        }
        return AesCipher.Decrypt(a);
    }

    /// <summary>
    /// Returns null when InitAes has not run or the input is null.
    /// </summary>
    public byte[] Encrypt(byte[] a)
    {
        if (AesCipher == null)
        {
            return null;
        }
        if (a == null)
        {
            return null;
        }
        return AesCipher.Encrypt(a);
    }

    public void OpenUdp()
    {
        UdpLink = new UdpCommunication(NetworkHelper.ResolveAddress(RadioDataHelper.LocalAddress), RadioDataHelper.DefaultPort, RadioDataHelper.LocalAddress);
        UdpLink.ReceivedDatagram += new UdpEvent(OnDatagramReceived);
    }

    /// <summary>
    /// Only the latest datagram is kept; a second one that arrives before the first is read
    /// replaces it.
    /// </summary>
    private void OnDatagramReceived(object sender, UdpEventArgs e)
    {
        ResponseData = e.udpMsg.ReceiveMessage;
    }

    /// <summary>
    /// With no USB device or no UDP link the frame is dropped without notice. The following Receive
    /// then yields no reply, and the command fails in ParseResponse.
    /// </summary>
    public void Send(byte[] a)
    {
        if (GetIsUsb())
        {
            if (this.GetUsb() != null)
            {
                this.GetUsb().Transmit(a);
            }
        }
        else
        {
            if (UdpLink != null)
            {
                UdpLink.UdpSend(a);
            }
        }
    }

    /// <summary>
    /// Polls until the datagram handler stores a reply or the time runs out. Any non-null
    /// ResponseData ends the wait. That is why every command clears ResponseData before sending:
    /// otherwise a reply left over from an earlier command would be taken as the answer. The
    /// TickCount difference stays correct across its wrap to negative because int subtraction is
    /// unchecked.
    /// </summary>
    public void WaitResponse(int a)
    {
        var num = Environment.TickCount;
        while (Environment.TickCount - num < a)
        {
            if (ResponseData != null)
            {
                return;
            }
            // DoEvents processes queued window messages, including user input, while waiting, so
            // UI handlers can run during a transfer.
            Application.DoEvents();
        }
    }

    /// <summary>
    /// Same wait with no early exit; used for the pause before each final success message.
    /// </summary>
    public static void Delay(int a)
    {
        var num = Environment.TickCount;
        while (Environment.TickCount - num < a)
        {
            Application.DoEvents();
        }
    }

    /// <summary>
    /// The timeout applies only to UDP. The USB path hands ResponseData to ProUSB.Receive and
    /// relies on that call for any waiting.
    /// </summary>
    public void Receive()
    {
        if (GetIsUsb() == false)
        {
            if (UdpLink != null)
            {
                // Timeouts below 2000 ms are raised to 2000; CreateFile raises it to 10000 for one
                // exchange.
                if (this.receiveTimeout < 2000)
                {
                    receiveTimeout = 2000;
                }
                this.WaitResponse(this.receiveTimeout);
            }
        }
        else
        {
            if (this.GetUsb() != null)
            {
                this.GetUsb().Receive(ref ResponseData);
            }
        }
    }

    /// <summary>
    /// Builds one request frame. When mode is nonzero the payload is encrypted first, so the length
    /// field and the CRC describe the ciphertext, and AesCipher must already exist and hold the
    /// session key. The CRC input is command, mode, the length in BitConverter (machine) byte
    /// order, then the payload. This matches the part of the frame that ParseResponse checks from
    /// byte 4 on. Example: a 4-byte payload in mode 0 gives an 8-byte CRC input of cmd, 0, 4, 0
    /// followed by the four payload bytes.
    /// </summary>
    public byte[] BuildMessage(CommandCode a, byte mode, byte[] by)
    {
        var sPara = default(DBT_COMMCMD);
        // Must equal the prefix that ParseResponse accepts (42330), or every reply to this frame
        // is compared against a different value.
        sPara.usFramePrefix = 42330;
        sPara.ucEncyptMode = mode;
        if (mode != 0)
        {
            by = this.AesCipher.Encrypt(by);
        }
        sPara.usParaLen = (ushort)by.Length;
        sPara.ucCpsCmd = (byte)a;
        byte[] array = new byte[by.Length + 4];
        array[0] = (byte)a;
        array[1] = sPara.ucEncyptMode;
        byte[] bytes = BitConverter.GetBytes(sPara.usParaLen);
        bytes.CopyTo(array, 2);
        by.CopyTo(array, 4);
        sPara.usCrcResult = Checksum.Crc16(array);
        sPara.ucnPara = by;
        return this.serializer.SerializeCommCommand(sPara);
    }

    /// <summary>
    /// Returns false without touching relhCps or model when the signature check fails. relhCps
    /// takes the model's HightVer flag.
    /// </summary>
    public bool ReadDeviceModel(Form frm, ref bool relhCps, ref Model model)
    {
        bool flag = false;
        if (VerifySignature(frm))
        {
            if (!this.SetWorkMode(frm, TransferCommand.SETWORKMODE_PROGRAM_R_W_MODE, 0, false))
            {
                return false;
            }
            var dBT_PRODUCT_INFO = default(DBT_PRODUCT_INFO);
            if (this.ReadProductInfo(frm, ref dBT_PRODUCT_INFO, 0))
            {
                model = this.dataHelper.FindModelByDeviceBytes(dBT_PRODUCT_INFO.ucnDeviceInfo);
                relhCps = model != null && model.HightVer;
                if (model == null)
                {
                    BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450154305)]);
                    return false;
                }
            }
            else
            {
                BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450154427)]);
                return false;
            }
            if (!this.SetWorkMode(frm, TransferCommand.SETWORKMODE_WORK, 0, false))
            {
                return false;
            }
            flag = true;
        }
        return flag;
    }

    /// <summary>
    /// Returns null when the signature check fails, the work mode cannot be set or the model is
    /// unknown. The final switch back to work mode is not checked.
    /// </summary>
    public Model ReadDeviceModel(Form frm)
    {
        Model result = null;
        if (VerifySignature(frm))
        {
            if (!this.SetWorkMode(frm, TransferCommand.SETWORKMODE_PROGRAM_R_W_MODE, 0, false))
            {
                return null;
            }
            var dBT_PRODUCT_INFO = default(DBT_PRODUCT_INFO);
            if (this.ReadProductInfo(frm, ref dBT_PRODUCT_INFO, 0))
            {
                result = this.dataHelper.FindModelByDeviceBytes(dBT_PRODUCT_INFO.ucnDeviceInfo);
            }
            this.SetWorkMode(frm, TransferCommand.SETWORKMODE_WORK, 0, false);
            return result;
        }
        return result;
    }

    /// <summary>
    /// Reads every supported table into a new codeplug using encryption mode 2, so the password
    /// must match the device's. Tables run from 1 to MaxCPSID. List tables are read page by page
    /// after a count query; the others are read in one request.
    /// </summary>
    public bool ReadCodeplug(Form frm, BackgroundWorker back, ref RadioCodeplug codeplug, string password)
    {
        this.SetAesKey(password);
        bool flag = false;
        back.ReportProgress(1);
        if (this.SetWorkMode(frm, TransferCommand.SETWORKMODE_PROGRAM_R_W_MODE, 2, false))
        {
            var dBT_PRODUCT_INFO = default(DBT_PRODUCT_INFO);
            if (this.ReadProductInfo(frm, ref dBT_PRODUCT_INFO, 2))
            {
                var model = dataHelper.FindModelByDeviceBytes(dBT_PRODUCT_INFO.ucnDeviceInfo);
                codeplug = new RadioCodeplug(model);
                var factory = new OptionalFunctionFactory();
                codeplug.SetOptionalFunction(factory.ParseOptionalFunction(dBT_PRODUCT_INFO.ucnDeviceInfo[7]));
                if (model == null)
                {
                    BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450154305)]);
                    return false;
                }
            }
            else
            {
                BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450154427)]);
                return false;
            }
            int maxCPSID = codeplug.GetModel().MaxCPSID;
            for (int tableId = 1; tableId <= maxCPSID; tableId++)
            {
                if (this.IsTableSupported(tableId, codeplug.GetModel().HightVer, codeplug.GetModel().IsR7F))
                {
                    int num = 1;
                    int itemCount = 1;
                    if (this.IsListTable(tableId, codeplug.GetModel().HightVer))
                    {
                        itemCount = this.ReadItemCount(frm, (byte)tableId, 2);
                        if (itemCount == -1)
                        {
                            return false;
                        }
                    }
                    ushort start = 0;
                    ushort next = 0;
                    // Progress is 1 + 2 × table id, so table 20 reports 41; the final 100 comes
                    // only after the loop.
                    num += 2 * tableId;
                    // For list tables, pages are read until next reaches itemCount, and each reply
                    // sets next to its start plus the items it carried. Example: 50 items, 20 per
                    // reply, are read at 0, 20 and 40, and next ends at 50. A list table whose
                    // count is 0 is not read at all. Non-list tables keep itemCount 1 and leave
                    // after one read.
                    while (itemCount == 1 || next <= itemCount - 1)
                    {
                        if (!this.ReadTable(frm, (byte)tableId, codeplug, start, ref next, 2))
                        {
                            BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450165266)]);
                            return false;
                        }
                        if (itemCount == 1)
                        {
                            break;
                        }
                        start = next;
                    }
                    back.ReportProgress(num);
                }
            }
        }
        else
        {
            ShowError(frm, null);
            return flag;
        }

        if (this.SetWorkMode(frm, TransferCommand.SETWORKMODE_WORK, 2, false))
        {
            back.ReportProgress(100);
            Delay(this.delayTime);
            BFDX_MessageBox.DefaultMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450165253)]);
            flag = true;
        }
        return flag;
    }

    /// <summary>
    /// Ids below 25 always use ConfigItemId. From 25 on, high-version models use
    /// ExtendedConfigItemId while the others keep ConfigItemId, so the same number can name
    /// different tables.
    /// </summary>
    public bool IsListTable(int a, bool highVersion)
    {
        if (a < 25)
        {
            return this.IsListConfigItem((ConfigItemId)a);
        }
        if (highVersion)
        {
            return this.IsListExtendedItem((ExtendedConfigItemId)a);
        }
        return this.IsListConfigItem((ConfigItemId)a);
    }

    /// <summary>
    /// The R7F rule comes before highVersion: R7F keeps every table except 31 to 41. Other
    /// high-version models also drop table 11. Low-version non-R7F models support every id.
    /// Example: id 11 is true for R7F, false for another high-version model and true for a
    /// low-version one.
    /// </summary>
    public bool IsTableSupported(int a, bool highVersion, bool isR7F)
    {
        if (isR7F)
        {
            if (a == 11)
            {
                return true;
            }
            if (a <= 30 || a >= 42)
            {
                return true;
            }
            return false;
        }
        if (highVersion)
        {
            if (a == 11)
            {
                return false;
            }
            if (a > 30 && a < 42)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// List tables are read with a count query and in pages; the rest are one-item records. Ids not
    /// named here give false.
    /// </summary>
    private bool IsListConfigItem(ConfigItemId a)
    {
        var result = false;
        switch (a)
        {
            case ConfigItemId.CPS_DB_ID_DAL:
            case ConfigItemId.CPS_DB_ID_AAL:
            case ConfigItemId.CPS_DB_ID_SL:
            case ConfigItemId.CPS_DB_ID_RL:

            case ConfigItemId.CPS_DB_ID_DEL:
            case ConfigItemId.CPS_DB_ID_CG:
            case ConfigItemId.CPS_DB_ID_CL:
            case ConfigItemId.CPS_DB_ID_RXGL:
            case ConfigItemId.CPS_DB_ID_PML:

            case ConfigItemId.CPS_DB_ID_TTS:
            case ConfigItemId.CPS_DB_ID_TTCL:
            case ConfigItemId.CPS_DB_ID_TTF:
            case ConfigItemId.CPS_DB_ID_FTCS:
            case ConfigItemId.CPS_DB_ID_FTCM:

            case ConfigItemId.CPS_DB_ID_FTDD:
            case ConfigItemId.CPS_DB_ID_FTAA:
            case ConfigItemId.CPS_DB_ID_FTS:
            case ConfigItemId.CPS_DB_ID_FTCL:
            case ConfigItemId.CPS_DB_ID_FTF:

            case ConfigItemId.CPS_DB_ID_ZL:
            case ConfigItemId.CPS_DB_ID_CHL:
            case ConfigItemId.CPS_DB_ID_TEL:
                result = true;
                break;
            case ConfigItemId.CPS_DB_ID_PI:
            case ConfigItemId.CPS_DB_ID_II:
            case ConfigItemId.CPS_DB_ID_W_PK:
            case ConfigItemId.CPS_DB_ID_GS:
            case ConfigItemId.CPS_DB_ID_UI:
            case ConfigItemId.CPS_DB_ID_BS:
            case ConfigItemId.CPS_DB_ID_MENU:
            case ConfigItemId.CPS_DB_ID_GPS:
            case ConfigItemId.CPS_DB_ID_BLUETOOTH:
            case ConfigItemId.CPS_DB_ID_PS:
            case ConfigItemId.CPS_DB_ID_GPIO:
            case ConfigItemId.CPS_DB_ID_RC:
            case ConfigItemId.CPS_DB_ID_PD:
            case ConfigItemId.CPS_DB_ID_LW:
            case ConfigItemId.CPS_DB_ID_SCAN:
            case ConfigItemId.CPS_DB_ID_ROAM:
            case ConfigItemId.CPS_DB_ID_DB:
            case ConfigItemId.CPS_DB_ID_DE:
            case ConfigItemId.CPS_DB_ID_FTSS:
            case ConfigItemId.CPS_DB_ID_R_PK:
                result = false;
                break;
        }
        return result;
    }

    /// <summary>
    /// Any id not named here is treated as a one-item table.
    /// </summary>
    private bool IsListExtendedItem(ExtendedConfigItemId a)
    {
        var result = false;
        switch (a)
        {
            default:
                break;

            case ExtendedConfigItemId.CPS_DB_ID_FTSS_EX:
                result = false;
                break;

            case ExtendedConfigItemId.CPS_DB_ID_DEL_B:
            case ExtendedConfigItemId.CPS_DB_ID_DEL_C:
            case ExtendedConfigItemId.CPS_DB_ID_CG_EX:
            case ExtendedConfigItemId.CPS_DB_ID_CL_EX:
            case ExtendedConfigItemId.CPS_DB_ID_RXGL_EX:
            case ExtendedConfigItemId.CPS_DB_ID_PML_EX:
            case ExtendedConfigItemId.CPS_DB_ID_TTS_EX:
            case ExtendedConfigItemId.CPS_DB_ID_TTCL_EX:
            case ExtendedConfigItemId.CPS_DB_ID_TTF_EX:
            case ExtendedConfigItemId.CPS_DB_ID_FTCS_EX:
            case ExtendedConfigItemId.CPS_DB_ID_FTCM_EX:
            case ExtendedConfigItemId.CPS_DB_ID_FTDD_EX:
            case ExtendedConfigItemId.CPS_DB_ID_FTAA_EX:
            case ExtendedConfigItemId.CPS_DB_ID_FTS_EX:
            case ExtendedConfigItemId.CPS_DB_ID_FTCL_EX:
            case ExtendedConfigItemId.CPS_DB_ID_FTF_EX:
            case ExtendedConfigItemId.CPS_DB_ID_ZL_EX:
            case ExtendedConfigItemId.CPS_DB_ID_CHL_EX:
            case ExtendedConfigItemId.CPS_DB_ID_TEL_EX:
                result = true;
                break;
        }

        return result;
    }

    /// <summary>
    /// Returns -1 on any failure, so callers can tell a failure from a count of 0. The reply must
    /// echo the table id with option type 3.
    /// </summary>
    private int ReadItemCount(Form frm, byte a, byte mode)
    {
        int result = -1;
        byte[] request = commandBuilder.BuildOptionCommand(a, OptionType.QueryCount);
        ResponseData = null;

        byte[] msg = this.BuildMessage(CommandCode.CC_IND_DB_OPER, mode, request);

        Send(msg);

        Receive();

        byte[] _Ack = new byte[BlockSize];

        CommandCode _CpsCmd = CommandCode.CC_IND_CMD_NUM;

        if (this.ParseResponse(frm, ResponseData, ref _Ack, ref _CpsCmd))
        {
            DBT_COMMData _DBT_COMMData = parser.ParseCommData(_Ack);

            if (_DBT_COMMData.ucTableId == a && _DBT_COMMData.ucOptType == 3)
            {
                result = _DBT_COMMData.usItemTotalNum;
            }
        }

        return result;
    }

    /// <summary>
    /// High-version models are checked for identity and optional functions in plain mode 0. The
    /// device then returns to work mode and enters write mode with the chosen encryption mode.
    /// Low-version models enter write mode directly and are checked there. When flag is false,
    /// myobject must be the password string; when true, the caller has already set the key.
    /// </summary>
    public bool WriteCodeplug(Form frm, BackgroundWorker back, ModelKind kind, RadioCodeplug model, object myobject, byte mode, bool flag)
    {
        bool ready = false;
        int num2 = 1;
        back.ReportProgress(1);

        bool hightVer = model.GetModel().HightVer;
        if (hightVer)
        {
            if (!this.SetWorkMode(frm, TransferCommand.SETWORKMODE_PROGRAM_R_W_MODE, 0, false))
            {
                return false;
            }
            var dBT_PRODUCT_INFO = default(DBT_PRODUCT_INFO);

            if (this.ReadProductInfo(frm, ref dBT_PRODUCT_INFO, 0))
            {
                var deviceModel = dataHelper.FindModelByDeviceBytes(dBT_PRODUCT_INFO.ucnDeviceInfo);
                OptionalFunction deviceFunction = OptionalFunctionFactory.None;
                if (deviceModel != null && deviceModel.HasOptionFunction)
                {
                    var factory = new OptionalFunctionFactory();
                    deviceFunction = factory.ParseOptionalFunction(dBT_PRODUCT_INFO.ucnDeviceInfo[7]);
                }
                RadioCodeplug model2 = dataHelper.CreateCodeplug(deviceModel, deviceFunction);

                // The connected device must report the same model code as the codeplug.
                if (model2.GetModel() == null || (model2.GetModel() != null && model2.GetModel().ModelCode != model.GetModel().ModelCode))
                {
                    BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450154305)]);
                    return false;
                }
                if (model.GetProductInfo().usRfFreqLow != dBT_PRODUCT_INFO.usRfFreqLow && model.GetProductInfo().usRfFreqHigh != dBT_PRODUCT_INFO.usRfFreqHigh)
                {
                    BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450154424)]);
                    return false;
                }
                if (model2.GetModel().HasOptionFunction)
                {
                    var oldFunction = model.GetOptionalFunction();

                    var newFunction = model2.GetOptionalFunction();

                    string errMsg;
                    if (!this.CheckOptionalFunction(oldFunction, newFunction, out errMsg))
                    {
                        BFDX_MessageBox.ErrorMessage(frm, errMsg);
                        return false;
                    }
                }
            }
            else
            {
                BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450154427)]);
                return false;
            }
            if (!this.SetWorkMode(frm, TransferCommand.SETWORKMODE_WORK, 0, false))
            {
                return false;
            }
            // The key is installed only now because the next SetWorkMode frame is the first one
            // built with the caller's encryption mode; earlier frames use mode 0.
            if (!flag)
            {
                this.SetAesKey((string)myobject);
            }
            if (!this.SetWorkMode(frm, TransferCommand.SETWORKMODE_PROGRAM_W_MODE, mode, false))
            {
                BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450165260)]);
                return false;
            }
            ready = true;
        }
        else
        {
            if (!flag)
            {
                this.SetAesKey((string)myobject);
            }
            back.ReportProgress(1);
            // Low-version codeplugs are sorted before any table is built from them.
            model = dataHelper.SortCodeplug(model);
            if (this.SetWorkMode(frm, TransferCommand.SETWORKMODE_PROGRAM_W_MODE, mode, false))
            {
                var dBT_PRODUCT_INFO2 = default(DBT_PRODUCT_INFO);

                if (this.ReadProductInfo(frm, ref dBT_PRODUCT_INFO2, mode))
                {
                    var model3 = dataHelper.FindModelByDeviceBytes(dBT_PRODUCT_INFO2.ucnDeviceInfo);

                    if (model3 == null || (model3 != null && model3.ModelCode != model.GetModel().ModelCode))
                    {
                        BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450154305)]);
                        return false;
                    }
                    if (model.GetProductInfo().usRfFreqLow != dBT_PRODUCT_INFO2.usRfFreqLow && model.GetProductInfo().usRfFreqHigh != dBT_PRODUCT_INFO2.usRfFreqHigh)
                    {
                        BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450154424)]);
                        return false;
                    }
                }
                else
                {
                    BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450154427)]);
                    return false;
                }
                // In mode 3 both key tables are overwritten with the hash of an empty password,
                // always in mode 3, before any other table.
                if (mode == 3)
                {
                    ConfigItemId keyTable = ConfigItemId.CPS_DB_ID_R_PK;
                    byte[] PDL = ComputeKeyHash(string.Empty);

                    if (!this.WriteTable(frm, (byte)keyTable, 1, 0, PDL.Length, PDL, 3, hightVer))
                    {
                        BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450154402)]);
                        return false;
                    }

                    keyTable = ConfigItemId.CPS_DB_ID_W_PK;
                    byte[] SU = ComputeKeyHash(string.Empty);

                    if (!this.WriteTable(frm, (byte)keyTable, 1, 0, SU.Length, SU, 3, hightVer))
                    {
                        BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450154402)]);
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
            ready = true;
        }

        if (ready)
        {
            // Tables 1 to 4 are never written here. Progress rises by 2 for each supported table.
            for (int mtc = model.GetModel().MaxCPSID, tableId = 5; tableId <= mtc; tableId++)
            {
                if (this.IsTableSupported(tableId, model.GetModel().HightVer, model.GetModel().IsR7F))
                {
                    int itemCount = 1;
                    byte[] SU = null;
                    num2 += 2;
                    if (this.IsListTable(tableId, model.GetModel().HightVer))
                    {
                        // A list table is cleared before writing so the device holds only the rows
                        // sent now; a failed clear aborts the whole write.
                        if (ClearTable(frm, (byte)tableId, mode))
                        {
                            if (!this.WriteListTable(frm, model, (byte)tableId, mode))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            BFDX_MessageBox.DefaultMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450165375)]);
                            return false;
                        }
                    }
                    else
                    {
                        SU = commandBuilder.ReadConfigItem((byte)tableId, model, 0, ref itemCount);

                        // A one-item table with no data in the codeplug is skipped and reports no
                        // progress.
                        if (SU == null)
                        {
                            continue;
                        }

                        if (!this.WriteTable(frm, (byte)tableId, itemCount, 0, SU.Length, SU, mode, hightVer))
                        {
                            BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450154402)]);
                            return false;
                        }
                    }

                    back.ReportProgress(num2);
                }
            }
        }
        else
        {
            ShowError(frm, null);
            return false;
        }

        if (this.SetWorkMode(frm, TransferCommand.SETWORKMODE_WORK, mode, false))
        {
            back.ReportProgress(100);
            Delay(this.delayTime);
            BFDX_MessageBox.DefaultMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450154389)]);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Here a is the codeplug's function and the parameter named oldFunction is the device's, in
    /// the order WriteCodeplug passes them. A null on either side becomes
    /// OptionalFunctionFactory.None. Only the first ASCII character of each code is compared, and
    /// equal codes pass at once. A GPS, Bluetooth or MPower feature in the codeplug that the device
    /// lacks is rejected by name. Otherwise the codeplug code must contain every bit of the device
    /// code. Example: 0x43 against 0x41 passes because 0x43 &amp; 0x41 == 0x41. 0x41 against 0x43
    /// fails and lists the features the codeplug lacks.
    /// </summary>
    private bool CheckOptionalFunction(OptionalFunction a, OptionalFunction oldFunction, out string errMsg)
    {
        errMsg = string.Empty;

        #region 处理空变量
        if (a == null)
        {
            a = OptionalFunctionFactory.None;
        }

        if (oldFunction == null)
        {
            oldFunction = OptionalFunctionFactory.None;
        }
        #endregion
        var bytes = Encoding.ASCII.GetBytes(a.Code);
        var bytes2 = Encoding.ASCII.GetBytes(oldFunction.Code);
        int num = bytes[0];
        int num2 = bytes2[0];
        if (num == num2)
        {
            return true;
        }

        if (a.GPSFunction && oldFunction.GPSFunction == false)
        {
            errMsg = string.Format(RadioDataHelper.LabelTexts[StringTable.Get(-450165350)], RadioDataHelper.LabelTexts[StringTable.Get(-450105903)]);
            return false;
        }

        if (a.BluetoothFunction && !oldFunction.BluetoothFunction)
        {
            errMsg = string.Format(RadioDataHelper.LabelTexts[StringTable.Get(-450165350)], RadioDataHelper.LabelTexts[StringTable.Get(-450105878)]);
            return false;
        }

        if (a.MPowerFunction && !oldFunction.MPowerFunction)
        {
            errMsg = string.Format(RadioDataHelper.LabelTexts[StringTable.Get(-450165350)], RadioDataHelper.LabelTexts[StringTable.Get(-450105881)]);
            return false;
        }

        if ((num & num2) == num2)
        {
            return true;
        }
        errMsg = string.Format(StringTable.Get(-450165353), RadioDataHelper.LabelTexts[StringTable.Get(-450165315)], this.ComposeMissingFunctions(a, oldFunction), RadioDataHelper.LabelTexts[StringTable.Get(-450165322)]);

        return false;
    }

    /// <summary>
    /// Lists the features present in oldFunction and absent in a; trailing '、' characters are
    /// trimmed from the result.
    /// </summary>
    private string ComposeMissingFunctions(OptionalFunction a, OptionalFunction oldFunction)
    {
        string text = string.Empty;
        if (oldFunction.GPSFunction && !a.GPSFunction)
        {
            text = text + RadioDataHelper.LabelTexts[StringTable.Get(-450105903)] + StringTable.Get(-450165437);
        }
        if (oldFunction.BluetoothFunction && !a.BluetoothFunction)
        {
            text += RadioDataHelper.LabelTexts[StringTable.Get(-450105878)];
        }
        if (oldFunction.MPowerFunction && !a.MPowerFunction)
        {
            text += RadioDataHelper.LabelTexts[StringTable.Get(-450105881)];
        }
        return text.TrimEnd(new[]
        {
            '、'
        });
    }

    /// <summary>
    /// Success needs a reply that echoes the table id with option type 2 and a remaining total of
    /// 0; any other reply returns false.
    /// </summary>
    public bool ClearTable(Form frm, byte b, byte MODE)
    {
        bool result = false;
        byte[] _tmpFileName = commandBuilder.BuildOptionCommand(b, OptionType.Clear);
        ResponseData = null;
        byte[] _TempData = this.BuildMessage(CommandCode.CC_IND_DB_OPER, MODE, _tmpFileName);

        Send(_TempData);
        Receive();

        byte[] _Ack = new byte[BlockSize];
        CommandCode _CpsCmd = CommandCode.CC_IND_CMD_NUM;
        if (this.ParseResponse(frm, ResponseData, ref _Ack, ref _CpsCmd))
        {
            DBT_COMMData _DBT_COMMData = parser.ParseCommData(_Ack);

            if (_DBT_COMMData.ucTableId == b && _DBT_COMMData.ucOptType == 2 && _DBT_COMMData.usItemTotalNum == 0)
            {
                result = true;
            }
            else
            {
                result = false;
            }
        }

        return result;
    }

    /// <summary>
    /// Uses encryption mode 3 throughout. A length of 0 stands for both a missing file and a failed
    /// query. The target file is created or truncated before the first block, so an aborted read
    /// leaves a partial file.
    /// </summary>
    public bool ReadFileFromDevice(Form frm, BackgroundWorker back, ushort fileId, string password, string path)
    {
        bool flag = false;
        this.SetAesKey(password);
        back.ReportProgress(1);
        if (this.SetWorkMode(frm, TransferCommand.SETWORKMODE_READ_FILE, 3, false))
        {
            int length = (int)this.ReadFileLength(frm, fileId);
            if (length == 0)
            {
                BFDX_MessageBox.DefaultMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450165414)]);
                return false;
            }
            using (var fileStream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                var block = default(FileBlockModel);
                block.ucOffset = 0u;
                do
                {
                    // Each request asks for the block at the running offset. A block size of 0
                    // means the read failed.
                    block = this.ReadFileBlockData(frm, block.ucOffset);
                    if (block.ucBlockSize == 0)
                    {
                        BFDX_MessageBox.DefaultMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450165417)]);
                        return false;
                    }
                    fileStream.Write(block.ucDataBlock, 0, (int)block.ucBlockSize);
                    block.ucOffset = block.ucOffset + block.ucBlockSize;
                    fileStream.Position = (long)block.ucOffset;
                    back.ReportProgress((int)(block.ucOffset * 100u) / length);
                }
                while ((long)block.ucOffset < length);
            }
            if (this.SetWorkMode(frm, TransferCommand.SETWORKMODE_WORK, 3, false))
            {
                back.ReportProgress(100);
                Delay(this.delayTime);
                BFDX_MessageBox.DefaultMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450165408)]);
                flag = true;
            }
        }
        else
        {
            ShowError(frm, null);
        }
        return flag;
    }

    /// <summary>
    /// Uses mode 1 throughout. Each file is announced with CreateFile and then sent in 256-byte
    /// chunks at increasing offsets. Example: a 600-byte file goes as 256 at 0, 256 at 256 and 88
    /// at 512. A zero-length file still sends one empty chunk, because the loop is do-while. A
    /// missing file shows an error, and the loop moves on to the next file.
    /// </summary>
    public bool WriteFilesToDevice(Form frm, BackgroundWorker back, FileInfo[] zipFiles, string password, bool ifshow)
    {
        bool flag = false;
        this.SetAesKey(password);
        back.ReportProgress(1);
        if (this.SetWorkMode(frm, TransferCommand.SETWORKMODE_WRITE_FILE, 1, false))
        {
            for (int i = 0; i < zipFiles.Length; i++)
            {
                if (File.Exists(zipFiles[i].FullName))
                {
                    using (var fileStream = new FileStream(zipFiles[i].FullName, FileMode.OpenOrCreate, FileAccess.Read))
                    {
                        this.fileLength = (int)fileStream.Length;
                        int num3 = 0;
                        if (!this.CreateFile(frm, zipFiles[i].Name, this.fileLength))
                        {
                            return false;
                        }
                        byte[] these_bytes;
                        do
                        {
                            these_bytes = this.ReadChunk(fileStream, num3, 256, zipFiles[i].FullName);
                            int count2 = these_bytes.Length;
                            if (!this.WriteFileBlock(frm, (ushort)count2, (uint)num3, these_bytes))
                            {
                                BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450165379)]);
                                return false;
                            }
                            num3 += these_bytes.Length;
                        }
                        while (num3 < this.fileLength);
                    }
                }
                else
                {
                    BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450165386)]);
                }
                // Reported after each file as i / count × 100, so the last file reports below 100;
                // 100 follows the switch back to work mode.
                back.ReportProgress((int)((double)i / (double)(zipFiles.Length) * 100d));
            }
            if (this.SetWorkMode(frm, TransferCommand.SETWORKMODE_WORK, 1, false))
            {
                back.ReportProgress(100);
                Delay(this.delayTime);
                if (ifshow)
                {
                    BFDX_MessageBox.DefaultMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450165501)]);
                }
                flag = true;
            }
        }
        else
        {
            ShowError(frm, null);
        }
        return flag;
    }

    public int GetMaxTableId(bool relh)
    {
        if (relh)
        {
            return 44;
        }
        return 42;
    }

    public bool[] CreateTableFlags(int maxtable, bool relh)
    {
        bool[] array = new bool[maxtable];
        return array;
    }

    /// <summary>
    /// Returns a shorter array at the end of the file, and 0 bytes when offset is at or past the
    /// end; callers use the returned length, not len.
    /// </summary>
    private byte[] ReadChunk(FileStream fs, int offset, int len, string indexpath)
    {
        var array = new byte[len];
        fs.Position = offset;
        int num = fs.Read(array, 0, len);
        if (num < len)
        {
            byte[] array2 = new byte[num];
            Array.Copy(array, 0, array2, 0, num);
            return array2;
        }
        return array;
    }

    /// <summary>
    /// Sends a list table in pages of perBlock items, each page holding at most BlockSize - 8 bytes
    /// of item data. The first ReadConfigItem call only supplies the item size and the total count.
    /// Example: with BlockSize 524 and 64-byte items, perBlock is 516 / 64 = 8, so 20 items go out
    /// as 8 at start 0, 8 at start 8 and 4 at start 16. Exactly 16 items go out as 8 and 8, because
    /// the loop stops once remaining equals perBlock.
    /// </summary>
    public bool WriteListTable(Form frm, RadioCodeplug codeplug, byte tableId, byte mode)
    {
        int index = 0;
        ushort start = 0;
        int count = 0;
        bool hightVer = codeplug.GetModel().HightVer;
        byte[] item = commandBuilder.ReadConfigItem(tableId, codeplug, 0, ref count);
        if (item == null)
        {
            // A table the codeplug has no data for counts as written.
            return true;
        }
        int itemSize = item.Length;
        ushort perBlock = (ushort)((BlockSize - 8) / itemSize);
        byte[] block;
        int position;
        if (count > perBlock)
        {
            int remaining = count;
            for (; remaining > perBlock; remaining -= perBlock)
            {
                position = 0;
                block = new byte[perBlock * itemSize];
                for (int i = 0; i < perBlock; i++)
                {
                    item = commandBuilder.ReadConfigItem(tableId, codeplug, index, ref count);
                    item.CopyTo(block, position * itemSize);
                    index++;
                    position++;
                }
                if (!this.WriteTable(frm, tableId, (int)perBlock, start, itemSize, block, mode, hightVer))
                {
                    BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450154402)]);
                    return false;
                }
                // The next page starts at the first item not yet sent.
                start = (ushort)index;
            }
            position = 0;
            block = new byte[remaining * itemSize];
            for (int i = 0; i < remaining; i++)
            {
                item = commandBuilder.ReadConfigItem(tableId, codeplug, index, ref count);
                item.CopyTo(block, position * itemSize);
                index++;
                position++;
            }
            if (!this.WriteTable(frm, tableId, remaining, start, itemSize, block, mode, hightVer))
            {
                BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450154402)]);
                return false;
            }
        }
        else
        {
            // Everything fits in one page starting at item 0. A count of 0 still sends one write
            // with an empty block.
            start = 0;
            block = new byte[count * itemSize];
            for (int i = 0; i < count; i++)
            {
                try
                {
                    item = commandBuilder.ReadConfigItem(tableId, codeplug, index, ref count);
                    item.CopyTo(block, index * itemSize);
                    index++;
                }
                catch (Exception)
                {
                }
            }
            if (!this.WriteTable(frm, tableId, count, start, itemSize, block, mode, hightVer))
            {
                BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450154402)]);
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// The requested work mode goes in byte 0 of a 4-byte payload, and mode is the encryption mode
    /// of the frame. The ack carries the command in byte 0 and the status in byte 1.
    /// </summary>
    public bool SetWorkMode(Form frm, TransferCommand workMode, byte mode, bool unused)
    {
        bool flag = false;
        ResponseData = null;
        byte[] data = new byte[4];
        data[0] = (byte)workMode;
        byte[] msg = this.BuildMessage(CommandCode.CC_IND_SET_WORK_MODE, mode, data);
        Send(msg);
        Receive();
        byte[] ack = new byte[4];
        CommandCode notype = CommandCode.CC_IND_CMD_NUM;
        if (this.ParseResponse(frm, ResponseData, ref ack, ref notype))
        {
            if (this.CheckCommonAck(frm, ack))
            {
                flag = true;
            }
            else
            {
                flag = false;
            }
        }
        else
        {
            flag = false;
        }
        return flag;
    }

    #region RSA验证
    /// <summary>
    /// 接收签名验证
    /// </summary>
    public bool VerifySignature(Form frm)
    {
        // Sends the same challenge up to three times. On the first two attempts a missing reply is
        // retried silently. On the third the reply is parsed even when null, with the error flag
        // set, so the failure reaches LastError and ShowError. The first reply that parses is
        // final: the signature must match the expected data or be accepted by LicenseCheck,
        // otherwise an error is shown and no retry follows.
        bool ifproper = false;
        byte[] signedData;
        byte[] challenge = LicenseCheck.GetChallenge();
        for (int i = 0; i < 3; i++)
        {
            ResponseData = null;
            byte[] cmd = this.BuildMessage(CommandCode.CC_IND_SIGNATURE_VERIFY, 0, challenge);
            Send(cmd);
            Receive();
            if (ResponseData != null || i >= 2)
            {
                signedData = new byte[128];
                if (2 == i)
                {
                    ifproper = true;
                }
                if (this.ParseSignatureResponse(frm, ResponseData, ref signedData, ifproper))
                {
                    if (signatureVerifier.VerifySignature(LicenseCheck.GetExpectedData(), signedData) || LicenseCheck.IsTrustedSignature(signedData))
                    {
                        return true;
                    }
                    BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450165476)]);
                    return false;
                }
                if (ifproper)
                {
                    ShowError(frm, null);
                    return false;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Same sequence as VerifySignature but without a message box; ParseResponse may still set
    /// LastError.
    /// </summary>
    public bool VerifySignatureQuietly(Form frm)
    {
        bool ifproper = false;
        byte[] signedData;
        byte[] challenge = LicenseCheck.GetChallenge();
        for (int i = 0; i < 3; i++)
        {
            ResponseData = null;
            byte[] cmd = this.BuildMessage(CommandCode.CC_IND_SIGNATURE_VERIFY, 0, challenge);
            Send(cmd);
            Receive();
            if (ResponseData != null || i >= 2)
            {
                signedData = new byte[128];
                if (2 == i)
                {
                    ifproper = true;
                }
                if (this.ParseSignatureResponse(frm, ResponseData, ref signedData, ifproper))
                {
                    if (signatureVerifier.VerifySignature(LicenseCheck.GetExpectedData(), signedData) || LicenseCheck.IsTrustedSignature(signedData))
                    {
                        return true;
                    }
                    return false;
                }
                if (ifproper)
                {
                    return false;
                }
            }
        }
        return false;
    }
    #endregion

    /// <summary>
    /// The request names table 1 starting at item 0. It must use the encryption mode the device is
    /// in at the time.
    /// </summary>
    public bool ReadProductInfo(Form frm, ref DBT_PRODUCT_INFO productInfo, byte mode)
    {
        bool flag = false;
        byte[] request = commandBuilder.BuildWriteCommand(1, 0, 0, 0, new byte[4]);
        byte[] msg = this.BuildMessage(CommandCode.CC_IND_DB_OPER, mode, request);
        ResponseData = null;
        Send(msg);
        Receive();
        byte[] ack = new byte[16];
        CommandCode notype = CommandCode.CC_IND_CMD_NUM;
        if (this.ParseResponse(frm, ResponseData, ref ack, ref notype))
        {
            DBT_COMMData data = parser.ParseCommData(ack);
            productInfo = parser.ParseProductInfo(data.ucnData);
            flag = true;
        }
        return flag;
    }

    public bool WriteProductInfo(Form frm, DBT_PRODUCT_INFO productInfo, byte mode)
    {
        bool flag = false;
        ResponseData = null;
        var configSerializer = new RadioConfigSerializer();
        byte[] bytes = configSerializer.SerializeProductInfo(productInfo);
        byte[] request = commandBuilder.BuildItemCommand(1, 1, 0, bytes.Length, bytes, false);
        byte[] msg = this.BuildMessage(CommandCode.CC_IND_DB_OPER, mode, request);
        Send(msg);
        Receive();
        byte[] ack = new byte[4];
        CommandCode notype = CommandCode.CC_IND_CMD_NUM;
        if (this.ParseResponse(frm, ResponseData, ref ack, ref notype))
        {
            if (CheckTableAck(frm, ack))
            {
                flag = true;
            }
        }
        return flag;
    }

    /// <summary>
    /// Reads one page of a table beginning at item start. next receives start plus the items
    /// returned, or stays unchanged for an empty page.
    /// </summary>
    public bool ReadTable(Form frm, byte tableId, RadioCodeplug codeplug, ushort start, ref ushort next, byte mode)
    {
        bool flag = false;
        ResponseData = null;
        byte[] request = commandBuilder.BuildWriteCommand(tableId, 0, start, 0, new byte[4]);
        byte[] msg = this.BuildMessage(CommandCode.CC_IND_DB_OPER, mode, request);
        Send(msg);
        Receive();
        if (this.HandleTableResponse(frm, ResponseData, codeplug, ref next))
        {
            flag = true;
        }
        return flag;
    }

    public bool WriteTable(Form frm, byte tableId, int count, ushort start, int itemSize, byte[] data, byte mode, bool highVersion)
    {
        bool flag = false;
        ResponseData = null;
        byte[] request = commandBuilder.BuildItemCommand(tableId, count, (int)start, itemSize, data, highVersion);
        byte[] msg = this.BuildMessage(CommandCode.CC_IND_DB_OPER, mode, request);
        Send(msg);
        Receive();
        byte[] ack = new byte[4];
        CommandCode notype = CommandCode.CC_IND_CMD_NUM;
        if (this.ParseResponse(frm, ResponseData, ref ack, ref notype))
        {
            if (CheckTableAck(frm, ack))
            {
                flag = true;
            }
        }
        return flag;
    }

    /// <summary>
    /// Always mode 0. On a failed reply the list stays empty and data keeps what the caller passed
    /// in, so callers pass a default struct and test ucTableId.
    /// </summary>
    public IList<FM_PARA_T> ReadFmParams(Form frm, ConfigItemId tableId, ref DBT_COMMData data)
    {
        IList<FM_PARA_T> list = new List<FM_PARA_T>();
        ResponseData = null;
        byte[] request = commandBuilder.BuildWriteCommand((byte)tableId, 0, 0, 0, new byte[4]);
        byte[] msg = this.BuildMessage(CommandCode.CC_IND_DB_OPER, 0, request);
        Send(msg);
        Receive();
        this.ParseFmParamsResponse(frm, ResponseData, ref list, ref data);
        return list;
    }

    /// <summary>
    /// The request always uses mode 0. The reply is parsed straight from the raw frame rather than
    /// through ParseResponse. Returns null when there is no reply or the reply is shorter than 12
    /// bytes.
    /// </summary>
    public DBT_RF_DATA_DT ReadRfData(Form frm, byte b)
    {
        byte[] _TmpData = this.BuildRfReadRequest(b);

        byte[] msg = this.BuildMessage(CommandCode.CC_IND_RF_PARA_OPER, 0, _TmpData);

        ResponseData = null;

        Send(msg);

        Receive();

        if (ResponseData == null || ResponseData.Length < 12)
        {
            return null;
        }

        var _DBT_RF_DATA_DT = new DBT_RF_DATA_DT();

        this.ParseRfData(b, ResponseData, ref _DBT_RF_DATA_DT, false);

        return _DBT_RF_DATA_DT;
    }

    /// <summary>
    /// Two layouts. In a raw reply frame (IfMenu false) the sub-item count is at byte 8 and the
    /// first record at byte 12. In a file record (IfMenu true) the table id is at 0, the count at 1
    /// and the records start at byte 4, matching SerializeRfData. Each record is 12 bytes: Rx
    /// frequency 4, Tx frequency 4, parameter 2, then 2 skipped. The buffer must hold 12 bytes per
    /// sub-item after the header, or Array.Copy throws. Example: 3 sub-items in a reply need 12 +
    /// 36 = 48 bytes.
    /// </summary>
    public void ParseRfData(byte b, byte[] newMenu, ref DBT_RF_DATA_DT _DBT_RF_DATA_DT, bool IfMenu)
    {
        int j = 8;
        int minmemory = 2;

        _DBT_RF_DATA_DT.ucTableId = b;
        if (IfMenu)
        {
            minmemory = 1;
            j = 0;

            _DBT_RF_DATA_DT.ucTableId = newMenu[0];

            j++;
        }
        _DBT_RF_DATA_DT.ucSubItemCnt = newMenu[j];
        j += minmemory;

        j += 2;

        _DBT_RF_DATA_DT.lstRMPara = new List<CCP_DB_RF_PARA_DT>();
        for (int i = 0; i < _DBT_RF_DATA_DT.ucSubItemCnt; i++)
        {
            CCP_DB_RF_PARA_DT itemdt = new CCP_DB_RF_PARA_DT();
            var glchar = new byte[4];
            Array.Copy(newMenu, j, glchar, 0, glchar.Length);
            itemdt.ulRxFreq = BitConverter.ToUInt32(glchar, 0);
            j += 4;

            glchar = new byte[4];
            Array.Copy(newMenu, j, glchar, 0, glchar.Length);
            itemdt.ulTxFreq = BitConverter.ToUInt32(glchar, 0);
            j += 4;

            glchar = new byte[2];
            Array.Copy(newMenu, j, glchar, 0, glchar.Length);
            itemdt.usParaValue = BitConverter.ToUInt16(glchar, 0);
            j += 2;

            j += 2;
            _DBT_RF_DATA_DT.lstRMPara.Add(itemdt);
        }
    }

    /// <summary>
    /// Also inspects the raw frame, where byte 4 holds the command code. 131 there means success.
    /// 129 succeeds when byte 9 is 0. Otherwise bytes 8 and 9 equal to 0 and 2 also count as
    /// success.
    /// </summary>
    public bool WriteRfData(Form frm, DBT_RF_DATA_DT _DBT_RF_DATA_DT)
    {
        byte[] _TempData = this.BuildRfWriteRequest(_DBT_RF_DATA_DT);

        byte[] msg = this.BuildMessage(CommandCode.CC_IND_RF_PARA_OPER, 0, _TempData);
        ResponseData = null;
        Send(msg);
        Receive();

        if (ResponseData == null || ResponseData.Length < 12)
        {
            return false;
        }

        if (ResponseData[4] == 131)
        {
            return true;
        }
        else
        {
            if (ResponseData[4] == 129 && ResponseData[9] == 0)
            {
                return true;
            }
            var j = 8;
            if (ResponseData[j] == 0 && ResponseData[j + 1] == 2)
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// A 4-byte header of count, 3, 2 and table id, followed by one 12-byte record per list entry.
    /// The header order differs from SerializeRfData, which starts with the table id, so the two
    /// outputs are not interchangeable. ucSubItemCnt is copied as it stands and is not checked
    /// against the list length.
    /// </summary>
    public byte[] BuildRfWriteRequest(DBT_RF_DATA_DT _DBT_RF_DATA_DT)
    {
        byte[] bytes = new byte[_DBT_RF_DATA_DT.lstRMPara.Count * 12 + 4];
        int j = 0;
        bytes[j] = _DBT_RF_DATA_DT.ucSubItemCnt;
        j += 1;

        bytes[j] = 3;
        j += 1;
        bytes[j] = 2;
        j += 1;
        bytes[j] = _DBT_RF_DATA_DT.ucTableId;
        j += 1;
        for (int i = 0; i < _DBT_RF_DATA_DT.lstRMPara.Count; i++)
        {
            byte[] newMenu = this.SerializeRfPara(_DBT_RF_DATA_DT.lstRMPara[i]);
            newMenu.CopyTo(bytes, j);
            j += 12;
        }
        return bytes;
    }

    /// <summary>
    /// An 8-byte read request: 1, 4, 2, the table id and four zero bytes.
    /// </summary>
    public byte[] BuildRfReadRequest(byte b)
    {
        byte[] bytes = new byte[8];
        int j = 0;
        bytes[j] = 1;
        j += 1;
        bytes[j] = 4;
        j += 1;
        bytes[j] = 2;
        j += 1;
        bytes[j] = b;
        j += 1;
        j += 4;
        return bytes;
    }

    /// <summary>
    /// File layout that ParseRfData reads back with IfMenu true: table id, count, 2 zero bytes,
    /// then 12-byte records. Example: 2 records give 4 + 24 = 28 bytes.
    /// </summary>
    public byte[] SerializeRfData(DBT_RF_DATA_DT _DBT_RF_DATA_DT)
    {
        byte[] bytes = new byte[_DBT_RF_DATA_DT.lstRMPara.Count * 12 + 4];
        int j = 0;
        bytes[j] = _DBT_RF_DATA_DT.ucTableId;
        j += 1;

        bytes[j] = _DBT_RF_DATA_DT.ucSubItemCnt;
        j += 1;

        j += 2;

        for (int i = 0; i < _DBT_RF_DATA_DT.lstRMPara.Count; i++)
        {
            byte[] newMenu = this.SerializeRfPara(_DBT_RF_DATA_DT.lstRMPara[i]);
            newMenu.CopyTo(bytes, j);
            j += 12;
        }
        return bytes;
    }

    /// <summary>
    /// Fields are written in BitConverter byte order; the last 2 bytes stay zero.
    /// </summary>
    private byte[] SerializeRfPara(CCP_DB_RF_PARA_DT _CCP_DB_RF_PARA_DT)
    {
        byte[] glchar = new byte[12];
        int j = 0;
        var fnt = BitConverter.GetBytes(_CCP_DB_RF_PARA_DT.ulRxFreq);
        fnt.CopyTo(glchar, j);
        j += 4;

        fnt = BitConverter.GetBytes(_CCP_DB_RF_PARA_DT.ulTxFreq);
        fnt.CopyTo(glchar, j);
        j += 4;

        fnt = BitConverter.GetBytes(_CCP_DB_RF_PARA_DT.usParaValue);
        fnt.CopyTo(glchar, j);
        j += 2;

        j += 2;
        return glchar;
    }

    #region 读DAT文档
    /// <summary>
    /// 读取RF数据并保存到文档中
    /// </summary>
    public bool SaveRfDataToFile(Form frm, string path)
    {
        // Reads RF tables 49 to 77 in mode 0. A table that fails aborts before the file is
        // written.
        byte b;
        List<DBT_RF_DATA_DT> models = new List<DBT_RF_DATA_DT>();
        int i = 1;

        for (b = 49; b < 78; b++)
        {
            i++;

            var _DBT_RF_DATA_DT = this.ReadRfData(frm, b);

            if (_DBT_RF_DATA_DT == null)
            {
                BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450165463)]);
                return false;
            }

            models.Add(_DBT_RF_DATA_DT);
        }

        ConfigCodec.SaveConfig(path, null, null, models);

        return true;
    }
    #endregion

    /// <summary>
    /// Writes RF records as text: rfFileHeader first, then one hex line per record, each encrypted
    /// with the key from an empty password. A null or empty list writes nothing and leaves any
    /// existing file in place. The instance created here also replaces the shared static verifier
    /// and MD5 object.
    /// </summary>
    public static void WriteRfText(string path, IList<DBT_RF_DATA_DT> lstparas)
    {
        RadioProgrammer fon = new RadioProgrammer();
        fon.InitAes();
        fon.SetAesKey(string.Empty);
        TXTManager file = new TXTManager();
        IList<String> _eText;
        _eText = new List<string>();

        byte[] ts = null;

        if (lstparas != null)
        {
            if (lstparas.Count > 0)
            {
                _eText.Add(rfFileHeader);

                foreach (DBT_RF_DATA_DT model in lstparas)
                {
                    ts = fon.SerializeRfData(model);

                    ts = fon.Encrypt(ts);
                    _eText.Add(BFDX_EncodingConvert.ByteArrayToHexString(ts));
                }
            }
        }

        if (_eText.Count > 0)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }

            file.WriteTxt(path, _eText);
        }
    }

    /// <summary>
    /// Writes a whole FM table in mode 0 from item 0, using the item count and item size stored in
    /// data.
    /// </summary>
    public bool WriteCommData(Form frm, byte tableId, DBT_COMMData data)
    {
        bool flag = false;
        ResponseData = null;
        byte[] request = commandBuilder.BuildItemCommand(tableId, (int)data.usItemTotalNum, 0, (int)data.usItemSize, data.ucnData, false);
        byte[] msg = this.BuildMessage(CommandCode.CC_IND_DB_OPER, 0, request);
        Send(msg);
        Receive();
        byte[] ack = new byte[4];
        CommandCode notype = CommandCode.CC_IND_CMD_NUM;
        if (this.ParseResponse(frm, ResponseData, ref ack, ref notype))
        {
            if (CheckTableAck(frm, ack))
            {
                flag = true;
            }
        }
        return flag;
    }

    public bool SendRfTxControl(Form frm, RF_TX_CONTROL control)
    {
        bool flag = false;
        ResponseData = null;
        byte[] data = Serializer.ObjToBytes(control);
        byte[] msg = this.BuildMessage(CommandCode.CC_IND_RF_TX_CONTROL, 0, data);
        Send(msg);
        Receive();
        byte[] ack = new byte[4];
        CommandCode notype = CommandCode.CC_IND_CMD_NUM;
        if (this.ParseResponse(frm, ResponseData, ref ack, ref notype))
        {
            if (this.CheckCommonAck(frm, ack))
            {
                flag = true;
            }
        }
        return flag;
    }

    public bool RebootDevice(Form frm)
    {
        bool flag = false;
        ResponseData = null;
        byte[] data = new byte[4];
        byte[] msg = this.BuildMessage(CommandCode.CC_IND_DEVICE_REBOOT, 0, data);
        Send(msg);
        Receive();
        byte[] ack = new byte[4];
        CommandCode notype = CommandCode.CC_IND_CMD_NUM;
        if (this.ParseResponse(frm, ResponseData, ref ack, ref notype))
        {
            if (this.CheckCommonAck(frm, ack))
            {
                flag = true;
            }
        }
        return flag;
    }

    /// <summary>
    /// Writes one 8-byte item at index 0 in mode 0.
    /// </summary>
    public bool WriteFmParam(Form frm, byte tableId, FM_PARA_T param)
    {
        bool flag = false;
        ResponseData = null;
        byte[] data = Serializer.ObjToBytes(param);
        byte[] msg = commandBuilder.BuildItemCommand(tableId, 1, 0, 8, data, false);
        msg = this.BuildMessage(CommandCode.CC_IND_DB_OPER, 0, msg);
        Send(msg);
        Receive();
        byte[] ack = new byte[4];
        CommandCode notype = CommandCode.CC_IND_CMD_NUM;
        if (this.ParseResponse(frm, ResponseData, ref ack, ref notype))
        {
            if (CheckTableAck(frm, ack))
            {
                flag = true;
            }
        }
        return flag;
    }

    /// <summary>
    /// Frame layout checked here: bytes 0-1 are the prefix, 2-3 the CRC, 4 the command, 5 the
    /// encryption mode, 6-7 the payload length, then the payload. The CRC covers everything from
    /// byte 4 on. A frame of 8 bytes or less is rejected, so a reply with an empty payload never
    /// parses. On success payload is replaced by a new array, so the size of the buffer the caller
    /// passes in has no effect.
    /// </summary>
    internal bool ParseResponse(Form frm, byte[] msg, ref byte[] payload, ref CommandCode command)
    {
        if (msg != null && msg.Length > 8)
        {
            byte[] prefix = new byte[2];
            Array.Copy(msg, 0, prefix, 0, 2);
            // Set before any check, so command holds the reply's code even when the method returns
            // false.
            command = (CommandCode)msg[4];
            byte[] crcBytes = new byte[2];
            byte[] lengthBytes = new byte[2];
            byte[] body = new byte[msg.Length - 4];
            Array.Copy(msg, 4, body, 0, msg.Length - 4);
            int crc = Checksum.Crc16(body, 4129ul, 0ul, 0ul, 65535ul);
            Array.Copy(msg, 2, crcBytes, 0, 2);
            int expectedCrc = Checksum.ToUInt16(crcBytes);
            Array.Copy(msg, 6, lengthBytes, 0, 2);
            int length = Checksum.ToUInt16(lengthBytes);
            if (BitConverter.ToUInt16(prefix, 0) != 42330)
            {
                LastError = RadioDataHelper.LabelTexts[StringTable.Get(-450165470)];
                return false;
            }
            if (crc != expectedCrc)
            {
                LastError = RadioDataHelper.LabelTexts[StringTable.Get(-450165441)];
                return false;
            }
            // Example: a 12-byte payload must arrive in a 20-byte frame.
            if (length + 8 != msg.Length)
            {
                LastError = RadioDataHelper.LabelTexts[StringTable.Get(-450165560)];
                return false;
            }
            // A nonzero mode byte means the payload is encrypted with the current session key,
            // which must match the one the device uses.
            if (msg[5] != 0)
            {
                byte[] encrypted = new byte[msg.Length - 8];
                Array.Copy(msg, 8, encrypted, 0, msg.Length - 8);
                // If decryption returns null, the caller's payload variable is left null rather
                // than holding its original buffer.
                payload = AesCipher.Decrypt(encrypted);
                if (payload == null)
                {
                    LastError = RadioDataHelper.LabelTexts[StringTable.Get(-450165260)];
                    return false;
                }
            }
            else
            {
                payload = new byte[msg.Length - 8];
                Array.Copy(msg, 8, payload, 0, msg.Length - 8);
            }
            return true;
        }
        // Also reached when msg is null, which is what a UDP wait that ends without a datagram
        // leaves behind.
        LastError = RadioDataHelper.LabelTexts[StringTable.Get(-450165563)];
        return false;
    }

    /// <summary>
    /// The status is ack[1]. 0 is success. 1 to 10 put a message prefixed with the command name
    /// into LastError. Any other value returns false and leaves LastError as it was. An ack shorter
    /// than 2 bytes throws inside and sets the generic error text.
    /// </summary>
    private bool CheckCommonAck(Form frm, byte[] ack)
    {
        bool flag = false;
        try
        {
            CommandCode command = (CommandCode)ack[0];
            string prefix = string.Concat(command, RadioDataHelper.LabelTexts[StringTable.Get(-450165538)]);
            switch (ack[1])
            {
                case 0:
                    flag = true;
                    break;
                case 1:
                    LastError = prefix + RadioDataHelper.LabelTexts[StringTable.Get(-450155060)];
                    break;
                case 2:
                    LastError = prefix + RadioDataHelper.LabelTexts[StringTable.Get(-450165525)];
                    break;
                case 3:
                    LastError = prefix + RadioDataHelper.LabelTexts[StringTable.Get(-450165532)];
                    break;
                case 4:
                    LastError = prefix + RadioDataHelper.LabelTexts[StringTable.Get(-450165260)];
                    break;
                case 5:
                    LastError = prefix + RadioDataHelper.LabelTexts[StringTable.Get(-450165519)];
                    break;
                case 6:
                    LastError = prefix + RadioDataHelper.LabelTexts[StringTable.Get(-450165622)];
                    break;
                case 7:
                    LastError = prefix + RadioDataHelper.LabelTexts[StringTable.Get(-450165625)];
                    break;
                case 8:
                    LastError = prefix + RadioDataHelper.LabelTexts[StringTable.Get(-450165616)];
                    break;
                case 9:
                    LastError = prefix + RadioDataHelper.LabelTexts[StringTable.Get(-450165587)];
                    break;
                case 10:
                    LastError = prefix + RadioDataHelper.LabelTexts[StringTable.Get(-450165594)];
                    break;
            }
        }
        catch
        {
            LastError = RadioDataHelper.LabelTexts[StringTable.Get(-450165581)];
        }
        return flag;
    }

    /// <summary>
    /// Same as CheckCommonAck but for table operations: ack[0] is the table id and the status is
    /// ack[2]. Status 10 maps to a different message here.
    /// </summary>
    private bool CheckTableAck(Form frm, byte[] ack)
    {
        bool flag = false;
        try
        {
            ConfigItemId tableId = (ConfigItemId)ack[0];
            string prefix = string.Concat(tableId, RadioDataHelper.LabelTexts[StringTable.Get(-450165538)]);
            switch (ack[2])
            {
                case 0:
                    flag = true;
                    break;
                case 1:
                    LastError = prefix + RadioDataHelper.LabelTexts[StringTable.Get(-450155060)];
                    break;
                case 2:
                    LastError = prefix + RadioDataHelper.LabelTexts[StringTable.Get(-450165525)];
                    break;
                case 3:
                    LastError = prefix + RadioDataHelper.LabelTexts[StringTable.Get(-450165532)];
                    break;
                case 4:
                    LastError = prefix + RadioDataHelper.LabelTexts[StringTable.Get(-450165260)];
                    break;
                case 5:
                    LastError = prefix + RadioDataHelper.LabelTexts[StringTable.Get(-450165519)];
                    break;
                case 6:
                    LastError = prefix + RadioDataHelper.LabelTexts[StringTable.Get(-450165622)];
                    break;
                case 7:
                    LastError = prefix + RadioDataHelper.LabelTexts[StringTable.Get(-450165625)];
                    break;
                case 8:
                    LastError = prefix + RadioDataHelper.LabelTexts[StringTable.Get(-450165616)];
                    break;
                case 9:
                    LastError = prefix + RadioDataHelper.LabelTexts[StringTable.Get(-450165587)];
                    break;
                case 10:
                    LastError = prefix + RadioDataHelper.LabelTexts[StringTable.Get(-450165684)];
                    break;
            }
        }
        catch
        {
            LastError = RadioDataHelper.LabelTexts[StringTable.Get(-450165581)];
        }
        return flag;
    }

    /// <summary>
    /// Status byte 0 means signed, with the 128-byte signature at payload offset 4, so a good reply
    /// carries at least 132 payload bytes. Status 1 sets LastError only when showError is true. Any
    /// other status returns false with no message.
    /// </summary>
    private bool ParseSignatureResponse(Form frm, byte[] msg, ref byte[] signature, bool showError)
    {
        bool flag = false;
        byte[] payload = new byte[132];
        CommandCode notype = CommandCode.CC_IND_CMD_NUM;
        if (this.ParseResponse(frm, ResponseData, ref payload, ref notype))
        {
            if (payload[0] == 0)
            {
                flag = true;
                Array.Copy(payload, 4, signature, 0, 128);
            }
            else if (payload[0] == 1)
            {
                flag = false;
                if (showError)
                {
                    LastError = RadioDataHelper.LabelTexts[StringTable.Get(-450165671)];
                }
            }
        }
        return flag;
    }

    /// <summary>
    /// A CC_RSP_COMMON reply is a status ack rather than data and always counts as failure here,
    /// even with status 0; CheckCommonAck only fills LastError. An empty page succeeds without
    /// touching next or the codeplug.
    /// </summary>
    public bool HandleTableResponse(Form frm, byte[] msg, RadioCodeplug codeplug, ref ushort next)
    {
        bool flag = false;
        byte[] payload = new byte[BlockSize];
        CommandCode command = CommandCode.CC_IND_CMD_NUM;
        if (this.ParseResponse(frm, ResponseData, ref payload, ref command))
        {
            if (command == CommandCode.CC_RSP_COMMON)
            {
                this.CheckCommonAck(frm, payload);
            }
            else
            {
                DBT_COMMData data = parser.ParseCommData(payload);
                if (data.usItemTotalNum != 0)
                {
                    next = (ushort)(data.usCurItemStartIndex + data.usItemTotalNum);
                    if (!this.StoreTableData((ConfigItemId)data.ucTableId, codeplug, data.usCurItemStartIndex, next, data.usItemSize, data.ucnData))
                    {
                        flag = false;
                    }
                    else
                    {
                        flag = true;
                    }
                }
                else
                {
                    flag = true;
                }
            }
        }
        return flag;
    }

    /// <summary>
    /// Parsed items are appended to the codeplug's lists, so reading a page twice adds its rows
    /// twice; the caller must advance start. Item n of the page is taken from data at n × itemSize,
    /// for end - start items. Any exception, such as data shorter than that, returns false, and the
    /// rows parsed before it stay added.
    /// </summary>
    public bool StoreTableData(ConfigItemId tableId, RadioCodeplug codeplug, ushort start, ushort end, ushort itemSize, byte[] data)
    {
        bool result = true;
        byte[] item = new byte[itemSize];
        try
        {
            byte id = (byte)tableId;
            // Ids above 24 are list tables: extended ones on high-version models, plain
            // ConfigItemId ones otherwise.
            if (id > 24)
            {
                if (codeplug.GetModel().HightVer)
                {
                    return this.StoreExtendedTableData((ExtendedConfigItemId)id, codeplug, start, end, itemSize, data);
                }
                return this.StoreListTableData(tableId, codeplug, start, end, itemSize, data);
            }
            switch (tableId)
            {
                case ConfigItemId.CPS_DB_ID_PI:
                    codeplug.SetProductInfo(parser.ParseProductInfo(data));
                    break;
                case ConfigItemId.CPS_DB_ID_II:
                    codeplug.SetIdentityInfo(parser.ParseIdentityInfo(data));
                    break;
                case ConfigItemId.CPS_DB_ID_R_PK:
                    // The received key data is not kept; the codeplug only gets an empty key
                    // record.
                    codeplug.SetProgramKey(default(DBT_PROGRAM_KEY));
                    break;
                case ConfigItemId.CPS_DB_ID_GS:
                    codeplug.SetGs(parser.ParseGeneralSettings(data, codeplug.GetModel().HightVer));
                    break;
                case ConfigItemId.CPS_DB_ID_UI:
                    codeplug.SetUiPrompt(parser.ParseUiPrompt(data, codeplug.GetModel().HightVer || codeplug.GetModel().IsR7F));
                    break;
                case ConfigItemId.CPS_DB_ID_BS:
                    codeplug.SetButton(parser.ParseButtons(data, codeplug.GetModel().HightVer));
                    break;
                case ConfigItemId.CPS_DB_ID_MENU:
                    codeplug.SetMenu(parser.ParseMenu(data, codeplug.GetModel().HightVer, codeplug.GetModel().IsR7F));
                    break;
                case ConfigItemId.CPS_DB_ID_GPS:
                    if (codeplug.GetModel().HightVer)
                    {
                        codeplug.SetGps(parser.ParseGpsV2(data));
                        break;
                    }
                    codeplug.SetGps(parser.ParseGpsV1(data));
                    break;
                case ConfigItemId.CPS_DB_ID_BLUETOOTH:
                    if (codeplug.GetModel().HightVer)
                    {
                        codeplug.SetBluetooth(parser.ParseBluetooth(data));
                        break;
                    }
                    codeplug.SetPatrolSys(parser.ParsePatrolSystem(data));
                    break;
                case ConfigItemId.CPS_DB_ID_PS:
                    codeplug.SetPatrolSys(parser.ParsePatrolSystem(data));
                    break;
                case ConfigItemId.CPS_DB_ID_GPIO:
                    codeplug.SetGpio(parser.ParseGpio(data));
                    break;
                case ConfigItemId.CPS_DB_ID_RC:
                    codeplug.SetTelemetry(parser.ParseTelemetry(data));
                    break;
                case ConfigItemId.CPS_DB_ID_LW:
                    codeplug.SetWorkAlone(parser.ParseWorkAlone(data));
                    break;
                case ConfigItemId.CPS_DB_ID_DAL:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetDigitalAlarms().Add(parser.ParseDigitalAlarm(item));
                    }
                    break;
                case ConfigItemId.CPS_DB_ID_AAL:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetAnalogAlarms().Add(parser.ParseAnalogAlarm(item));
                    }
                    break;
                case ConfigItemId.CPS_DB_ID_SCAN:
                    codeplug.SetScanBasic(parser.ParseScanBasic(data));
                    break;
                case ConfigItemId.CPS_DB_ID_SL:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetScans().Add(parser.ParseScan(item));
                    }
                    break;
                case ConfigItemId.CPS_DB_ID_ROAM:
                    codeplug.SetRoamBasic(parser.ParseRoamBasic(data));
                    break;
                case ConfigItemId.CPS_DB_ID_RL:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetRoams().Add(parser.ParseRoam(item));
                    }
                    break;
                case ConfigItemId.CPS_DB_ID_DB:
                    codeplug.SetDmrBasic(parser.ParseDmrBasic(data));
                    break;
                case ConfigItemId.CPS_DB_ID_DE:
                    codeplug.SetDmrEncryptKey(parser.ParseDmrEncryptKey(data));
                    break;
                case ConfigItemId.CPS_DB_ID_DEL:
                    {
                        DBT_DMR_ENCRYPT_KEY_T keyModel = default(DBT_DMR_ENCRYPT_KEY_T);
                        for (int i = start, n = 0; i < end; i++, n++)
                        {
                            item = new byte[itemSize];
                            Array.Copy(data, n * item.Length, item, 0, item.Length);
                            codeplug.GetDmrEncryptKeyListA().Add(keyModel.ToModel(item, 0, codeplug.GetModel().HightVer));
                        }
                    }
                    break;
                // Recognised but not stored. Ids not listed at all are also ignored, and the
                // method still returns true.
                case ConfigItemId.CPS_DB_ID_W_PK:
                    break;
                case ConfigItemId.CPS_DB_ID_PD:
                    break;
            }
        }
        catch
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Used for low-version models with ids above 24. Unmatched ids store nothing and return true.
    /// </summary>
    public bool StoreListTableData(ConfigItemId tableId, RadioCodeplug codeplug, ushort start, ushort end, ushort itemSize, byte[] data)
    {
        bool result = true;
        byte[] item = new byte[itemSize];
        try
        {
            switch (tableId)
            {
                case ConfigItemId.CPS_DB_ID_CG:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetDcgs().Add(parser.ParseDcg(item));
                    }
                    break;
                case ConfigItemId.CPS_DB_ID_CL:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetDcontacts().Add(parser.ParseDigitalContact(item));
                    }
                    break;
                case ConfigItemId.CPS_DB_ID_RXGL:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetRxGroupLists().Add(parser.ParseRxGroupList(item, false, false));
                    }
                    break;
                case ConfigItemId.CPS_DB_ID_PML:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetPresetSms().Add(parser.ParsePresetSms(item));
                    }
                    break;
                case ConfigItemId.CPS_DB_ID_TTS:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetTwoToneSystems().Add(parser.Parse2ToneSystem(item));
                    }
                    break;
                case ConfigItemId.CPS_DB_ID_TTCL:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetTwoToneContacts().Add(parser.Parse2ToneContact(item));
                    }
                    break;
                case ConfigItemId.CPS_DB_ID_TTF:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetTwoToneProperties().Add(parser.Parse2ToneProperty(item));
                    }
                    break;
                case ConfigItemId.CPS_DB_ID_FTSS:
                    codeplug.SetFiveToneSignalConfig(parser.Parse5ToneSignalConfig(data));
                    break;
                case ConfigItemId.CPS_DB_ID_FTCS:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetFiveToneCodeSeqs().Add(parser.Parse5ToneCodeSequence(item));
                    }
                    break;
                case ConfigItemId.CPS_DB_ID_FTCM:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetFiveToneCodeTelegrams().Add(parser.Parse5ToneCodeTelegram(item));
                    }
                    break;
                case ConfigItemId.CPS_DB_ID_FTDD:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetFiveToneDecodeDefs().Add(parser.Parse5ToneDecodeDef(item));
                    }
                    break;
                case ConfigItemId.CPS_DB_ID_FTAA:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetFiveToneAutoAcks().Add(parser.Parse5ToneAutoAck(item));
                    }
                    break;
                case ConfigItemId.CPS_DB_ID_FTS:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetFiveToneSystems().Add(parser.Parse5ToneSystem(item));
                    }
                    break;
                case ConfigItemId.CPS_DB_ID_FTCL:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetFiveToneContacts().Add(parser.Parse5ToneContact(item));
                    }
                    break;
                case ConfigItemId.CPS_DB_ID_FTF:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetFiveToneProperties().Add(parser.Parse5ToneProperty(item));
                    }
                    break;
                case ConfigItemId.CPS_DB_ID_ZL:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetZones().Add(parser.ParseZoneSelect(codeplug, item, false));
                    }
                    break;
                case ConfigItemId.CPS_DB_ID_CHL:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetChannels().Add(parser.ParseChannel(item, false, false));
                    }
                    break;
                case ConfigItemId.CPS_DB_ID_TEL:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetPContacts().Add(parser.ParsePhoneContact(item));
                    }
                    break;
            }
        }
        catch
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Used for high-version models with ids above 24. Key lists B and C pass 5 and 6 to ToModel,
    /// where list A passes 0.
    /// </summary>
    public bool StoreExtendedTableData(ExtendedConfigItemId tableId, RadioCodeplug codeplug, ushort start, ushort end, ushort itemSize, byte[] data)
    {
        bool result = true;
        byte[] item = new byte[itemSize];
        try
        {
            switch (tableId)
            {
                case ExtendedConfigItemId.CPS_DB_ID_DEL_B:
                    {
                        DBT_DMR_ENCRYPT_KEY_T keyModel = default(DBT_DMR_ENCRYPT_KEY_T);
                        for (int i = start, n = 0; i < end; i++, n++)
                        {
                            item = new byte[itemSize];
                            Array.Copy(data, n * item.Length, item, 0, item.Length);
                            codeplug.GetDmrEncryptKeyListB().Add(keyModel.ToModel(item, 5, true));
                        }
                    }
                    break;
                case ExtendedConfigItemId.CPS_DB_ID_DEL_C:
                    {
                        DBT_DMR_ENCRYPT_KEY_T keyModel = default(DBT_DMR_ENCRYPT_KEY_T);
                        for (int i = start, n = 0; i < end; i++, n++)
                        {
                            item = new byte[itemSize];
                            Array.Copy(data, n * item.Length, item, 0, item.Length);
                            codeplug.GetDmrEncryptKeyListC().Add(keyModel.ToModel(item, 6, true));
                        }
                    }
                    break;
                case ExtendedConfigItemId.CPS_DB_ID_CG_EX:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetDcgs().Add(parser.ParseDcg(item));
                    }
                    break;
                case ExtendedConfigItemId.CPS_DB_ID_CL_EX:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetDcontacts().Add(parser.ParseDigitalContact(item));
                    }
                    break;
                case ExtendedConfigItemId.CPS_DB_ID_RXGL_EX:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetRxGroupLists().Add(parser.ParseRxGroupList(item, true, codeplug.GetModel().IsR7F));
                    }
                    break;
                case ExtendedConfigItemId.CPS_DB_ID_PML_EX:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetPresetSms().Add(parser.ParsePresetSms(item));
                    }
                    break;
                case ExtendedConfigItemId.CPS_DB_ID_TTS_EX:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetTwoToneSystems().Add(parser.Parse2ToneSystem(item));
                    }
                    break;
                case ExtendedConfigItemId.CPS_DB_ID_TTCL_EX:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetTwoToneContacts().Add(parser.Parse2ToneContact(item));
                    }
                    break;
                case ExtendedConfigItemId.CPS_DB_ID_TTF_EX:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetTwoToneProperties().Add(parser.Parse2ToneProperty(item));
                    }
                    break;
                case ExtendedConfigItemId.CPS_DB_ID_FTSS_EX:
                    codeplug.SetFiveToneSignalConfig(parser.Parse5ToneSignalConfig(data));
                    break;
                case ExtendedConfigItemId.CPS_DB_ID_FTCS_EX:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetFiveToneCodeSeqs().Add(parser.Parse5ToneCodeSequence(item));
                    }
                    break;
                case ExtendedConfigItemId.CPS_DB_ID_FTCM_EX:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetFiveToneCodeTelegrams().Add(parser.Parse5ToneCodeTelegram(item));
                    }
                    break;
                case ExtendedConfigItemId.CPS_DB_ID_FTDD_EX:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetFiveToneDecodeDefs().Add(parser.Parse5ToneDecodeDef(item));
                    }
                    break;
                case ExtendedConfigItemId.CPS_DB_ID_FTAA_EX:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetFiveToneAutoAcks().Add(parser.Parse5ToneAutoAck(item));
                    }
                    break;
                case ExtendedConfigItemId.CPS_DB_ID_FTS_EX:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetFiveToneSystems().Add(parser.Parse5ToneSystem(item));
                    }
                    break;
                case ExtendedConfigItemId.CPS_DB_ID_FTCL_EX:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetFiveToneContacts().Add(parser.Parse5ToneContact(item));
                    }
                    break;
                case ExtendedConfigItemId.CPS_DB_ID_FTF_EX:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetFiveToneProperties().Add(parser.Parse5ToneProperty(item));
                    }
                    break;
                case ExtendedConfigItemId.CPS_DB_ID_ZL_EX:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetZones().Add(parser.ParseZoneSelect(codeplug, item, true));
                    }
                    break;
                case ExtendedConfigItemId.CPS_DB_ID_CHL_EX:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetChannels().Add(parser.ParseChannel(item, true, codeplug.GetModel().IsR7F));
                    }
                    break;
                case ExtendedConfigItemId.CPS_DB_ID_TEL_EX:
                    for (int i = start, n = 0; i < end; i++, n++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(data, n * item.Length, item, 0, item.Length);
                        codeplug.GetPContacts().Add(parser.ParsePhoneContact(item));
                    }
                    break;
            }
        }
        catch
        {
            result = false;
        }
        return result;
    }

    public void ParseFmParamsResponse(Form frm, byte[] msg, ref IList<FM_PARA_T> list, ref DBT_COMMData data)
    {
        byte[] payload = new byte[40];
        CommandCode notype = CommandCode.CC_IND_CMD_NUM;
        if (this.ParseResponse(frm, ResponseData, ref payload, ref notype))
        {
            data = parser.ParseCommData(payload);
            list = parser.ParseFmParams(data.ucnData, (int)data.usItemTotalNum, (int)data.usItemSize);
        }
    }

    /// <summary>
    /// When given, detail is appended to LastError after a separator. LastError is cleared only
    /// after it has been shown; with no detail and an empty LastError nothing is shown.
    /// </summary>
    public void ShowError(Form frm, string detail)
    {
        if (detail != null)
        {
            BFDX_MessageBox.ErrorMessage(frm, LastError + StringTable.Get(-450165678) + detail);
        }
        else if (string.Empty != LastError)
        {
            BFDX_MessageBox.ErrorMessage(frm, LastError);
        }
        else
        {
            return;
        }
        LastError = string.Empty;
    }

    /// <summary>
    /// Returns 0 when the reply fails to parse, because the struct stays default.
    /// </summary>
    public uint ReadFileLength(Form frm, ushort a)
    {
        uint result = 0U;
        var fqq = default(ReadFileModel);
        ResponseData = null;
        fqq.ucFileId = a;
        byte[] data = new byte[2];
        fqq.ucnReserved = data;

        byte[] list = Serializer.ObjToBytes(fqq);
        byte[] fgr = this.BuildMessage(CommandCode.CC_IND_READ_FILE, 3, list);

        Send(fgr);

        Receive();

        result = ParseFileLength(frm, ResponseData);

        return result;
    }

    private uint ParseFileLength(Form frm, byte[] msg)
    {
        var rspreadBH = default(RSPReadFile);
        int num = Marshal.SizeOf(typeof(RSPReadFile));
        byte[] array = new byte[num];
        CommandCode notype = CommandCode.CC_IND_CMD_NUM;

        if (this.ParseResponse(frm, ResponseData, ref array, ref notype))
        {
            rspreadBH = (RSPReadFile)Serializer.BytesToObj(array, typeof(RSPReadFile));
        }
        return rspreadBH.ucFileLength;
    }

    public FileBlockModel ReadFileBlockData(Form frm, uint offset)
    {
        ResponseData = null;
        byte[] list = Serializer.ObjToBytes(new ReadFileBlock() { ucOffSet = offset });
        byte[] fgr = this.BuildMessage(CommandCode.CC_IND_READ_FILE_BLOCK, 3, list);

        Send(fgr);

        Receive();

        FileBlockModel result = ParseFileBlockResponse(frm, ResponseData);

        return result;
    }

    /// <summary>
    /// A failed parse returns a default block with ucBlockSize 0, which ReadFileFromDevice treats
    /// as failure.
    /// </summary>
    private FileBlockModel ParseFileBlockResponse(Form frm, byte[] _Msg)
    {
        var result = default(FileBlockModel);
        int num = Marshal.SizeOf(typeof(FileBlockModel));

        byte[] array = new byte[num];
        CommandCode notype = CommandCode.CC_IND_CMD_NUM;

        if (this.ParseResponse(frm, ResponseData, ref array, ref notype))
        {
            result = parser.ParseFileBlock(array);
        }

        return result;
    }

    /// <summary>
    /// The name goes into a fixed 32-byte field. The reply timeout is raised to 10 s for this one
    /// exchange and afterwards set back to 2000 ms, the floor Receive enforces anyway.
    /// </summary>
    public bool CreateFile(Form frm, string fname, long filength)
    {
        bool ifproper = false;
        var fileModel = default(WriteFile);
        ResponseData = null;
        var dataname = dataHelper.EncodeUtf8Fixed(fname, 32);

        fileModel.ucnFileName = dataname;
        fileModel.ucFileSize = (uint)filength;

        byte[] datawrite = Serializer.ObjToBytes(fileModel);

        receiveTimeout = 10000;

        byte[] msg = this.BuildMessage(CommandCode.CC_IND_WRITE_FILE, 1, datawrite);

        Send(msg);
        Receive();
        byte[] ack = new byte[4];
        CommandCode notype = CommandCode.CC_IND_CMD_NUM;
        if (this.ParseResponse(frm, ResponseData, ref ack, ref notype))
        {
            if (this.CheckCommonAck(frm, ack))
            {
                ifproper = true;
            }
        }
        receiveTimeout = 2000;
        return ifproper;
    }

    public bool WriteFileBlock(Form frm, ushort a, uint offset, byte[] data)
    {
        bool ifproper = false;
        var writefileblock = default(FileBlockModel);
        ResponseData = null;
        writefileblock.ucBlockSize = a;
        writefileblock.ucOffset = offset;
        writefileblock.ucDataBlock = data;

        byte[] datawrite = serializer.SerializeFileBlock(writefileblock);

        byte[] msg = this.BuildMessage(CommandCode.CC_IND_WRITE_FILE_BLOCK, 1, datawrite);

        Send(msg);
        Receive();
        byte[] ack = new byte[BlockSize];
        CommandCode notype = CommandCode.CC_IND_CMD_NUM;

        if (this.ParseResponse(frm, ResponseData, ref ack, ref notype))
        {
            if (this.CheckCommonAck(frm, ack))
            {
                ifproper = true;
            }
        }
        return ifproper;
    }

    public void Idle()
    {
    }

    public bool RestoreRfData(Form frm, byte b)
    {
        bool flag = false;
        ResponseData = null;
        var configSerializer = new RadioConfigSerializer();
        byte[] list = configSerializer.SerializeSaveRfData(default(CCP_IND_SAVE_RF_DATA));
        // Here b is the encryption mode of the frame, not a table id.
        byte[] msg = BuildMessage(CommandCode.CC_IND_RESTORE_RF_DATA, b, list);

        Send(msg);
        Receive();
        byte[] array = new byte[4];
        CommandCode notype = CommandCode.CC_IND_CMD_NUM;
        if (this.ParseResponse(frm, ResponseData, ref array, ref notype))
        {
            if (CheckTableAck(frm, array))
            {
                flag = true;
            }
        }
        return flag;
    }

    public bool RestoreFactoryData(Form frm, string path)
    {
        bool flag = false;
        ResponseData = null;
        var configSerializer = new RadioConfigSerializer();
        byte[] list = configSerializer.SerializeRestoreFactoryData(default(CCP_IND_RESTORE_FACTORY_DATA));
        // Installs the empty-password key on this instance. Later encrypted commands use it until
        // SetAesKey is called again; this frame itself uses mode 0.
        SetAesKey(string.Empty);
        byte[] msg = BuildMessage(CommandCode.CC_IND_RESTORE_FACTORY_DATA, 0, list);

        Send(msg);
        Receive();
        byte[] array = new byte[4];

        CommandCode notype = CommandCode.CC_IND_CMD_NUM;

        if (this.ParseResponse(frm, ResponseData, ref array, ref notype))
        {
            if (this.CheckCommonAck(frm, array))
            {
                flag = true;
            }
            else
            {
                BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450165594)] + StringTable.Get(-450165678) + RadioDataHelper.LabelTexts[StringTable.Get(-450165651)]);
            }
        }
        return flag;
    }

    /// <summary>
    /// The session key is the MD5 digest of the password's ASCII bytes, which is 16 bytes. Null and
    /// empty passwords give the same key. Encoding.ASCII turns each non-ASCII character into '?',
    /// so such a password yields the same key as its '?' form. InitAes must have run first, because
    /// the constructor does not create AesCipher.
    /// </summary>
    public void SetAesKey(string data)
    {
        if (string.IsNullOrEmpty(data))
        {
            data = string.Empty;
        }
        byte[] rRem = Encoding.ASCII.GetBytes(data);
        rRem = md5.ComputeHash(rRem);
        AesCipher.Key = rRem;
    }

    /// <summary>
    /// Same derivation as SetAesKey, but the digest is returned instead of installed.
    /// </summary>
    public byte[] ComputeKeyHash(string a)
    {
        if (string.IsNullOrEmpty(a))
        {
            a = string.Empty;
        }
        byte[] array = Encoding.ASCII.GetBytes(a);
        array = md5.ComputeHash(array);
        return array;
    }

    /// <summary>
    /// The record is written back with SetDmrBasic; if GetDmrBasic returns a struct copy, setting
    /// ulRadioId on that copy alone would have no effect.
    /// </summary>
    public void SetRadioId(RadioCodeplug a, int radioId)
    {
        var dmrBasic = a.GetDmrBasic();
        dmrBasic.ulRadioId = (uint)radioId;
        a.SetDmrBasic(dmrBasic);
    }

    /// <summary>
    /// 十六进制字符串转换为byte[]
    /// </summary>
    public bool TryParseHex(string hexString, out byte[] by)
    {
        // Odd-length input gets a leading '0': "ABC" becomes "0ABC", giving { 0x0A, 0xBC }. A pair
        // that is not hex becomes 0 and the method still returns true; only null or empty input
        // returns false.
        if (string.IsNullOrEmpty(hexString))
        {
            by = null;
            return false;
        }
        string text = hexString;
        if (text.Length % 2 == 1)
        {
            text = '0' + text;
        }
        by = new byte[text.Length / 2];
        for (int i = 0; i < text.Length / 2; i++)
        {
            byte b;
            if (byte.TryParse(text.Substring(i * 2, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out b))
            {
                by.SetValue(b, i);
            }
            else
            {
                by.SetValue((byte)0, i);
            }
        }
        return true;
    }

    /// <summary>
    /// ReadDeviceModel first verifies the signature and identifies the model in mode 0. The backup
    /// itself uses mode 2, so the password must match. The highVersion argument, not the model's
    /// flag, decides table support and whether the RF or the FM section is read.
    /// </summary>
    public bool BackupToFile(Form frm, BackgroundWorker back, string password, string path, bool highVersion)
    {
        bool flag = false;
        this.SetAesKey(password);
        back.ReportProgress(1);
        int num = 1;
        byte Mode = 2;
        IList<DBT_COMMData> asi = new List<DBT_COMMData>();
        IList<DBT_RF_DATA_DT> list = new List<DBT_RF_DATA_DT>();
        Model deviceModel = this.ReadDeviceModel(frm);
        if (deviceModel == null)
        {
            return false;
        }
        RadioCodeplug codeplug = new RadioCodeplug(deviceModel);
        bool isR7F = deviceModel.IsR7F;

        if (this.SetWorkMode(frm, TransferCommand.SETWORKMODE_BACKUP, Mode, false))
        {
            int maxId = codeplug.GetModel().MaxCPSID;
            for (int tableId = 1; tableId <= maxId; tableId++)
            {
                int step = 1;
                if (this.IsTableSupported((int)(byte)tableId, highVersion, isR7F))
                {
                    int itemCount = 1;
                    if (this.IsListTable((int)(byte)tableId, highVersion))
                    {
                        itemCount = this.ReadItemCount(frm, (byte)tableId, Mode);
                        if (itemCount == -1)
                        {
                            return false;
                        }
                    }
                    ushort start = 0;
                    ushort next = 0;
                    step += 2 * tableId;
                    while (itemCount == 1 || next <= itemCount - 1)
                    {
                        if (!this.ReadTable(frm, (byte)tableId, codeplug, start, ref next, Mode))
                        {
                            BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450165266)]);
                            return false;
                        }
                        if (itemCount == 1)
                        {
                            break;
                        }
                        start = next;
                    }
                    back.ReportProgress(step);
                    num = step;
                }
            }
            // Runs after all tables are read, so the channels exist for GetZoneChannels. The zone
            // is written back through the indexer; if DBT_ZONE is a value type, changing the local
            // copy alone would not reach the list.
            for (int i = 0; i < codeplug.GetZones().Count; i++)
            {
                ChannelBuilder builder = new ChannelBuilder();
                DBT_ZONE zone = codeplug.GetZones()[i];
                zone.LstChannel = builder.GetZoneChannels(codeplug, zone.usnChArray);
                codeplug.GetZones()[i] = zone;
            }
            if (highVersion)
            {
                // High-version: RF tables 49 to 78. A missing table, or one with no sub-items,
                // aborts before any file is written.
                for (int tableId = 49; tableId <= 78; tableId++)
                {
                    num++;
                    back.ReportProgress(num);
                    DBT_RF_DATA_DT rfData = this.ReadRfData(frm, (byte)tableId);
                    if (rfData == null || rfData.ucSubItemCnt == 0)
                    {
                        BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450165463)]);
                        return false;
                    }
                    list.Add(rfData);
                }
                ConfigCodec.SaveConfig(path, codeplug, null, list);
            }
            else
            {
                // Low-version: FM tables 48 to 68. ReadFmParams leaves the default struct on
                // failure, so a table id of 0 means the read failed.
                for (int tableId = 48; tableId <= 68; tableId++)
                {
                    num++;
                    back.ReportProgress(num);
                    DBT_COMMData datum = default(DBT_COMMData);
                    this.ReadFmParams(frm, (ConfigItemId)tableId, ref datum);
                    if (datum.ucTableId == 0)
                    {
                        BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450165463)]);
                        return false;
                    }
                    asi.Add(datum);
                }
                ConfigCodec.SaveConfig(path, codeplug, asi, null);
            }
        }
        else
        {
            BFDX_MessageBox.ErrorMessage(frm, LastError);
            return false;
        }

        if (this.SetWorkMode(frm, TransferCommand.SETWORKMODE_WORK, Mode, false))
        {
            back.ReportProgress(100);
            Delay(this.delayTime);
            BFDX_MessageBox.DefaultMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450165658)]);
            flag = true;
        }

        return flag;
    }

    /// <summary>
    /// True means only that no exception was thrown; the result of SendRfTxControl is not used.
    /// </summary>
    public bool SetRfTxControl(Form frm, uint iFrequency, byte txValue, byte rxValue)
    {
        try
        {
            var eRF = default(RF_TX_CONTROL);
            eRF.ucFrequency = iFrequency;
            eRF.ucID = txValue;
            eRF.ucState = rxValue;

            this.SendRfTxControl(frm, eRF);
            return true;
        }
        catch
        {
        }

        return false;
    }

    /// <summary>
    /// _FrmRelh is the encryption mode. When a codeplug loads from the file, its model flag
    /// overrides highVersion. Tables 1 to 4 are not written, as in WriteCodeplug.
    /// </summary>
    public bool RestoreFromFile(Form frm, BackgroundWorker back, string password, string path, byte _FrmRelh, bool highVersion)
    {
        this.SetAesKey(password);
        back.ReportProgress(1);
        int num = 1;
        byte Mode = _FrmRelh;
        bool hightVer;
        IList<DBT_COMMData> asi;
        IList<DBT_RF_DATA_DT> list;
        // Only IsListTable is called on this instance. Constructing it still replaces the shared
        // static verifier and MD5 object.
        RadioProgrammer helper = new RadioProgrammer();
        if (this.SetWorkMode(frm, TransferCommand.SETWORKMODE_RESTORE, Mode, false))
        {
            asi = new List<DBT_COMMData>();
            list = new List<DBT_RF_DATA_DT>();
            RadioCodeplug tSU = ConfigCodec.LoadConfig(path, out asi, out list, highVersion);

            hightVer = highVersion;
            if (tSU != null)
            {
                hightVer = tSU.GetModel().HightVer;
            }

            if (tSU != null)
            {
                int maxId = tSU.GetModel().MaxCPSID;
                bool isR7F = tSU.GetModel().IsR7F;
                for (int tableId = 5; tableId <= maxId; tableId++)
                {
                    if (this.IsTableSupported((int)(byte)tableId, hightVer, isR7F))
                    {
                        int itemCount = 1;
                        num += 2;
                        if (helper.IsListTable((int)(byte)tableId, hightVer))
                        {
                            if (ClearTable(frm, (byte)tableId, Mode))
                            {
                                if (!this.WriteListTable(frm, tSU, (byte)tableId, Mode))
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                BFDX_MessageBox.DefaultMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450165375)]);
                                return false;
                            }
                        }
                        else
                        {
                            byte[] array = commandBuilder.ReadConfigItem((byte)tableId, tSU, 0, ref itemCount);
                            if (array == null)
                            {
                                continue;
                            }
                            if (!this.WriteTable(frm, (byte)tableId, itemCount, 0, array.Length, array, Mode, hightVer))
                            {
                                BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450165645)]);
                                return false;
                            }
                        }
                        back.ReportProgress(num);
                    }
                }
            }

            // RF records are written only for high-version models, and FM records only when the RF
            // list is null.
            if (list != null)
            {
                if (hightVer)
                {
                    foreach (DBT_RF_DATA_DT item2 in list)
                    {
                        if (this.WriteRfData(frm, item2))
                        {
                            num++;
                            back.ReportProgress(num);
                        }
                        else
                        {
                            BFDX_MessageBox.DefaultMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450165748)]);
                            return false;
                        }
                    }
                }
            }
            else if (asi != null)
            {
                foreach (DBT_COMMData item in asi)
                {
                    if (this.WriteCommData(frm, item.ucTableId, item))
                    {
                        num++;
                        back.ReportProgress(num);
                    }
                    else
                    {
                        BFDX_MessageBox.DefaultMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450165748)]);
                        return false;
                    }
                }
            }
        }
        else
        {
            BFDX_MessageBox.ErrorMessage(frm, LastError);
            return false;
        }

        // Thread.Sleep blocks without pumping window messages, unlike Delay.
        Thread.Sleep(200);
        if (this.SetWorkMode(frm, TransferCommand.SETWORKMODE_WORK, Mode, true))
        {
            back.ReportProgress(100);
            Delay(this.delayTime);
            BFDX_MessageBox.DefaultMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450165735)]);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Reads page 0 of table 2 into the codeplug.
    /// </summary>
    private bool ReadProductTable(Form frm, RadioCodeplug model, byte b)
    {
        ushort num = 0;
        if (!this.ReadTable(frm, 2, model, 0, ref num, b))
        {
            BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450165266)]);
            return false;
        }
        return true;
    }

    public bool ReadProductTableChecked(Form frm, RadioCodeplug A, byte b)
    {
        ResponseData = null;

        var result = false;
        if (!this.ReadProductTable(frm, A, b))
        {
            return result;
        }
        return true;
    }

    /// <summary>
    /// Reads FM tables 48 to 68 in mode 0 and saves them without a codeplug. The first table that
    /// fails aborts before the file is written.
    /// </summary>
    public bool SaveCommDataToFile(Form frm, string path)
    {
        IList<DBT_COMMData> itemtdt = new List<DBT_COMMData>();
        ConfigItemId tableId = ConfigItemId.CPS_DB_ID_NONE;
        RadioCodeplug model = null;
        for (int i = 48; i <= 68; i++)
        {
            tableId = (ConfigItemId)i;
            DBT_COMMData Datum = default(DBT_COMMData);
            this.ReadFmParams(frm, tableId, ref Datum);
            if (Datum.ucTableId == 0)
            {
                BFDX_MessageBox.ErrorMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450165463)]);
                return false;
            }
            itemtdt.Add(Datum);
        }

        ConfigCodec.SaveConfig(path, model, itemtdt, null);
        return true;
    }

    /// <summary>
    /// 读取文档并将数据写入固机
    /// </summary>
    public void LoadCommDataFromFile(Form frm, string path)
    {
        // Writes every FM table from the file in mode 0. The first failure stops with a message,
        // and tables already written stay written.
        int num = 1;
        IList<DBT_COMMData> models = new List<DBT_COMMData>();
        IList<DBT_RF_DATA_DT> lstparas = new List<DBT_RF_DATA_DT>();
        ConfigCodec.LoadConfig(path, out models, out lstparas, false);

        foreach (DBT_COMMData item in models)
        {
            if (this.WriteCommData(frm, item.ucTableId, item))
            {
                num++;
            }
            else
            {
                BFDX_MessageBox.DefaultMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450165748)]);
                return;
            }
        }
        BFDX_MessageBox.DefaultMessage(frm, RadioDataHelper.LabelTexts[StringTable.Get(-450165742)]);
    }
}
