// Stand-in for Java's java.io streams, which no served package gives: only the members that the
// game and its host call.
namespace java.io {
    using System.IO;

    public abstract class OutputStream {
        public abstract void write(int b);
    }

    public class ByteArrayOutputStream : OutputStream {
        private MemoryStream buf = new MemoryStream();

        public override void write(int b) {
            buf.WriteByte((byte) b);
        }

        public byte[] toByteArray() {
            return buf.ToArray();
        }
    }
}
