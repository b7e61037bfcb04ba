/*
 * Holds a color as four int channels and converts it to and from System.Drawing.Color and a dotted
 * "a.r.g.b" string. ToString writes that string and Parse reads it back as a Color.
 * ChangeColorStep shifts the three color channels by one amount and wraps values that leave 0–255.
 */
using System;
using System.Drawing;

namespace BaseTools
{
    public struct Argb
    {
        #region Fields

        private int a;

        private int red;

        private int green;

        private int blue;

        #endregion

        #region Properties

        public int Alpha
        {
            get
            {
                return a;
            }
            set
            {
                // Values above 255 are reduced by 255 rather than clamped, so 256 becomes 1 and
                // 300 becomes 45; the constructors write the fields directly and skip this step.
                a = value > 255 ? value - 255 : value;
            }
        }

        public int Red
        {
            get
            {
                return red;
            }
            set
            {
                red = value > 255 ? value - 255 : value;
            }
        }

        public int Green
        {
            get
            {
                return green;
            }
            set
            {
                green = value > 255 ? value - 255 : value;
            }
        }

        public int Blue
        {
            get
            {
                return blue;
            }
            set
            {
                blue = value > 255 ? value - 255 : value;
            }
        }

        #endregion

        #region Conscructors

        public Argb(int a, int r, int g, int b)
        {
            this.a = a;
            this.red = r;
            this.green = g;
            this.blue = b;
        }

        public Argb(Color clr)
        {
            this.a = clr.A;
            this.red = clr.R;
            this.green = clr.G;
            this.blue = clr.B;
        }

        #endregion

        #region Methods

        public static string ToString(Argb argb)
        {
            return argb.a.ToString() + "." + argb.red.ToString() + "." + argb.green.ToString() + "." +
                argb.blue.ToString();
        }

        /// <summary>
        /// Reads four '.'-separated parts. A part that is not a byte falls back to 255 for alpha
        /// and 0 for a color, so "x.10.20.30" gives an opaque color.
        /// </summary>
        public static Color Parse(string argbString)
        {
            byte a, r, g, b;
            string[] s = argbString.Split('.');
            if (!byte.TryParse(s[0], out a))
                a = 255;
            if (!byte.TryParse(s[1], out r))
                r = 0;
            if (!byte.TryParse(s[2], out g))
                g = 0;
            if (!byte.TryParse(s[3], out b))
                b = 0;

            return Color.FromArgb(a, r, g, b);
        }

        public Color ChangeColorStep(int step)
        {
            // Limits the step to -255..255 before it is added to each channel.
            step = step < -255 ? -255 : (step > 255 ? 255 : step);

            // A negative sum wraps by adding 255, so red 10 with step -30 gives 235; a sum above
            // 255 goes through the setter, so 250 with step 10 gives 5. Argb is a struct, so these
            // writes change only the instance the method runs on.
            this.Red = this.red + step < 0 ? 255 + (this.red + step) : this.red + step;
            this.Green = this.green + step < 0 ? 255 + (this.green + step) : this.green + step;
            this.Blue = this.blue + step < 0 ? 255 + (this.blue + step) : this.blue + step;

            return Color.FromArgb(this.a, this.red, this.green, this.blue);
        }

        #endregion
    }
}
