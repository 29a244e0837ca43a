/*
 * Draws an animated 180×80 event panel and writes system values to a stream in a fixed order.
 * DrawEvent picks a scene by TGraph and then by EventGraphMode. Each call also advances shared
 * static counters such as EventTime, EventJumpY and EventGraphAnime, so the animation moves
 * forward once per call. Serialize_sys writes ints, strings, longs and bytes in one fixed
 * sequence, so a reader has to consume the same types in the same order.
 */
namespace form {
    using System.Runtime.CompilerServices;
    using bririlin;
    using bririlin.unity;
    using bririlin.unity.ui;
    using bririlin.unity.util;

    public partial class GameForm : MyFormBase {

        /// <summary>
        /// The frame comes from imgEvent[0] at (x, y). The scene drawn inside it depends on TGraph:
        /// values 0, 1, 3 and 6 have branches, and any other value draws only the frame and
        /// advances EventTime.
        /// </summary>
        public static void DrawEvent(Graphics g, int x, int y, int TGraph) {
            int i = 0;
            int j = 0;
            g.DrawImage(imgEvent[0], (float) x, (float) y, 0, 0, 180, 80);
            // The clip is inset one pixel on each side, so sprites drawn later cannot paint over
            // the frame's border.
            g.SetClip((float) (x + 1), (float) (y + 1), 178f, 78f);
            if (TGraph == 0) {
                // This is jump motion: the power grows by 3 each call. Starting from Y 0 and power
                // -40, Y becomes -40, then -77, and so on. It turns back once the power passes
                // zero and reaches 14 on the 28th call, at which point both values are reset.
                EventJumpY += EventJumpPower;
                EventJumpPower += 3;
                if (EventJumpY >= 0) {
                    EventJumpPower = -40;
                    EventJumpY = 0;
                }
                if (EventGraphMode == 0) {
                    // Every 10 calls the two strips swap which one is drawn at the top, and the
                    // lower strip's offset switches between 28 and 20.
                    if (((EventTime / 10) % 2) == 0) {
                        g.DrawImage(imgEvent[0], (float) x, (float) y, 0, 132, 180, 21);
                        g.DrawImage(imgEvent[0], (float) x, (float) (y + 28), 0, 153, 180, 0x1a);
                    }
                    else {
                        g.DrawImage(imgEvent[0], (float) x, (float) y, 0, 153, 180, 0x1a);
                        g.DrawImage(imgEvent[0], (float) x, (float) (y + 20), 0, 132, 180, 0x15);
                    }
                    // (EventTime / 10) % 2 is 0 or 1, so this sprite bobs one pixel, toggling
                    // every 10 calls.
                    g.DrawImage(imgEvent[0], (float) (x + 0x18), (float) (y + ((EventTime / 10) % 2)), 0x7c, 80, 0x22, 0x2b);
                    // Every 40 calls this alternates between two source rectangles drawn at
                    // different positions.
                    if (((EventTime / 40) % 2) == 0) {
                        g.DrawImage(imgEvent[0], (float) (x + 0x9b), (float) (y + 3), 180, 70, 0x10, 0x19);
                    }
                    else {
                        g.DrawImage(imgEvent[0], (float) (x + 0x8e), (float) (y + 6), 0xb5, 0x31, 0x19, 20);
                    }
                    g.DrawImage(imgEvent[0], (float) (x + 0x92), (float) (y + 20), 180, 0, 0x20, 0x30);
                    // Four figures step right from the left edge and four step left from the right
                    // edge, each 20 px apart and 1 px higher. The third argument runs 7,5,3,1 and
                    // 0,2,4,6, so each of the eight gets a distinct value.
                    DrawYorokobi(g, x + 3, y + 0x2e, 7, 0, KeyAnimeT);
                    DrawYorokobi(g, (x + 3) + 20, (y + 0x2e) - 1, 5, 0, KeyAnimeT);
                    DrawYorokobi(g, (x + 3) + 40, (y + 0x2e) - 2, 3, 0, KeyAnimeT);
                    DrawYorokobi(g, (x + 3) + 60, (y + 0x2e) - 3, 1, 0, KeyAnimeT);
                    DrawYorokobi(g, (x + 180) - 20, y + 0x2e, 0, 0, KeyAnimeT);
                    DrawYorokobi(g, ((x + 180) - 20) - 20, (y + 0x2e) - 1, 2, 0, KeyAnimeT);
                    DrawYorokobi(g, ((x + 180) - 20) - 40, (y + 0x2e) - 2, 4, 0, KeyAnimeT);
                    DrawYorokobi(g, ((x + 180) - 20) - 60, (y + 0x2e) - 3, 6, 0, KeyAnimeT);
                    j = 0;
                    // For each of three sprites, the table index is EventGraphAnime[j]*30/100,
                    // clamped to TEv[0]'s last entry. For example, a counter of 7 gives index 2
                    // and 10 gives 3. A negative counter holds entry 0, which delays that sprite's
                    // start. TEv[0] must have at least one entry.
                    while (j < 3) {
                        int sunk = 0;
                        if (EventGraphAnime[j] >= 0) {
                            if (TEv[0].Length > ((EventGraphAnime[j] * 30) / 100)) {
                                sunk = TEv[0][(EventGraphAnime[j] * 30) / 100];
                            }
                            else {
                                sunk = TEv[0][TEv[0].Length - 1];
                            }
                        }
                        else {
                            sunk = TEv[0][0];
                        }
                        if (j == 0) {
                            // sunk moves the sprite down and shortens the source height by the
                            // same amount, so the bottom edge stays fixed while the figure rises
                            // out of the ground.
                            g.DrawImage(imgEvent[0], (float) (x + 20), (float) ((y + 30) - 1) + sunk, 0, 80, 0x29, 0x34 - sunk);
                        }
                        if (j == 1) {
                            g.DrawImage(imgEvent[0], (float) (x + 0x44), (float) ((y + 30) - 1) + sunk, 0x29, 80, 0x2a, 0x34 - sunk);
                        }
                        if (j == 2) {
                            g.DrawImage(imgEvent[0], (float) (x + 0x76), (float) ((y + 30) - 1) + sunk, 0x53, 80, 0x29, 0x34 - sunk);
                        }
                        // Each counter rises by one per call and has no upper bound here; the
                        // clamp above keeps reading the last table entry once it runs past the
                        // end.
                        EventGraphAnime[j]++;
                        j++;
                    }
                }
                else if (EventGraphMode == 1) {
                    // WalkAnime[(KeyAnimeT / 6) % 4] cycles through four entries, moving to the
                    // next one every 6 ticks of KeyAnimeT.
                    DrawHuman(g, 0x4a, 0x74, HumanFace[HumanIndex], HumanBody(HumanIndex), 0x111 + WalkAnime[((KeyAnimeT / 6) % 4)]);
                    DrawFukidashi(g, 0x54, 0x72, 0x10, 0, 0);
                    // Four figures from the right edge, 16 px apart, each 4 px higher than the
                    // last.
                    DrawYorokobi(g, (x + 180) - 20, y + 0x2e, 0, 0, KeyAnimeT);
                    DrawYorokobi(g, ((x + 180) - 20) - 0x10, (y + 0x2e) - 4, 2, 0, KeyAnimeT);
                    DrawYorokobi(g, ((x + 180) - 20) - 0x20, (y + 0x2e) - 8, 4, 0, KeyAnimeT);
                    DrawYorokobi(g, ((x + 180) - 20) - 0x30, (y + 0x2e) - 12, 6, 0, KeyAnimeT);
                }
                else if (EventGraphMode == 4) {
                    DrawFukidashi(g, 0x7b, 0x72, 0x26, 0, 0);
                    // There is one figure per entry of RyokoZyuminMax[RyokoIndex], placed 25 px
                    // apart going left. Face and body come through ZyuminPointIndex. Adding i*3
                    // puts the figures out of step: i = 2 runs exactly one walk frame ahead of i =
                    // 0.
                    for (i = 0; i < RyokoZyuminMax[RyokoIndex]; i++) {
                        DrawHuman(g, 0x72 - (0x19 * i), 0x74, ZyuminFace[ZyuminPointIndex[RyokoZyuminPoint[RyokoIndex][i]]], ZyuminBody[ZyuminPointIndex[RyokoZyuminPoint[RyokoIndex][i]]], 3 + WalkAnime[((KeyAnimeT + (i * 3)) / 6) % 4]);
                    }
                }
            }
            else if (TGraph == 1) {
                // This uses the same table lookup as the mode 0 loop, but with different source
                // widths and a full height of 0x30 instead of 0x34.
                j = 0;
                while (j < 3) {
                    int sunk = 0;
                    if (EventGraphAnime[j] >= 0) {
                        if (TEv[0].Length > ((EventGraphAnime[j] * 30) / 100)) {
                            sunk = TEv[0][(EventGraphAnime[j] * 30) / 100];
                        }
                        else {
                            sunk = TEv[0][TEv[0].Length - 1];
                        }
                    }
                    else {
                        sunk = TEv[0][0];
                    }
                    if (j == 0) {
                        g.DrawImage(imgEvent[0], (float) (x + 0x1c), (float) ((y + 0x1f) + sunk), 0, 80, 0x18, 0x30 - sunk);
                    }
                    if (j == 1) {
                        g.DrawImage(imgEvent[0], (float) ((x + 90) - 0x17), (float) ((y + 0x1f) + sunk), 0x18, 80, 0x2f, 0x30 - sunk);
                    }
                    if (j == 2) {
                        g.DrawImage(imgEvent[0], (float) (x + 0x80), (float) ((y + 0x1f) + sunk), 0x47, 80, 0x1a, 0x30 - sunk);
                    }
                    EventGraphAnime[j]++;
                    j++;
                }
                // In this branch EventJumpY only counts up by one per call; the jump motion above
                // does not run.
                EventJumpY++;
            }
            else if (TGraph == 3) {
                g.DrawImage(imgEvent[0], (float) ((x + 12) - 3), (float) ((y + 0x27) + 10), 0, 80, 0x19, 0x13);
                DrawHuman(g, x + 12, y + 0x27, 90, 0, 0x15);
                g.DrawImage(imgEvent[0], (float) (x + 0x42), (float) (y + 0x21), 0x19, 80, 0x11, 0x1c);
                g.DrawImage(imgEvent[0], (float) (x + 0x54), (float) (y + 0x21), 0x2a, 80, 0x11, 0x1c);
                g.DrawImage(imgEvent[0], (float) (x + 100), (float) (y + 0x3d), 0x3b, 0x60, 13, 12);
            }
            else if (TGraph == 6) {
                // The panel is built from a 0x19-wide left piece, repeated 0x13-wide middle
                // pieces, and a 0x19-wide end piece placed so the right edge lands at offset 0x56.
                // The clip is then narrowed to its interior.
                if ((EventGraphMode == 2) || (EventGraphMode == 3)) {
                    g.DrawImage(imgEffect[1], (float) ((x + 90) - 0x2b), (float) (y + 2), 60, 0, 0x19, 0x4c);
                    g.DrawImage(imgEffect[1], (float) (((x + 90) - 0x2b) + 0x13), (float) (y + 2), 0x42, 0, 0x13, 0x4c);
                    g.DrawImage(imgEffect[1], (float) (((x + 90) - 0x2b) + 0x26), (float) (y + 2), 0x42, 0, 0x13, 0x4c);
                    g.DrawImage(imgEffect[1], (float) (((x + 90) - 0x2b) + 0x39), (float) (y + 2), 0x42, 0, 0x13, 0x4c);
                    g.DrawImage(imgEffect[1], (float) ((((x + 90) - 0x2b) + 0x56) - 0x19), (float) (y + 2), 0x42, 0, 0x19, 0x4c);
                    g.SetClip((float) (((x + 90) - 0x2b) + 5), (float) ((y + 2) + 3), 0x4c, 0x45);
                    int offsetX = 0;
                    int offsetY = 0;
                    // KentikuKatati values 1, 2 and 3 shift the sample; any other value leaves it
                    // at offset 0,0.
                    if (KentikuKatati[KentikuIndex] == 1) {
                        offsetX = 15;
                        offsetY = 5;
                    }
                    else if (KentikuKatati[KentikuIndex] == 2) {
                        offsetX = -15;
                        offsetY = 5;
                    }
                    else if (KentikuKatati[KentikuIndex] == 3) {
                        offsetY = 5;
                    }
                    DrawBillSample(g, 90 + offsetX, 0x74 + offsetY, KentikuIndex);
                    // ClearClip removes every clip, including the frame clip set at the start, so
                    // everything drawn after this in the call is unclipped.
                    g.ClearClip();
                    if (EventGraphMode == 2) {
                        DrawYorokobi(g, x + 3, y + 0x2e, 7, 0, KeyAnimeT);
                        DrawYorokobi(g, (x + 3) + 20, (y + 0x2e) - 1, 5, 0, KeyAnimeT);
                        DrawYorokobi(g, (x + 180) - 20, y + 0x2e, 0, 0, KeyAnimeT);
                        DrawYorokobi(g, ((x + 180) - 20) - 20, (y + 0x2e) - 1, 2, 0, KeyAnimeT);
                        // DrawHanabi gets EventTime as its frame and is drawn only while EventTime
                        // is below 0x38.
                        if (EventTime < 0x38) {
                            DrawHanabi(g, 120, 0x56, EventTime, 4);
                        }
                    }
                    else if (EventGraphMode == 3) {
                        // Mode 3 uses the same four positions as mode 2, but passes 2 as the
                        // fourth argument and draws no DrawHanabi.
                        DrawYorokobi(g, x + 3, y + 0x2e, 7, 2, KeyAnimeT);
                        DrawYorokobi(g, (x + 3) + 20, (y + 0x2e) - 1, 5, 2, KeyAnimeT);
                        DrawYorokobi(g, (x + 180) - 20, y + 0x2e, 0, 2, KeyAnimeT);
                        DrawYorokobi(g, ((x + 180) - 20) - 20, (y + 0x2e) - 1, 2, 2, KeyAnimeT);
                    }
                }
            }
            // This runs on every call, whatever TGraph is, so the EventTime-based timings keep
            // advancing across all scenes.
            EventTime++;
        }
        #region Serialization
        #region Serialization_sys
        /// <summary>
        /// A reader must read these fields back in exactly this order and with these types. Nothing
        /// marks where one field ends, apart from the counts written before some loops.
        /// </summary>
        public static void Serialize_sys(java.io.OutputStream os)
        {
            StreamUtil.WriteInt(os, SaveVersion);
            StreamUtil.WriteInt(os, ResourceVersion);
            StreamUtil.WriteInt(os, KirokuLoad);
            StreamUtil.WriteInt(os, KidouKaisuu);
            StreamUtil.WriteInt(os, SoundVolume[0]);
            StreamUtil.WriteInt(os, SoundVolume[1]);
            StreamUtil.WriteString(os, KirokuName[0]);
            StreamUtil.WriteString(os, KirokuName[1]);
            // The loop bound is KirokuTouroku.Length but it also indexes KirokuSuzi, so KirokuSuzi
            // needs at least that many entries. Each entry is written as a long followed by a
            // byte.
            for (int i = 0; i < KirokuTouroku.Length; i++) {
                StreamUtil.WriteLong(os, KirokuSuzi[i]);
                StreamUtil.WriteByte(os, KirokuTouroku[i]);
            }
            // The number of bytes that follow is SenmonEnabled.Length, not the SenmonMax value
            // written just before, so a reader needs the array length to read them.
            StreamUtil.WriteInt(os, SenmonMax);
            for (int j = 0; j < SenmonEnabled.Length; j++) {
                StreamUtil.WriteByte(os, SenmonEnabled[j]);
            }
            // KentikuMax is both written and used as the loop count, so KentikuLevel and
            // KentikuRaikyaku must each hold at least KentikuMax entries.
            StreamUtil.WriteInt(os, KentikuMax);
            for (int k = 0; k < KentikuMax; k++) {
                StreamUtil.WriteByte(os, KentikuLevel[k]);
                StreamUtil.WriteInt(os, KentikuRaikyaku[k]);
            }
            // MapFieldMax works the same way: it is written first, then gives the number of
            // Clear/Toro int pairs that follow.
            StreamUtil.WriteInt(os, MapFieldMax);
            for (int l = 0; l < MapFieldMax; l++) {
                StreamUtil.WriteInt(os, MapFieldClear[l]);
                StreamUtil.WriteInt(os, MapFieldToro[l]);
            }
            // No count precedes DM_On, so the reader's array length decides how many ints it
            // reads.
            for (int m = 0; m < DM_On.Length; m++) {
                StreamUtil.WriteInt(os, DM_On[m]);
            }
            // Only element 2 of DebugMode is written.
            StreamUtil.WriteInt(os, DebugMode[2]);
        }
        #endregion
        #endregion
    }
}
