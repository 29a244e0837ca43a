/*
 * Static values for the system save, shared by all GameForm code; as SaveTests shows,
 * Serialize_sys writes them high byte first, with each Max field written as a count ahead of its
 * entries.
 */
namespace form {

    public partial class GameForm {

        public static int SaveVersion = 1;
        public static int ResourceVersion = 1;
        public static int KirokuLoad = 0;
        public static int KidouKaisuu = 0;
        public static int[] SoundVolume = new int[] { 5, 5 };
        public static string[] KirokuName = new string[] { "", "" };
        public static byte[] KirokuTouroku = new byte[10];
        public static long[] KirokuSuzi = new long[10];
        public static int SenmonMax = 8;
        /// <summary>
        /// Written whole after SenmonMax, even when its length differs from SenmonMax.
        /// </summary>
        public static byte[] SenmonEnabled = new byte[8];
        public static int KentikuMax = 4;
        public static byte[] KentikuLevel = new byte[4];
        public static int[] KentikuRaikyaku = new int[4];
        public static int MapFieldMax = 4;
        public static int[] MapFieldClear = new int[4];
        public static int[] MapFieldToro = new int[4];
        public static int[] DM_On = new int[4];
        public static int[] DebugMode = new int[3];
    }
}
