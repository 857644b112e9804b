/*
 * Checks the Bits helpers. Bool arrays and '0'/'1' strings are read most significant bit first
 * unless a method says Revert or Reverse. Fixed-width conversions keep only the low bits, and
 * signedness depends on the method chosen. Byte arrays are read little-endian unless reversed. Hex
 * output is upper case.
 */
using RenneVik.Earthwork.Gps51.Utils;
using Xunit;

namespace RenneVik.Earthwork.Gps51.Tests;

public class BitsTests
{
    [Fact]
    public void BitArraysReadMostSignificantFirst()
    {
        // [true, false, true] is 101 in binary, which is 5. An empty array gives 0.
        Assert.Equal(5, Bits.BitsToInt([true, false, true]));
        Assert.Equal(0, Bits.BitsToInt([]));
        // A leading 1 in 32 bits lands on the sign bit, so the result is int.MinValue.
        Assert.Equal(int.MinValue, Bits.BitsToInt(Bits.StrToBits("1" + new string('0', 31))));
        Assert.Equal(4294967295, Bits.BitsToUInt(Enumerable.Repeat(true, 32).ToArray()));
        Assert.Equal(129, Bits.BitsToUByte(Bits.StrToBits("10000001")));
        // 63 ones give 2^63 - 1, which is long.MaxValue.
        Assert.Equal(long.MaxValue, Bits.BitsToULong(Enumerable.Repeat(true, 63).ToArray()));
        Assert.Equal(long.MinValue, Bits.BitsStrToLong("1" + new string('0', 63)));
        // "1110" read as two's complement is 14 - 16 = -2. "0110" has no sign bit and stays 6.
        Assert.Equal(-2, Bits.BitsTwoComplement(Bits.StrToBits("1110")));
        Assert.Equal(6, Bits.BitsTwoComplement(Bits.StrToBits("0110")));
    }

    [Fact]
    public void NumbersBecomeBitsOfTheGivenLength()
    {
        // 21 is 10101 in binary, and a width of 4 keeps only the low bits 0101.
        Assert.Equal("0101", Bits.LongToBitsStr(21, 4));
        Assert.Equal("1110", Bits.LongToBitsStr(-2, 4));
        Assert.Equal("1110", Bits.BitsToStr(Bits.IntToBits(-2, 4)));
        Assert.Equal("1110", Bits.BitsToStr(Bits.UnsignedIntToBits(-2, 4)));
        // Without a width, ByteToStr writes 8 bits, so -2 gives 11111110.
        Assert.Equal("11111110", Bits.ByteToStr(-2));
        Assert.Equal("1010", Bits.BitsToStr(Bits.ByteToBits(0x0A, 4)));
        Assert.Equal("00001010", Bits.BitsToStr(Bits.IntToBits(10, 8)));
        Assert.Equal("11111111111111111111111111111111", Bits.BitsToStr(Bits.UnsignedIntToBits(uint.MaxValue, 32)));
        // 0x1FF is nine ones, and only the low eight are written.
        Assert.Equal("11111111", Bits.ByteToStr(0x1FF));
        // The Revert forms write and read least significant bit first, so 1 becomes "1000".
        Assert.Equal("1000", Bits.LongToRevertBitsStr(1, 4));
        Assert.Equal(1, Bits.BitsStrRevertToLong("1000"));
        // A character other than '1' counts as a 0 place, so "1x1" reads as 101, which is 5. Null
        // reads as 0.
        Assert.Equal(5, Bits.BitsStrToLong("1x1"));
        Assert.Equal(0, Bits.BitsStrToLong(null));
    }

    [Fact]
    public void BitArraysAreComparedCutAndJoined()
    {
        bool[] bits = [true, false, true, true];

        Assert.True(Bits.Compare(bits, Bits.Copy(bits)));
        // Two empty arrays compare as not equal.
        Assert.False(Bits.Compare([], []));
        // The arrays differ only at index 0, so comparing from index 1 onward finds them equal.
        Assert.True(Bits.Compare(bits, [false, false, true, true], 1, 3));
        // Subset(bits, 2, 2) takes the last two bits, 1 and 1, giving 0 + 11 + 1 = 0111.
        Assert.Equal("0111", Bits.BitsToStr(Bits.Concat([false], Bits.Subset(bits, 2, 2)).Concat([true]).ToArray()));
        Assert.Equal("b://011", Bits.SubsetBin(bits, 1, 3));
        Assert.Equal("1101", Bits.BitsToStr(Bits.Reverse(bits)));
        // A start of 2 with a length of 3 runs past the four bits and throws, as does copying an
        // empty array.
        Assert.Throws<IndexOutOfRangeException>(() => Bits.Subset(bits, 2, 3));
        Assert.Throws<IndexOutOfRangeException>(() => Bits.Copy([]));
    }

    [Fact]
    public void BytesAreReadLittleEndianUnlessReversed()
    {
        // Read little-endian, the bytes 01 02 form 0x0201, which is 513.
        Assert.Equal(513, Bits.ByteToLong([0x01, 0x02]));
        Assert.Equal(1, Bits.ByteToInt([0x01, 0x00, 0x00, 0x00]));
        // The reversed read takes the bytes big-endian, so 00 00 01 00 forms 0x100, which is 256.
        Assert.Equal(256, Bits.ReverseByteToInt([0x00, 0x00, 0x01, 0x00]));
        // BitConverter writes in machine byte order, so this checks a round trip rather than a
        // fixed layout.
        Assert.Equal(-1.5, Bits.ByteToIEEE754Double(BitConverter.GetBytes(-1.5)));
        Assert.Equal(0.25f, Bits.ByteToIEEE754Float(BitConverter.GetBytes(0.25f)));
        // Twenty bits make two whole bytes, 0xA5 and 0x0F, and the last four bits are dropped.
        Assert.Equal([0xA5, 0x0F], Bits.ToBytes(Bits.StrToBits("10100101000011111111")));
    }

    [Fact]
    public void BytesAreWrittenAsUpperCaseHex()
    {
        Assert.Equal("0A", Bits.ToHex(10));
        Assert.Equal("FF", Bits.ToHex(255));
        // The count limits how many bytes are written, so the third byte is left out.
        Assert.Equal("0A FF", Bits.ToHexStringWithSpace([0x0A, 0xFF, 0x01], 2));
        Assert.Equal("0AFF01", Bits.ToHexStringWithoutSpace([0x0A, 0xFF, 0x01], 3));
    }
}
