using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BFDX.IO.USB;
using BFDX.TcpUdpCommunication;
using BFDX_Common;
using DM037_TM8250D.Data;
using DM037_TM8250D.Model;
using CommandCode = ListOptions.CommandCode;
using ConfigItemId = ListOptions.ConfigItemId;
using TransferCommand = ListOptions.TransferCommand;

namespace DM037_TM8250D.Function
{
    // The TM8250D link: RadioProgrammer's DM037_V2 protocol (AES keyed with the connection password, DB_OPER tables).
    // The TM8250D records go raw into the V2 tables of the same records (inferred): DMR basic, preset messages, channels.
    public class Func_Comm
    {
        // Work-mode encryption as RadioProgrammer uses it: 2 reads with the read key, 1 writes with the write key.
        private const byte ReadKeyMode = 2;
        private const byte WriteKeyMode = 1;

        private readonly RadioProgrammer programmer = new RadioProgrammer();
        private readonly ConfigCommandBuilder commands = new ConfigCommandBuilder();
        private readonly RadioDataParser parser = new RadioDataParser();

        public ProUSB proUSB;

        public Func_Comm(bool ifUsb)
        {
            programmer.SetIsUsb(ifUsb);
        }

        public void InitAesSvr()
        {
            programmer.InitAes();
        }

        public void InitConnectionKey(string pwd)
        {
            programmer.SetAesKey(pwd);
        }

        public void SetUdpComm(UdpCommunication udp)
        {
            programmer.UdpLink = udp;
            udp.ReceivedDatagram += (sender, e) => programmer.ResponseData = e.udpMsg.ReceiveMessage;
        }

        public bool ReadMode(Form form, BackgroundWorker worker, DeviceData data, string pwd)
        {
            programmer.SetUsb(proUSB);
            InitConnectionKey(pwd);
            // The read key must be accepted in R/W program mode before any table is read. On
            // failure nothing is read.
            if (!programmer.SetWorkMode(form, TransferCommand.SETWORKMODE_PROGRAM_R_W_MODE, ReadKeyMode, false))
            {
                programmer.ShowError(form, null);
                return false;
            }
            // All three tables are read before the check. Empty message or channel tables are
            // allowed, but a missing table or an empty basic table fails the whole read.
            List<byte[]> basic = ReadRecords(ConfigItemId.CPS_DB_ID_DB);
            List<byte[]> messages = ReadRecords(ConfigItemId.CPS_DB_ID_PML);
            List<byte[]> channels = ReadRecords(ConfigItemId.CPS_DB_ID_CHL);
            if (basic == null || basic.Count == 0 || messages == null || channels == null)
            {
                BFDX_MessageBox.ErrorMessage(form, RadioDataHelper.LabelTexts["errReadData"]);
                return false;
            }
            // Only the first basic record is used.
            data.DMR_BaseSet = (DMR_BASE_SET_T)Serializer.BytesToObj(basic[0], typeof(DMR_BASE_SET_T));
            messages.ForEach(record => data.LstPresetSMS.Add((PRESET_SMS_T)Serializer.BytesToObj(record, typeof(PRESET_SMS_T))));
            // Channel records are stored raw, while message records are deserialized.
            channels.ForEach(data.LstChannel_Para.Add);
            worker.ReportProgress(90);
            // The radio goes back to work mode after reading. If that fails, the result is false
            // even though data is already filled in.
            return SetWork(form, ReadKeyMode);
        }

        public bool WriteMode(Form form, BackgroundWorker worker, DeviceData data, string pwd)
        {
            programmer.SetUsb(proUSB);
            InitConnectionKey(pwd);
            if (!programmer.SetWorkMode(form, TransferCommand.SETWORKMODE_PROGRAM_W_MODE, WriteKeyMode, false))
            {
                programmer.ShowError(form, null);
                return false;
            }
            // Tables are written in the order basic, messages, channels. The || chain stops at the
            // first failure and leaves the later tables untouched.
            if (!WriteRecords(form, ConfigItemId.CPS_DB_ID_DB, new[] { Serializer.ObjToBytes(data.DMR_BaseSet) })
                || !WriteRecords(form, ConfigItemId.CPS_DB_ID_PML, data.LstPresetSMS.Select(message => Serializer.ObjToBytes(message)))
                || !WriteRecords(form, ConfigItemId.CPS_DB_ID_CHL, data.LstChannel_Para))
            {
                BFDX_MessageBox.ErrorMessage(form, RadioDataHelper.LabelTexts["errWriteData"]);
                return false;
            }
            worker.ReportProgress(90);
            return SetWork(form, WriteKeyMode);
        }

        private bool SetWork(Form form, byte mode)
        {
            if (!programmer.SetWorkMode(form, TransferCommand.SETWORKMODE_WORK, mode, false))
            {
                programmer.ShowError(form, null);
                return false;
            }
            return true;
        }

        // Reads from item 0 on until the radio answers with no items. RadioProgrammer's ReadTable stores into V2 tables and
        // the TM8250D records stay raw, so its request is sent here and its ParseResponse checks and decrypts the answer.
        private List<byte[]> ReadRecords(ConfigItemId table)
        {
            List<byte[]> records = new List<byte[]>();
            while (true)
            {
                // Cleared so that a previous response is not parsed again.
                programmer.ResponseData = null;
                // The start index is records.Count, so each request asks for the items after those
                // already read.
                programmer.Send(programmer.BuildMessage(CommandCode.CC_IND_DB_OPER, ReadKeyMode, commands.BuildWriteCommand((byte)table, 0, records.Count, 0, new byte[4])));
                programmer.Receive();
                byte[] payload = null;
                CommandCode command = CommandCode.CC_IND_CMD_NUM;
                // A reply that fails to parse, or a CC_RSP_COMMON reply, fails the whole table.
                if (!programmer.ParseResponse(null, programmer.ResponseData, ref payload, ref command) || command == CommandCode.CC_RSP_COMMON)
                {
                    return null;
                }
                var block = parser.ParseCommData(payload);
                // An answer with no items ends the table. For example, replies of 5 and then 0
                // items give 5 records.
                if (block.usItemTotalNum == 0)
                {
                    return records;
                }
                for (int i = 0; i < block.usItemTotalNum; i++)
                {
                    byte[] record = new byte[block.usItemSize];
                    // Items are packed back to back, each usItemSize bytes long, so item i starts
                    // at i * usItemSize.
                    Array.Copy(block.ucnData, i * block.usItemSize, record, 0, record.Length);
                    records.Add(record);
                }
            }
        }

        // One record a request, from item 0 (which starts the table anew); an empty list clears the table.
        private bool WriteRecords(Form form, ConfigItemId table, IEnumerable<byte[]> records)
        {
            ushort start = 0;
            foreach (byte[] record in records)
            {
                // Each record is sent with a count of 1, and start runs 0, 1, 2 and so on.
                if (!programmer.WriteTable(form, (byte)table, 1, start++, record.Length, record, WriteKeyMode, false))
                {
                    return false;
                }
            }
            // No record was sent, so the table is cleared instead.
            if (start == 0)
            {
                return programmer.ClearTable(form, (byte)table, WriteKeyMode);
            }
            return true;
        }
    }
}
