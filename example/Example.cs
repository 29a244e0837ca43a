// The start: does the host's part (bririlin's runtime on Unity) and no more. It shows the event
// panel for some frames, then writes the system save record.
namespace example {
    using System;
    using System.IO;
    using bririlin.unity.ui;
    using form;

    public static class Example {

        public static int Main(string[] args) {
            int tGraph = 0;
            int mode = 0;
            int frames = 0;
            if ((args.Length < 4) || !int.TryParse(args[0], out tGraph) || !int.TryParse(args[1], out mode) || !int.TryParse(args[2], out frames)) {
                Console.WriteLine("usage: dotnet run --project example -- <TGraph> <EventGraphMode> <frames> <save file>");
                return 2;
            }
            GameForm.EventGraphMode = mode;
            for (int i = 0; i < frames; i++) {
                Console.WriteLine("frame " + i);
                Graphics g = new Graphics();
                GameForm.DrawEvent(g, 0, 0x46, tGraph);
                foreach (string line in g.Drawn) {
                    Console.WriteLine(line);
                }
                GameForm.KeyAnimeT++;
            }
            java.io.ByteArrayOutputStream os = new java.io.ByteArrayOutputStream();
            GameForm.Serialize_sys(os);
            byte[] bytes = os.toByteArray();
            File.WriteAllBytes(args[3], bytes);
            Console.WriteLine("wrote " + bytes.Length + " bytes to " + args[3]);
            return 0;
        }
    }
}
