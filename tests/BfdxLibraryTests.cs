using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using BFDX.Cryptography;
using BFDX.Windows.Forms;
using BFDX_Common;
using Xunit;

public class BfdxLibraryTests
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    private struct PackedRecord
    {
        public byte ucId;
        public ushort usValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ucnName;
    }

    private static AESsvr CreateAes(string password)
    {
        using (MD5 md5 = MD5.Create())
        {
            return new AESsvr { Key = md5.ComputeHash(Encoding.ASCII.GetBytes(password)), IV = new byte[16] };
        }
    }

    [Fact]
    public void AesRoundTripsWithPasswordKeyAndFailsWithWrongKey()
    {
        byte[] plain = Encoding.ASCII.GetBytes("DM037 programming frame");
        byte[] cipher = CreateAes("123456").Encrypt(plain);

        Assert.Equal(plain, CreateAes("123456").Decrypt(cipher));
        byte[] wrong = CreateAes("654321").Decrypt(cipher);
        Assert.True(wrong == null || !wrong.SequenceEqual(plain));
    }

    [Fact]
    public void Crc16IsXmodem()
    {
        byte[] frame = Encoding.ASCII.GetBytes("123456789");

        Assert.Equal(0x31C3, Checksum.Crc16(frame));
        Assert.Equal(Checksum.Crc16(frame), Checksum.Crc16(frame, 4129ul, 0ul, 0ul, 65535ul));
    }

    [Fact]
    public void SerializerRoundTripsPackedRecord()
    {
        var record = new PackedRecord { ucId = 7, usValue = 0x1234, ucnName = new byte[] { 1, 2, 3 } };

        byte[] bytes = Serializer.ObjToBytes(record);
        var back = (PackedRecord)Serializer.BytesToObj(bytes, typeof(PackedRecord));

        Assert.Equal(new byte[] { 7, 0x34, 0x12, 1, 2, 3 }, bytes);
        Assert.Equal(record.usValue, back.usValue);
        Assert.Equal(record.ucnName, back.ucnName);
    }

    [Fact]
    public void ExNumericUpDownSnapsToIncrementAndShowsEndTexts()
    {
        var input = new ExNumericUpDown { Minimum = 250, Maximum = 3750, Increment = 250, Arithmetic = true, MinimumText = "Off", MaximumText = "Max" };

        input.Value = 1100;
        Assert.Equal(1000, input.Value);
        Assert.Equal("1000", input.Text);
        input.Value = 250;
        Assert.Equal("Off", input.Text);
        input.Value = 3750;
        Assert.Equal("Max", input.Text);
    }
}
