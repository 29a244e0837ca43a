// Stand-in for bririlin's Unity renderer (bririlin.unity.ui.Graphics): it draws nothing and
// writes down, one line a draw, the part of each image that would show.
namespace bririlin.unity.ui {
    using System;
    using System.Collections.Generic;

    public class Graphics {
        public List<string> Drawn = new List<string>();
        private float[] clip;

        public void DrawImage(Image img, float x, float y, int sx, int sy, int w, int h) {
            float left = x;
            float top = y;
            float right = x + w;
            float bottom = y + h;
            if (clip != null) {
                left = Math.Max(left, clip[0]);
                top = Math.Max(top, clip[1]);
                right = Math.Min(right, clip[0] + clip[2]);
                bottom = Math.Min(bottom, clip[1] + clip[3]);
            }
            if ((right <= left) || (bottom <= top)) {
                return;
            }
            Drawn.Add(img.Name + " " + (int) left + "," + (int) top + " " + (int) (right - left) + "x" + (int) (bottom - top)
                + " from " + (sx + (int) (left - x)) + "," + (sy + (int) (top - y)));
        }

        public void SetClip(float x, float y, float w, float h) {
            clip = new float[] { x, y, w, h };
        }

        public void ClearClip() {
            clip = null;
        }
    }
}
