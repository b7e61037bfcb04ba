using System;
using System.Drawing;

namespace BaseTools
{
    /// <summary>
    /// مجموعه متدهای کمکی مجموعه
    /// </summary>
    public struct Argb
    {
        private int a, red, green, blue;

        public int Alpha
        {
            get
            {
                return this.a;
            }
            set
            {
                // Values above 255 wrap down by 255, not 256, and only once. The constructors
                // write the fields directly and skip this rule.
                this.a = (value > 255) ? value - 255 : value;
            }
        }

        public int Red
        {
            get
            {
                return this.red;
            }
            set
            {
                this.red = (value > 255) ? value - 255 : value;
            }
        }

        public int Green
        {
            get
            {
                return this.green;
            }
            set
            {
                this.green = (value > 255) ? value - 255 : value;
            }
        }

        public int Blue
        {
            get
            {
                return this.blue;
            }
            set
            {
                this.blue = (value > 255) ? value - 255 : value;
            }
        }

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

        public static string ToString(Argb argb)
        {
            /// آوردن اعداد آلفا ، قرمز ، سبز و آبی به صورت پشت سرهم و با ایجاد فاصله نقطه بین آنها
            return argb.a.ToString() + "." + argb.red.ToString() + "." + argb.green.ToString() + "." + argb.blue.ToString();
        }

        /// <summary>
        /// The text must contain at least four dot-separated parts. An alpha that cannot be read
        /// becomes 255 (opaque), and a colour part that cannot be read becomes 0.
        /// </summary>
        public static Color Parse(string argbString)
        {
            /// دریافت متن فرمت شده با متد بالا و تبدیل آن به کلاس مربوطه
            string Value = argbString;
            byte a, r, g, b;
            string[] arr = Value.Split('.');
            if (!byte.TryParse(arr[0], out a))
                a = 255;
            if (!byte.TryParse(arr[1], out r))
                r = 0;
            if (!byte.TryParse(arr[2], out g))
                g = 0;
            if (!byte.TryParse(arr[3], out b))
                b = 0;

            return Color.FromArgb(a, r, g, b);
        }

        /// <summary>
        /// Decrease or Increase base on
        /// </summary>
        /// <param name="step">
        /// امکان افزایش یا کاهش مقادیر قرمز ، سبز و آبی به میزان مقدار پارامتر با ارزش
        /// مثبت و منفی
        /// </param>
        /// <returns></returns>
        public Color ChangeColorStep(int step)
        {
            // The step is clamped to -255..255, so a single wrap in either direction brings the
            // result back into 0..255.
            step = step < -255 ? -255 : (
                step > 255 ? 255 : step);

            // A negative sum wraps by adding 255, so red 10 with step -20 gives 245. A sum above
            // 255 is reduced by 255 in the setter.
            this.Red = (this.red + step < 0) ? 255 + (red + step) : this.red + step;
            this.Green = (this.green + step < 0) ? 255 + (green + step) : this.green + step;
            this.Blue = (this.blue + step < 0) ? 255 + (blue + step) : this.blue + step;

            // This changes this instance's fields, so repeated calls accumulate. Color.FromArgb
            // throws on any part outside 0..255.
            return Color.FromArgb(this.a, this.red, this.green, this.blue);
        }
    }
}
