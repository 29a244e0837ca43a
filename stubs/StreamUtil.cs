// Stand-in for bririlin's bririlin.unity.util.StreamUtil: writes values high byte first, as
// Java's data streams do.
namespace bririlin.unity.util {
    using System.Text;
    using java.io;

    public static class StreamUtil {
        public static void WriteInt(OutputStream os, int v) {
            WriteHighFirst(os, v, 4);
        }

        public static void WriteLong(OutputStream os, long v) {
            WriteHighFirst(os, v, 8);
        }

        public static void WriteByte(OutputStream os, byte v) {
            os.write(v);
        }

        // The UTF-8 byte count in 2 bytes, then those bytes.
        public static void WriteString(OutputStream os, string s) {
            byte[] bytes = Encoding.UTF8.GetBytes(s);
            WriteHighFirst(os, bytes.Length, 2);
            foreach (byte b in bytes) {
                os.write(b);
            }
        }

        private static void WriteHighFirst(OutputStream os, long v, int width) {
            for (int i = width - 1; i >= 0; i--) {
                os.write((int) ((v >> (i * 8)) & 0xff));
            }
        }
    }
}
