namespace form {
    using bririlin.unity.ui;

    public partial class GameForm {

        // Placeholder sheets: the game's art is not here.
        public static Image[] imgEvent = new Image[] { new Image("event0") };
        public static Image[] imgEffect = new Image[] { new Image("effect0"), new Image("effect1") };
        public static Image imgYorokobi = new Image("yorokobi");
        public static Image imgHuman = new Image("human");
        public static Image imgFace = new Image("face");
        public static Image imgFukidashi = new Image("fukidashi");
        public static Image imgIcon = new Image("icon");
        public static Image imgBill = new Image("bill");
        public static Image imgHanabi = new Image("hanabi");

        public static int EventTime = 0;
        public static int EventGraphMode = 0;
        public static int EventJumpY = 0;
        public static int EventJumpPower = -40;
        public static int[] EventGraphAnime = new int[3];
        public static int KeyAnimeT = 0;
        public static int HumanIndex = 0;
        public static int[] HumanFace = new int[] { 0, 1, 2, 3 };
        public static int RyokoIndex = 0;
        public static int[] RyokoZyuminMax = new int[] { 3 };
        public static int[][] RyokoZyuminPoint = new int[][] { new int[] { 0, 1, 2 } };
        public static int[] ZyuminPointIndex = new int[] { 0, 1, 2 };
        public static int[] ZyuminFace = new int[] { 4, 5, 6 };
        public static int[] ZyuminBody = new int[] { 1, 2, 3 };
        public static int KentikuIndex = 0;
        // Each building's shape, 0 to 3.
        public static int[] KentikuKatati = new int[] { 0, 1, 2, 3 };

        // Row 0: how far a rising figure is still sunk, from hidden (0x30) to 0.
        public static int[][] TEv = new int[][] { new int[] { 0x30, 0x2a, 0x24, 0x1e, 0x18, 0x12, 12, 6, 0 } };
        public static int[] WalkAnime = new int[] { 0, 1, 0, 2 };

        // One cheering figure: kind 0 to 7 picks the row, pose 0 or 2 the first of its two frames.
        public static void DrawYorokobi(Graphics g, int x, int y, int kind, int pose, int t) {
            g.DrawImage(imgYorokobi, (float) x, (float) y, (pose + ((t / 6) % 2)) * 0x10, kind * 0x20, 0x10, 0x20);
        }

        public static void DrawHuman(Graphics g, int x, int y, int face, int body, int pose) {
            g.DrawImage(imgHuman, (float) x, (float) y, pose * 0x10, body * 0x18, 0x10, 0x18);
            g.DrawImage(imgFace, (float) x, (float) y, face * 0x10, 0, 0x10, 0x10);
        }

        // Each human has a body row of its own.
        public static int HumanBody(int index) {
            return index;
        }

        // A speech bubble, its cell at column and row, with an icon inside.
        public static void DrawFukidashi(Graphics g, int x, int y, int icon, int column, int row) {
            g.DrawImage(imgFukidashi, (float) x, (float) y, column * 0x20, row * 0x20, 0x20, 0x20);
            g.DrawImage(imgIcon, (float) (x + 8), (float) (y + 8), (icon % 0x10) * 0x10, (icon / 0x10) * 0x10, 0x10, 0x10);
        }

        // Building index in its shape, standing on (x, y) at the middle of its foot.
        public static void DrawBillSample(Graphics g, int x, int y, int index) {
            g.DrawImage(imgBill, (float) (x - 0x20), (float) (y - 0x40), KentikuKatati[index] * 0x40, index * 0x40, 0x40, 0x40);
        }

        // n bursts side by side, each showing more of its 0x20 square from the middle as t grows.
        public static void DrawHanabi(Graphics g, int x, int y, int t, int n) {
            for (int i = 0; i < n; i++) {
                int size = (((t + (i * 8)) % 0x10) + 1) * 2;
                g.DrawImage(imgHanabi, (float) ((x - (i * 0x20)) - (size / 2)), (float) ((y - ((i % 2) * 0x10)) - (size / 2)), 0x10 - (size / 2), 0x10 - (size / 2), size, size);
            }
        }
    }
}
