namespace form {

    public class MyFormBase {

        // The crowd in DrawEvent is spaced 20 apart with this standing for 40.
        public const int PINCH_SACLE_PADDING = 0x28;
    }
}
