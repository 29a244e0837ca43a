// Stand-in for bririlin's Unity image (bririlin.unity.ui.Image): a blank placeholder with a name.
namespace bririlin.unity.ui {
    public class Image {
        public string Name;

        public Image(string name) {
            Name = name;
        }
    }
}
