/*
 * Converts between integers, bit arrays, '0'/'1' strings and byte arrays. A bool[] holds bits most
 * significant first, with index 0 as the top bit: LongToBits and IntToBits produce that layout,
 * BitsToUInt and BitsToULong read it back, and BitsToStr and StrToBits map it to text. Reverse
 * flips an array for the low-bit-first text that LongToRevertBitsStr writes and
 * BitsStrRevertToLong reads. The byte-array readers assemble little-endian values, except
 * ReverseByteToInt, which reads big-endian. The only shared state is the BigInteger base used by
 * BitsToULong.
 */
using System;
using System.Text;
using System.Numerics;

namespace RenneVik.Earthwork.Gps51.Utils;

public static class Bits
{
    /// <summary>
    /// Holds 2 as a BigInteger so BitsToULong can compute each bit weight as an exact integer
    /// power.
    /// </summary>
    private static BigInteger base2Pow = BigInteger.Pow(2, 1);

    /// <summary>
    /// 数组转化为整数。
    /// </summary>
    public static int BitsToInt(bool[] bits)
    {
        // Weights each set bit by 2^(length-1-i), so {true,false,true} gives 4+0+1 = 5. With 32
        // elements and the first one set, the long-to-int cast turns 2^31 into int.MinValue, so
        // the sum reads as a two's-complement value.
        var result = 0;
        for (var i = 0; i < bits.Length; ++i)
            if (bits[i])
                result += (int)(long)Math.Pow(2, bits.Length - i - 1);
        return result;
    }

    /// <summary>
    /// Int16
    /// 将一个长度为16位的数组，转化为Int16类型数字
    /// </summary>
    /// <param name="bits"></param>
    /// <returns></returns>
    public static Int16 BitsToShort(bool[] bits)
    {
        // Uses the same most-significant-first weighting, accumulated in an Int16; for example,
        // the eight bits 00000011 give 3.
        Int16 result = 0;
        for (int i = 0; i < bits.Length; i++)
            if (bits[i])
                result += (Int16)Math.Pow(2, bits.Length - i - 1);
        return result;
    }

    /// <summary>
    /// long
    /// 将一个长度为32位的数组，转化为长整型数字
    /// </summary>
    /// <param name="bits"></param>
    /// <returns></returns>
    public static long BitsToUInt(bool[] bits)
    {
        // Sums in a long, so a 32-element array reads unsigned: 32 ones give 4294967295. ToBytes
        // and BitsTwoComplement depend on this unsigned reading.
        long result = 0;
        for (int i = 0; i < bits.Length; i++)
        {
            if (bits[i])
            {
                result += (long)Math.Pow(2, bits.Length - i - 1);
            }
        }
        return result;
    }

    /// <summary>
    /// Int16
    /// 将一个长度为8位的数组，转化为Int16
    /// </summary>
    /// <param name="bits"></param>
    /// <returns></returns>
    public static Int16 BitsToUByte(bool[] bits)
    {
        // Reads up to 8 bits into an Int16, so 11111111 gives 255 rather than a negative value.
        Int16 result = 0;
        for (int i = 0; i < bits.Length; i++)
            if (bits[i])
                result += (Int16)Math.Pow(2, bits.Length - i - 1);
        return result;
    }

    /// <summary>
    /// ulong
    /// 将一个为长度为64位的数组转化为ULong类型数据
    /// </summary>
    /// <param name="bits"></param>
    /// <returns></returns>
    public static long BitsToULong(bool[] bits)
    {
        long result = 0;
        for (int i = 0; i < bits.Length; i++)
        {
            if (bits[i])
            {
                // Each weight is an exact BigInteger power. The ulong-then-long casts let bit 63
                // add 2^63 as long.MinValue, so 64 ones sum to -1. Longer arrays throw
                // OverflowException when a weight exceeds ulong.
                result += (long)(ulong)BigInteger.Pow(base2Pow, bits.Length - i - 1);
            }
        }

        return result;
    }

    /// <summary>
    /// 将一个长度为n的数组按照顺序转化为Bit流字符串
    /// </summary>
    /// <param name="b"></param>
    /// <returns></returns>
    public static string BitsToStr(bool[] b)
    {
        // Writes one character per element in array order, so {true,false,true} becomes "101".
        StringBuilder builder = new StringBuilder();
        for (int i = 0; i < b.Length; i++)
        {
            if (b[i]) builder.Append("1");
            else builder.Append("0");
        }
        return builder.ToString();
    }

    /// <summary>
    /// 将一个bit流字符串按照顺序转化为一个数组
    /// </summary>
    /// <param name="str"></param>
    public static bool[] StrToBits(string str)
    {
        // Null input returns null rather than an empty array, and the BitsStr*ToLong callers test
        // for that. Any character other than '1', including spaces, becomes false.
        bool[] result = null;
        if (str != null)
        {
            result = new bool[str.Length];
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] == '1')
                {
                    result[i] = true;
                }
                else
                {
                    result[i] = false;
                }
            }
        }

        return result;

    }

    /// <summary>
    /// Reads the array as a two's-complement number of its own width, with the first element as the
    /// sign. For a negative value it inverts every bit, reads the result unsigned and negates one
    /// more than that: for 1110 the inversion 0001 reads 1, giving -(1+1) = -2. An empty array
    /// throws because bits[0] is read first.
    /// </summary>
    public static long BitsTwoComplement(bool[] bits)
    {
        long result;
        if (!bits[0])
        {
            result = BitsToUInt(bits);
        }
        else
        {
            bool[] temp = new bool[bits.Length];
            for (int i = 0; i < bits.Length; i++)
            {
                temp[i] = !bits[i];
            }
            result = -1L * (BitsToUInt(temp) + 1);
        }

        return result;
    }

    /// <summary>
    /// 字节转化为Bit流字符串
    /// </summary>
    /// <param name="b"></param>
    /// <returns></returns>
    public static string ByteToStr(int b)
    {
        // Formats only the low 8 bits, top bit first, so 10 becomes "00001010"; RollByteToBits
        // drops any higher bits of the int.
        return BitsToStr(RollByteToBits(b));
    }

    /// <summary>
    /// 比较函数
    /// 比较两个Bit流是否内容与长度均相等
    /// </summary>
    /// <param name="b1"></param>
    /// <param name="b2"></param>
    /// <returns></returns>
    public static bool Compare(bool[] b1, bool[] b2)
    {
        // Two empty arrays compare unequal because same starts false when b1 has no elements;
        // otherwise the loop stops at the first mismatch.
        var same = b1.Length > 0 && b1.Length == b2.Length;
        for (int i = 0; same && i < b1.Length; ++i)
            same = b1[i] == b2[i];
        return same;
    }

    /// <summary>
    /// Int32
    /// 比较两个Bit流，取第一个Bit流的某一段Bit流与第二个Bit流进行比较，若相同
    /// 返回true，否则返回false
    /// </summary>
    /// <param name="b1"></param>
    /// <param name="b2"></param>
    /// <returns></returns>
    public static bool Compare(bool[] b1, bool[] b2, Int32 start, Int32 length)
    {
        // Compares only positions start to start+length-1, at the same indices in both arrays, and
        // checks no lengths, so a short array can throw IndexOutOfRangeException; length 0 returns
        // true.
        bool same = true;
        for (int i = start; same && i < start + length; i++)
        {
            same = b1[i] == b2[i];
        }
        return same;
    }

    /// <summary>
    /// 拼接Bit流
    /// 将第一个Bit流与第二个Bit流顺序拼接
    /// </summary>
    /// <param name="b1"></param>
    /// <param name="b2"></param>
    /// <returns></returns>
    public static bool[] Concat(bool[] b1, bool[] b2)
    {
        // The result holds b1 followed by b2, so 10 and 011 give 10011; neither input is modified.
        bool[] result = new bool[b1.Length + b2.Length];
        for (int i = 0; i < b1.Length; i++)
        {
            result[i] = b1[i];
        }
        for (int i = 0; i < b2.Length; i++)
        {
            result[i + b1.Length] = b2[i];
        }
        return result;
    }

    /// <summary>
    /// 复制Bit流
    /// 被复制的Bit流比如需要与原始Bit流数据完全一致
    /// </summary>
    /// <param name="b"></param>
    /// <returns></returns>
    public static bool[] Copy(bool[] b)
    {
        // Goes through Subset, so an empty array throws, because start 0 is not below length 0.
        return Subset(b, 0, b.Length);
    }

    /// <summary>
    /// bool[]
    /// 将一个byte转换为指定长度的Bit流
    /// 比如：将00001010获取前四位即为0000
    /// </summary>
    /// <param name="b"></param>
    /// <param name="length"></param>
    /// <returns></returns>
    public static bool[] ByteToBits(byte b, int length)
    {
        // Keeps the lowest length bits of b, most significant first: 10 (00001010) with length 4
        // gives 1010, and with length 10 it is padded to 0000001010.
        int temp = Bits.GetUInt(b);
        bool[] result = new bool[length];
        for (int i = 0; i < length; i++)
        {
            result[length - 1 - i] = (temp % 2 != 0);
            temp /= 2;
        }
        return result;
    }

    /// <summary>
    /// Writes the low length bits of inVal, most significant first. Because % keeps the sign and
    /// &gt;&gt;= shifts arithmetically, negative values yield their two's-complement bits: -1 with
    /// length 4 gives 1111, and -2 gives 1110.
    /// </summary>
    public static bool[] IntToBits(int inVal, int length)
    {
        bool[] result = new bool[length];
        for (int i = 0; i < length; i++)
        {
            result[length - 1 - i] = (inVal % 2 != 0);
            inVal >>= 1;
        }
        return result;
    }

    /// <summary>
    /// Uses the same extraction on a long, so values above int.MaxValue work: 4294967295 with
    /// length 32 gives 32 ones.
    /// </summary>
    public static bool[] UnsignedIntToBits(long inVal, int length)
    {
        bool[] result = new bool[length];
        for (int i = 0; i < length; i++)
        {
            result[length - 1 - i] = (inVal % 2 != 0);
            inVal >>= 1;
        }
        return result;
    }

    /// <summary>
    /// 将一个长整型转化为Bit流
    /// 如果转换时的长度不足，则截取存放不下的剩余位数
    /// 超出的部分抛弃
    /// </summary>
    /// <param name="inVal"></param>
    /// <param name="length"></param>
    /// <returns></returns>
    public static bool[] LongToBits(long inVal, int length)
    {
        // Bits above length are discarded: 13 (1101) with length 2 gives 01. For a negative value,
        // a length beyond 64 repeats the sign bit.
        bool[] result = new bool[length];
        for (int i = 0; i < length; i++)
        {
            result[length - 1 - i] = (inVal % 2) != 0;
            inVal >>= 1;
        }
        return result;
    }

    /// <summary>
    /// 将一个长整型转化为Bit流字符串
    /// 如果转换时的长度不足，则截取存放不下的剩余位数
    /// 超出的部分抛弃
    /// </summary>
    /// <param name="inVal"></param>
    /// <param name="length"></param>
    /// <returns></returns>
    public static string LongToBitsStr(long inVal, int length)
    {
        // For example, 5 with length 4 gives "0101".
        return BitsToStr(LongToBits(inVal, length));
    }

    /// <summary>
    /// 将一个长整型转化为Bit流字符串,并反序
    /// 如果转换时的长度不足，则截取存放不下的剩余位数
    /// 超出的部分抛弃
    /// </summary>
    /// <param name="inVal"></param>
    /// <param name="length"></param>
    /// <returns></returns>
    public static string LongToRevertBitsStr(long inVal, int length)
    {
        // Reversal puts the lowest bit first: 1 with length 4 is 0001 and is written as "1000".
        // BitsStrRevertToLong undoes this.
        return BitsToStr(Reverse(LongToBits(inVal, length)));
    }

    /// <summary>
    /// Inverse of LongToRevertBitsStr: "1000" reverses to 0001 and reads as 1. A null string gives
    /// 0, and more than 64 characters can throw inside BitsToULong.
    /// </summary>
    public static long BitsStrRevertToLong(string bitsStr)
    {
        long result = 0;
        bool[] v = StrToBits(bitsStr);

        if (v != null)
        {
            v = Reverse(v);
            result = BitsToULong(v);
        }
        return result;
    }

    /// <summary>
    /// 将一个Bit流字符串转化为长整型
    /// </summary>
    /// <param name="bitsStr"></param>
    /// <returns></returns>
    public static long BitsStrToLong(string bitsStr)
    {
        // Reads the text top bit first, so "0101" gives 5; null gives 0, the same as "0".
        long result = 0;
        bool[] v = StrToBits(bitsStr);

        if (v != null)
        {
            result = BitsToULong(v);
        }
        return result;
    }

    /// <summary>
    /// 将一个byte型转化为8位的Bit流（高位在前）
    /// </summary>
    /// <param name="inVal"></param>
    /// <returns></returns>
    public static bool[] RollByteToBits(int inVal)
    {
        // Fills indices 7 down to 0 from the low bits of inVal, so only 8 bits survive: 266
        // (100001010) yields 00001010.
        bool[] result = new bool[8];
        for (int i = 7; i > -1; i--)
        {
            result[i] = (inVal % 2 != 0);
            inVal >>= 1;
        }
        return result;
    }

    /// <summary>
    /// bool[]
    /// 从一个Bit流的特定位置获取固定长度的子集
    /// 如果给定的起始点与长度之和超过原有的长度
    /// 则抛出IndexOutOfRangeException的异常
    /// </summary>
    /// <param name="b"></param>
    /// <param name="start"></param>
    /// <param name="length"></param>
    /// <returns></returns>
    public static bool[] Subset(bool[] b, int start, int length)
    {
        // Rejects a start at or past the end even when length is 0, so an empty slice at the end
        // throws too. A negative start or length gets past this check and fails afterwards in the
        // array allocation or indexing.
        if (start >= b.Length || start + length > b.Length)
        {
            throw new IndexOutOfRangeException(
                $"无效子集：超出长度 {b.Length}：\n子集起始：{start}，子集长度：{length}");
        }

        bool[] result = new bool[length];
        for (int i = 0; i < length; i++)
        {
            result[i] = b[start + i];
        }
        return result;
    }

    public static string SubsetBin(bool[] b, int start, int length)
    {
        // Applies the same bounds rule as Subset, but returns the slice as '0'/'1' text after the
        // fixed prefix set on the builder.
        var result = new StringBuilder("b://");
        if (start >= b.Length || start + length > b.Length)
        {
            throw new IndexOutOfRangeException(
                $"无效子集：超出长度 {b.Length}：\n子集起始：{start}，子集长度：{length}");
        }

        for (int i = 0; i < length; i++)
        {
            if (b[start + i])
                result.Append("1");
            else result.Append("0");
        }

        return result.ToString();
    }

    /// <summary>
    /// bool[] to byte[]
    /// 将一个bool类型的数组按照实际bit位置转化为数据流的字节流
    /// 这里将转化成为大端模式
    /// 在转换的过程中，对于剩余的bit位置不足的则抛掉，不予转换到byte流中
    /// </summary>
    /// <param name="bits"></param>
    /// <returns></returns>
    public static byte[] ToBytes(bool[] bits)
    {
        // Packs whole groups of 8 bits into bytes, with the first group in byte 0 and each group
        // top bit first. Trailing bits that do not fill a byte are dropped, so 12 bits give 1
        // byte.
        byte[] result = new byte[bits.Length / 8];
        int index = 0;
        for (int i = 0; i < bits.Length / 8; i++)
        {
            result[i] = (byte)BitsToUInt(Bits.Subset(bits, index, 8));
            index += 8;
        }
        return result;
    }

    /// <summary>
    /// Int32
    /// 获取一个无符号字节的数据
    /// </summary>
    /// <param name="b"></param>
    /// <returns></returns>
    public static Int32 GetUInt(byte b)
    {
        if (b < 0) return 256 + b;
        return b;
    }

    /// <summary>
    /// 将一个十六进制的8字节流按照小端模式转化为64位的双精度浮点数
    /// 符合IEEE754标准
    /// </summary>
    /// <param name="l"></param>
    /// <returns></returns>
    public static double ByteToIEEE754Double(byte[] l)
    {
        long result = 0L;
        // Walks from the last byte to the first, shifting each one into the low end, so l[0]
        // becomes the least significant byte. The 64-bit pattern is then reinterpreted, not
        // converted, so 00 00 00 00 00 00 F0 3F gives 1.0.
        for (int i = l.Length - 1; i >= 0; --i)
        {
            result <<= 8;
            result |= (uint)GetUInt(l[i]);
        }
        return BitConverter.Int64BitsToDouble(result);
    }

    /// <summary>
    /// 将一个十六进制的4字节流按照小端模式转化为32位的单精度浮点数
    /// </summary>
    /// <param name="l"></param>
    /// <returns></returns>
    public static float ByteToIEEE754Float(byte[] l)
    {
        int result = 0;
        for (int i = l.Length - 1; i >= 0; --i)
        {
            result <<= 8;
            result |= GetUInt(l[i]);
        }

        // Both GetBytes and ToSingle use the machine's own byte order, so the int's bit pattern
        // passes unchanged to the float: 00 00 80 3F assembles to 0x3F800000 and gives 1.0f.
        return BitConverter.ToSingle(BitConverter.GetBytes(result), 0);
    }

    /// <summary>
    /// 将一个小端模式的八字节转化为长整型返回
    /// </summary>
    /// <param name="l"></param>
    /// <returns></returns>
    public static long ByteToLong(byte[] l)
    {
        long result = 0L;
        // l[0] is the lowest byte, so {01,02} gives 0x0201 = 513. With more than 8 bytes, the
        // bytes at the end of the array are shifted out of the top.
        for (int i = l.Length - 1; i >= 0; --i)
        {
            result <<= 8;
            result |= (uint)GetUInt(l[i]);
        }

        return result;
    }

    /// <summary>
    /// 将一个小端模式的四字节转化为整型数据
    /// 最后结果以int32类型返回
    /// </summary>
    /// <param name="l"></param>
    /// <returns></returns>
    public static int ByteToInt(byte[] l)
    {
        int result = 0;
        // Uses the same little-endian assembly into an int, so FF FF FF FF gives -1 because bit 31
        // becomes the sign.
        for (int i = l.Length - 1; i >= 0; --i)
        {
            result <<= 8;
            result |= GetUInt(l[i]);
        }

        return result;
    }

    /// <summary>
    /// 将一个大端模式的四字节转化为整型数据
    /// 最后结果以int32类型返回
    /// </summary>
    /// <param name="l"></param>
    /// <returns></returns>
    public static int ReverseByteToInt(byte[] l)
    {
        int result = 0;
        // Reads l[0] as the highest byte, so {01,02} gives 0x0102 = 258.
        for (int i = 0; i < l.Length; ++i)
        {
            result <<= 8;
            result |= GetUInt(l[i]);
        }

        return result;
    }

    /// <summary>
    /// 获取byte数组指定长度的十六进制字符串，并且以空格分隔
    /// </summary>
    /// <param name="byteArray">byte数组</param>
    /// <param name="length">截取长度</param>
    /// <returns></returns>
    public static string ToHexStringWithSpace(byte[] byteArray, int length)
    {
        var hexString = new StringBuilder();
        // Formats only the first length bytes, and a length beyond the array throws
        // IndexOutOfRangeException. Trim removes the trailing space, so {0x0A,0xFF} gives "0A FF".
        for (int i = 0; i < length; i++)
        {
            hexString.Append(ToHex(byteArray[i]) + " ");
        }
        return hexString.ToString().Trim();
    }

    /// <summary>
    /// 获取byte数组指定长度的十六进制字符串，不带分隔
    /// </summary>
    /// <param name="byteArray">byte数组</param>
    /// <param name="length">截取长度</param>
    /// <returns></returns>
    public static string ToHexStringWithoutSpace(byte[] byteArray, int length)
    {
        var hexString = new StringBuilder();
        // For example, {0x0A,0xFF} with length 2 gives "0AFF".
        for (int i = 0; i < length; i++)
        {
            hexString.Append(ToHex(byteArray[i]));
        }
        return hexString.ToString();
    }

    /// <summary>
    /// 反转Bit流
    /// </summary>
    /// <param name="byteArray"></param>
    /// <returns></returns>
    public static bool[] Reverse(bool[] byteArray)
    {
        // Returns a new array and leaves the input untouched, so 0011 becomes 1100.
        bool[] reverseByteArray = new bool[byteArray.Length];
        for (int i = 0; i < byteArray.Length; i++)
        {
            reverseByteArray[i] = byteArray[byteArray.Length - i - 1];
        }
        return reverseByteArray;
    }

    /// <summary>
    /// string
    /// 将一个byte数据用十六进制大写字符串表达
    /// 如：255 会表达为 FF
    /// </summary>
    /// <param name="b"></param>
    /// <returns></returns>
    public static string ToHex(byte b)
    {
        int i = b;
        // Pads values below 16 with a leading zero so every byte gives exactly two digits: 10
        // gives "0A", and 171 gives "AB".
        if (i < 16)
        {
            return "0" + Convert.ToString(i, 16).ToUpper();
        }
        else
        {
            return Convert.ToString(i, 16).ToUpper();
        }
    }
}
