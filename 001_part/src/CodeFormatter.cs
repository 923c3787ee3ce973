/*
 * Normalizes typed tone and call-ID codes into fixed-width strings, and converts IDs between hex
 * text and ushort. Each method is static and keeps no state, so calls can come in any order.
 * Empty, too long or unparsable input is replaced by a PO037 constant rather than raising an
 * error. Digital codes whose rebuilt text holds an 8 or 9 are also replaced by a constant.
 */
using System;
using BFDX.IO;
using DM037.Model;
using TM8250D;

/// <summary>
/// 定义字符串赋值业务
/// </summary>
public sealed class CodeFormatter
{
    /// <summary>
    /// 处理模拟亚音或数字亚音代码
    /// </summary>
    /// <param name="toneCode"></param>
    /// <returns></returns>
    public static string NormalizeToneCode(string toneCode)
    {
        if (string.IsNullOrEmpty(toneCode) || toneCode.Length > 5)
        {
            // Input that is empty or longer than five characters skips all parsing and gets the
            // fallback constant.
            toneCode = PO037.Number5910;
        }
        else
        {
            double num = 0;
            int num2 = 0;
            toneCode = toneCode.ToUpper();
            // The prefix and suffix tests ignore case. The earlier ToUpper means the rebuilt code
            // and the later digit checks work on upper-case text.
            if (toneCode.StartsWith(PO037.D37, true, null) && toneCode.EndsWith(PO037.NN37, true, null))
            {
                // Trim strips every leading and trailing d/D/n/N, and keeps the digits between
                // them. Its digits are rebuilt below as three zero-padded places, so 23 becomes
                // 023.
                toneCode = toneCode.Trim(new char[] { 'd', 'D', 'N', 'n' });
                try
                {
                    num2 = Convert.ToInt32(toneCode);
                    toneCode = PO037.D37 + num2.ToString("000") + PO037.NN37;
                    // The check scans the whole rebuilt string, marker text included. A code such
                    // as 018 is replaced by Number3885.
                    if (toneCode.IndexOf('8') >= 0 || toneCode.IndexOf('9') >= 0)
                    {
                        toneCode = PO037.Number3885;
                    }
                }
                catch
                {
                    toneCode = PO037.Number6025;
                }
            }
            else if (toneCode.StartsWith(PO037.D37, true, null) && toneCode.EndsWith(PO037.NI37, true, null))
            {
                // Same steps as the branch above, but for the NI37 suffix, trimming d/D/i/I and
                // falling back to Number305 when an 8 or 9 appears.
                toneCode = toneCode.Trim(new char[] { 'd', 'D', 'I', 'i' });
                try
                {
                    num2 = Convert.ToInt32(toneCode);
                    toneCode = PO037.D37 + num2.ToString("000") + PO037.NI37;
                    if (toneCode.IndexOf('8') >= 0 || toneCode.IndexOf('9') >= 0)
                    {
                        toneCode = PO037.Number305;
                    }
                }
                catch
                {
                    toneCode = PO037.Number6025;
                }
            }
            else
            {
                try
                {
                    // Plain numbers are parsed as a double, clamped to 60..260 and formatted with
                    // one decimal. For example, 67 gives 067.0, 300 gives 260.0 and 12.5 gives
                    // 060.0.
                    num = Convert.ToDouble(toneCode);
                    if (num > 260)
                    {
                        num = 260;
                    }
                    else if (num < 60)
                    {
                        num = 60;
                    }
                    toneCode = num.ToString("000.0");
                }
                catch
                {
                    toneCode = PO037.Number5910;
                }
            }
        }
        return toneCode;
    }

    /// <summary>
    /// 处理呼叫ID
    /// </summary>
    /// <param name="Id"></param>
    /// <returns></returns>
    public static string NormalizeDigitCode(string Id)
    {
        // Accepts at most three characters. A value that parses is zero-padded to three digits, so
        // 7 becomes 007.
        if (string.IsNullOrEmpty(Id) || Id.Length > 3)
        {
            Id = PO037.Number1008;
        }
        else
        {
            int num = 0;
            Id = Id.ToUpper();
            try
            {
                num = Convert.ToInt32(Id);
                Id = num.ToString("000");
                // Any 8 or 9 in the padded value gives Number378. For example, 18 becomes 018 and
                // is replaced.
                if (Id.IndexOf('8') >= 0 || Id.IndexOf('9') >= 0)
                {
                    Id = PO037.Number378;
                }
            }
            catch
            {
                Id = PO037.Number1008;
            }
        }
        return Id;
    }

    /// <summary>
    /// Applies exactly the same checks and fallbacks as NormalizeDigitCode.
    /// </summary>
    public static string NormalizeDigitCodeValue(string sId)
    {
        if (string.IsNullOrEmpty(sId) || sId.Length > 3)
        {
            sId = PO037.Number1008;
        }
        else
        {
            int num = 0;
            sId = sId.ToUpper();
            try
            {
                num = Convert.ToInt32(sId);
                sId = num.ToString("000");
                if (sId.IndexOf('8') >= 0 || sId.IndexOf('9') >= 0)
                {
                    sId = PO037.Number378;
                }
            }
            catch
            {
                sId = PO037.Number1008;
            }
        }
        return sId;
    }

    /// <summary>
    /// 按长度为字符串加前缀后，作为十六进制数转为 ushort
    /// </summary>
    public static ushort ParseHexValue(byte slen, string sId)
    {
        ushort num = 0;
        // Only lengths 2 and 3 are parsed; any other slen returns 0. Non-hex text makes
        // Convert.ToInt32 throw, and nothing here catches it.
        if (slen == 2)
        {
            // The prefixed text is read as base 16. The cast to ushort keeps only the low 16 bits
            // of the result.
            num = (ushort)Convert.ToInt32(PO037.Number062 + sId, 0x10);
        }
        else if (slen == 3)
        {
            num = (ushort)Convert.ToInt32(PO037.Number012 + sId, 0x10);
        }
        return num;
    }

    /// <summary>
    /// 将 ushort 转为十六进制字符串
    /// </summary>
    public static string FormatHexValue(ushort nId)
    {
        string str = string.Empty;
        // Zero maps to Number1008. Otherwise 0x1ABC becomes the lowercase text 1abc, and dropping
        // its first character leaves abc.
        if (nId == 0)
        {
            str = PO037.Number1008;
        }
        else
        {
            // 去掉十六进制的首位
            str = Convert.ToString(nId, 16).Substring(1);
        }
        return str;
    }
}
