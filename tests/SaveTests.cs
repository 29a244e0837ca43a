/*
 * Fills every system-save field with distinct values, serializes them and reads the bytes back
 * with a cursor. Int and Str both move pos past what they read, so the checks must follow write
 * order, and the final check proves that no bytes are left over.
 */
using System;
using System.Buffers.Binary;
using System.Text;
using form;
using Xunit;

public class SaveTests {

    private byte[] data;
    private int pos;

    private int Int() {
        pos += 4;
        return BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(pos - 4));
    }

    private string Str() {
        // The length comes in 2 bytes, high byte first; "Hanakö" takes 7 UTF-8 bytes because ö
        // takes two.
        int n = (data[pos] << 8) | data[pos + 1];
        pos += 2 + n;
        return Encoding.UTF8.GetString(data, pos - n, n);
    }

    [Fact]
    public void Serialize_sys_WritesEachFieldInOrder() {
        GameForm.SaveVersion = 3;
        GameForm.ResourceVersion = 0x01020304;
        GameForm.KirokuLoad = 1;
        GameForm.KidouKaisuu = 42;
        GameForm.SoundVolume = new int[] { 7, 2 };
        GameForm.KirokuName = new string[] { "Taro", "Hanakö" };
        GameForm.KirokuTouroku = new byte[] { 1, 0xff };
        GameForm.KirokuSuzi = new long[] { 0x0102030405060708L, -2, 9 };
        // SenmonEnabled.Length bytes follow SenmonMax even when the two differ.
        GameForm.SenmonMax = 2;
        GameForm.SenmonEnabled = new byte[] { 1, 0, 1 };
        GameForm.KentikuMax = 1;
        GameForm.KentikuLevel = new byte[] { 5, 6 };
        GameForm.KentikuRaikyaku = new int[] { 1000, 7 };
        GameForm.MapFieldMax = 2;
        GameForm.MapFieldClear = new int[] { 1, 0 };
        GameForm.MapFieldToro = new int[] { 8, 9 };
        GameForm.DM_On = new int[] { 0, -1 };
        GameForm.DebugMode = new int[] { 0, 0, 6 };
        java.io.ByteArrayOutputStream os = new java.io.ByteArrayOutputStream();
        GameForm.Serialize_sys(os);
        data = os.toByteArray();

        Assert.Equal(new int[] { 3, 0x01020304, 1, 42, 7, 2 }, new int[] { Int(), Int(), Int(), Int(), Int(), Int() });
        Assert.Equal("Taro", Str());
        Assert.Equal("Hanakö", Str());
        // These are two pairs of an 8-byte long and one byte: 0x0102030405060708 with 1, then -2
        // with 0xff. KirokuSuzi[2] is not written.
        Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 1, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xfe, 0xff }, data[pos..(pos + 18)]);
        pos += 18;
        Assert.Equal(2, Int());
        Assert.Equal(new byte[] { 1, 0, 1 }, data[pos..(pos + 3)]);
        pos += 3;
        // With KentikuMax at 1, only one level byte and one visitor int follow.
        Assert.Equal(1, Int());
        Assert.Equal(5, data[pos++]);
        // After 1000 come MapFieldMax 2, then the pairs (1, 8) and (0, 9), then 0, -1 and 6.
        Assert.Equal(new int[] { 1000, 2, 1, 8, 0, 9, 0, -1, 6 }, new int[] { Int(), Int(), Int(), Int(), Int(), Int(), Int(), Int(), Int() });
        Assert.Equal(data.Length, pos);
    }
}
