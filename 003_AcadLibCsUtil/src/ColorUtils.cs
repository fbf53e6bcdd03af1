/*
 * Finds the nearest entry in a fixed table of named colours for an RGB triple, a packed 0xRRGGBB
 * integer or a System.Drawing.Color, and looks entries up by name. Each ColorUtils instance builds
 * its own table once in the constructor, and every lookup scans it in declaration order. The three
 * colour overloads all reduce their input to separate red, green and blue ints and pass them to
 * getColorNameFromRgb. That method asks each ColorName for its distance via computeMSE and keeps
 * the smallest. Find walks the same table but compares names instead of distances.
 */
using System.Drawing;

namespace AcadLibCsUtil {
    public class ColorUtils {
        /// <summary>
        /// One table entry: a name plus red, green and blue components, expected in 0..255. The
        /// fields are public and mutable, so the getters are not the only way to reach them.
        /// </summary>
        public class ColorName {
            public int r;
            public int g;
            public int b;
            public string name;

            public ColorName(string name, int r, int g, int b) {
                this.r = r;
                this.g = g;
                this.b = b;
                this.name = name;
            }

            /// <summary>
            /// Sums the squared per-channel differences and divides by three with integer division,
            /// so any fraction is truncated. Example: pixel (250, 0, 0) against Red (255, 0, 0)
            /// gives 25 / 3 = 8, and an exact match gives 0. With all channels in 0..255 the result
            /// stays within 0..65025.
            /// </summary>
            public int computeMSE(int pixR, int pixG, int pixB) {
                return (((pixR - r) * (pixR - r) + (pixG - g) * (pixG - g) + (pixB - b) * (pixB - b)) / 3);
            }

            public int getR() {
                return r;
            }

            public int getG() {
                return g;
            }

            public int getB() {
                return b;
            }

            public string getName() {
                return name;
            }
        }

        /// <summary>
        /// Built once per instance and never replaced; the order of its entries decides ties in
        /// getColorNameFromRgb.
        /// </summary>
        private readonly System.Collections.Generic.List<ColorName> m_colorList;

        /// <summary>
        /// Returns a fresh list on each call. Some names share one RGB value, such as Aqua and Cyan
        /// or Fuchsia and Magenta. Because the nearest-match scan keeps the first minimum, the
        /// earlier name in this list is the one returned for that value.
        /// </summary>
        private System.Collections.Generic.List<ColorName> initColorList() {
            return new System.Collections.Generic.List<ColorName> {
                 new ColorName("AliceBlue", 240, 248, 255),
                 new ColorName("AntiqueWhite", 250, 235, 215),
                 new ColorName("Aqua", 0, 255, 255),
                 new ColorName("Aquamarine", 127, 255, 212),
                 new ColorName("Azure", 240, 255, 255),
                 new ColorName("Beige", 245, 245, 220),
                 new ColorName("Bisque", 255, 228, 196),
                 new ColorName("Black", 0, 0, 0),
                 new ColorName("BlanchedAlmond", 255, 235, 205),
                 new ColorName("Blue", 0, 0, 255),
                 new ColorName("BlueViolet", 138, 43, 226),
                 new ColorName("Brown", 165, 42, 42),
                 new ColorName("BurlyWood", 222, 184, 135),
                 new ColorName("CadetBlue", 95, 158, 160),
                 new ColorName("Chartreuse", 127, 255, 0),
                 new ColorName("Chocolate", 210, 105, 30),
                 new ColorName("Coral", 255, 127, 80),
                 new ColorName("CornflowerBlue", 100, 149, 237),
                 new ColorName("Cornsilk", 255, 248, 220),
                 new ColorName("Crimson", 220, 20, 60),
                 new ColorName("Cyan", 0, 255, 255),
                 new ColorName("DarkBlue", 0, 0, 139),
                 new ColorName("DarkCyan", 0, 139, 139),
                 new ColorName("DarkGoldenRod", 184, 134, 11),
                 new ColorName("DarkGray", 169, 169, 169),
                 new ColorName("DarkGreen", 0, 100, 0),
                 new ColorName("DarkKhaki", 189, 183, 107),
                 new ColorName("DarkMagenta", 139, 0, 139),
                 new ColorName("DarkOliveGreen", 85, 107, 47),
                 new ColorName("DarkOrange", 255, 140, 0),
                 new ColorName("DarkOrchid", 153, 50, 204),
                 new ColorName("DarkRed", 139, 0, 0),
                 new ColorName("DarkSalmon", 233, 150, 122),
                 new ColorName("DarkSeaGreen", 143, 188, 143),
                 new ColorName("DarkSlateBlue", 72, 61, 139),
                 new ColorName("DarkSlateGray", 47, 79, 79),
                 new ColorName("DarkTurquoise", 0, 206, 209),
                 new ColorName("DarkViolet", 148, 0, 211),
                 new ColorName("DeepPink", 255, 20, 147),
                 new ColorName("DeepSkyBlue", 0, 191, 255),
                 new ColorName("DimGray", 105, 105, 105),
                 new ColorName("DodgerBlue", 30, 144, 255),
                 new ColorName("FireBrick", 178, 34, 34),
                 new ColorName("FloralWhite", 255, 250, 240),
                 new ColorName("ForestGreen", 34, 139, 34),
                 new ColorName("Fuchsia", 255, 0, 255),
                 new ColorName("Gainsboro", 220, 220, 220),
                 new ColorName("GhostWhite", 248, 248, 255),
                 new ColorName("Gold", 255, 215, 0),
                 new ColorName("GoldenRod", 218, 165, 32),
                 new ColorName("Gray", 128, 128, 128),
                 new ColorName("Green", 0, 128, 0),
                 new ColorName("GreenYellow", 173, 255, 47),
                 new ColorName("HoneyDew", 240, 255, 240),
                 new ColorName("HotPink", 255, 105, 180),
                 new ColorName("IndianRed", 205, 92, 92),
                 new ColorName("Indigo", 75, 0, 130),
                 new ColorName("Ivory", 255, 255, 240),
                 new ColorName("Khaki", 240, 230, 140),
                 new ColorName("Lavender", 230, 230, 250),
                 new ColorName("LavenderBlush", 255, 240, 245),
                 new ColorName("LawnGreen", 124, 252, 0),
                 new ColorName("LemonChiffon", 255, 250, 205),
                 new ColorName("LightBlue", 173, 216, 230),
                 new ColorName("LightCoral", 240, 128, 128),
                 new ColorName("LightCyan", 224, 255, 255),
                 new ColorName("LightGoldenRodYellow", 250, 250, 210),
                 new ColorName("LightGray", 211, 211, 211),
                 new ColorName("LightGreen", 144, 238, 144),
                 new ColorName("LightPink", 255, 182, 193),
                 new ColorName("LightSalmon", 255, 160, 122),
                 new ColorName("LightSeaGreen", 32, 178, 170),
                 new ColorName("LightSkyBlue", 135, 206, 250),
                 new ColorName("LightSlateGray", 119, 136, 153),
                 new ColorName("LightSteelBlue", 176, 196, 222),
                 new ColorName("LightYellow", 255, 255, 224),
                 new ColorName("Lime", 0, 255, 0),
                 new ColorName("LimeGreen", 50, 205, 50),
                 new ColorName("Linen", 250, 240, 230),
                 new ColorName("Magenta", 255, 0, 255),
                 new ColorName("Maroon", 128, 0, 0),
                 new ColorName("MediumAquaMarine", 102, 205, 170),
                 new ColorName("MediumBlue", 0, 0, 205),
                 new ColorName("MediumOrchid", 186, 85, 211),
                 new ColorName("MediumPurple", 147, 112, 219),
                 new ColorName("MediumSeaGreen", 60, 179, 113),
                 new ColorName("MediumSlateBlue", 123, 104, 238),
                 new ColorName("MediumSpringGreen", 0, 250, 154),
                 new ColorName("MediumTurquoise", 72, 209, 204),
                 new ColorName("MediumVioletRed", 199, 21, 133),
                 new ColorName("MidnightBlue", 25, 25, 112),
                 new ColorName("MintCream", 245, 255, 250),
                 new ColorName("MistyRose", 255, 228, 225),
                 new ColorName("Moccasin", 255, 228, 181),
                 new ColorName("NavajoWhite", 255, 222, 173),
                 new ColorName("Navy", 0, 0, 128),
                 new ColorName("OldLace", 253, 245, 230),
                 new ColorName("Olive", 128, 128, 0),
                 new ColorName("OliveDrab", 107, 142, 35),
                 new ColorName("Orange", 255, 165, 0),
                 new ColorName("OrangeRed", 255, 69, 0),
                 new ColorName("Orchid", 218, 112, 214),
                 new ColorName("PaleGoldenRod", 238, 232, 170),
                 new ColorName("PaleGreen", 152, 251, 152),
                 new ColorName("PaleTurquoise", 175, 238, 238),
                 new ColorName("PaleVioletRed", 219, 112, 147),
                 new ColorName("PapayaWhip", 255, 239, 213),
                 new ColorName("PeachPuff", 255, 218, 185),
                 new ColorName("Peru", 205, 133, 63),
                 new ColorName("Pink", 255, 192, 203),
                 new ColorName("Plum", 221, 160, 221),
                 new ColorName("PowderBlue", 176, 224, 230),
                 new ColorName("Purple", 128, 0, 128),
                 new ColorName("Red", 255, 0, 0),
                 new ColorName("RosyBrown", 188, 143, 143),
                 new ColorName("RoyalBlue", 65, 105, 225),
                 new ColorName("SAddleBrown", 139, 69, 19),
                 new ColorName("Salmon", 250, 128, 114),
                 new ColorName("SandyBrown", 244, 164, 96),
                 new ColorName("SeaGreen", 46, 139, 87),
                 new ColorName("SeaShell", 255, 245, 238),
                 new ColorName("Sienna", 160, 82, 45),
                 new ColorName("Silver", 192, 192, 192),
                 new ColorName("SkyBlue", 135, 206, 235),
                 new ColorName("SlateBlue", 106, 90, 205),
                 new ColorName("SlateGray", 112, 128, 144),
                 new ColorName("Snow", 255, 250, 250),
                 new ColorName("SpringGreen", 0, 255, 127),
                 new ColorName("SteelBlue", 70, 130, 180),
                 new ColorName("Tan", 210, 180, 140),
                 new ColorName("Teal", 0, 128, 128),
                 new ColorName("Thistle", 216, 191, 216),
                 new ColorName("Tomato", 255, 99, 71),
                 new ColorName("Turquoise", 64, 224, 208),
                 new ColorName("Violet", 238, 130, 238),
                 new ColorName("Wheat", 245, 222, 179),
                 new ColorName("White", 255, 255, 255),
                 new ColorName("WhiteSmoke", 245, 245, 245),
                 new ColorName("Yellow", 255, 255, 0),
                 new ColorName("YellowGreen", 154, 205, 50)
            };
        }

        /// <summary>
        /// Linear nearest-match search over m_colorList by computeMSE score. The comparison is
        /// strict, so a later entry with an equal score never replaces an earlier one. An exact RGB
        /// match scores 0 and cannot be beaten, though the loop still visits every entry.
        /// </summary>
        public string getColorNameFromRgb(int r, int g, int b) {
            ColorName cm = null;
            // Starting at int.MaxValue means the first entry with any smaller score is taken.
            var minMSE = int.MaxValue;
            int mse;

            foreach (var itm in m_colorList) {
                mse = itm.computeMSE(r, g, b);

                if (mse < minMSE) {
                    minMSE = mse;
                    cm = itm;
                }
            }

            // cm stays null only when no entry scored below int.MaxValue, for example with an
            // empty list. In that case the result is a fixed message string, not null.
            if (cm != null) {
                return cm.getName();
            } else {
                return "No matched color name.";
            }
        }

        /// <summary>
        /// Unpacks a 0xRRGGBB integer by masking and shifting each byte. Example: 0x1E90FF gives r
        /// = 0x1E = 30, g = 0x90 = 144 and b = 0xFF = 255, which matches DodgerBlue exactly. Bits
        /// above the low 24, such as an alpha byte, are masked off and ignored.
        /// </summary>
        public string getColorNameFromHex(int hexColor) {
            var r = (hexColor & 0xFF0000) >> 16;
            var g = (hexColor & 0x00FF00) >> 8;
            var b = (hexColor & 0x0000FF);
            return getColorNameFromRgb(r, g, b);
        }

        /// <summary>
        /// Only the R, G and B bytes of the Color are used; its alpha does not affect the match.
        /// </summary>
        public string getColorNameFromColor(System.Drawing.Color color) {
            return getColorNameFromRgb(color.R, color.G, color.B);
        }

        /// <summary>
        /// Exact name match that ignores case by lowering both sides with ToLower, which uses the
        /// current culture. Returns the first matching entry, or null when none matches. A null
        /// name throws, since ToLower is called on it.
        /// </summary>
        public ColorName Find(string name) {
            foreach (var itm in m_colorList) {
                if (itm.name.ToLower() == name.ToLower()) {
                    return itm;
                }
            }

            return null;
        }

        /// <summary>
        /// The table must be filled here because every public lookup method reads m_colorList.
        /// </summary>
        public ColorUtils() {
            m_colorList = initColorList();
        }
    }
}
