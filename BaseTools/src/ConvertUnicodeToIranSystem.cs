/*
 * Maps Unicode Persian and Arabic text to single-byte output codes, choosing a letter's shaped
 * form from whether its neighbours join to it. ConvertorUniIran walks the string and hands each
 * character, with the characters before and after it, to convertUniIran. Where a neighbour is
 * missing it passes 'a', then casts each returned int back to char. convertUniIran passes
 * characters below U+0600 through and shifts Persian digits into 128..137. For other characters it
 * picks one joining case from the neighbours, then runs a chain of tests where the first match
 * returns.
 */
namespace BaseTools
{
    public class ConvertUnicodeToIranSystem
    {
        #region Methods

        /// <summary>
        /// Returns the code for uni as an int. Apart from the lam-alef test, the neighbours matter
        /// only through prevBorder and afterBorder.
        /// </summary>
        public static int convertUniIran(char before, char uni, char after)
        {

            // Exactly one of none, following, both and preceding ends up true. prevBorder means
            // the previous letter joins to this one, and afterBorder means the next character is a
            // letter.
            bool none = false;
            bool following = false;
            bool both = false;
            bool preceding = false;
            bool prevBorder = false;
            bool afterBorder = false;


            // Below U+0600 (ASCII, Latin, spaces) nothing changes. Persian digits U+06F0..U+06F9
            // are shifted next: U+06F5 (1781) gives 1781 - 1776 + 128 = 133.
            if (uni < 1536) return uni;

            //****    اعداد فارسي    ****
            else
                if (uni >= 1776 && uni <= 1785)
                    return uni - 1776 + 128;

                else
                {
                    //****    تعيين نوع قرار گيري حرف    ****
                    if (before >= 1568 && before <= 1744 && "\u0621\u0622\u0623\u0625\u0627\u062F\u0630\u0631\u0632\u0698\u0648".IndexOf(before) < 0) prevBorder = true;
                    // Together with the line above, a neighbour counts as a letter when it lies in
                    // 1568..1744 (U+0620..U+06D0). The 'a' placeholder used by ConvertorUniIran
                    // never does. Hamza, the alefs, dal, thal, reh, zain, jeh and waw never join
                    // the letter after them, so they don't count as the previous neighbour.
                    if (after >= 1568 && after <= 1744) afterBorder = true;

                    if (prevBorder && afterBorder) both = true;
                    else
                        if (prevBorder && !afterBorder) following = true;
                        else
                            if (!prevBorder && afterBorder) preceding = true;
                            else none = true;

                    //****    حروف عربي    ****

                    if (uni == 0x060C) return 138;
                    // The first matching test returns. Tatweel, hamza, the madda alef, dal, reh,
                    // tah, zah, waw and the other letters tested without flags have one code
                    // whatever the neighbours.
                    if (uni == 0x0640) return 139;
                    if (uni == 0x061F) return 140;
                    if (uni == 0x0622) return 141;
                    if (uni == 0x0626) return 142;
                    if (uni == 0x0621) return 143;
                    if (uni == 0x0627 && (none || preceding)) return 144;
                    if (uni == 0x0627 && (both || following)) return 145;
                    if (uni == 0x0623 && (none || preceding)) return 144;
                    if (uni == 0x0623 && (both || following)) return 145;
                    if (uni == 0x0625 && (none || preceding)) return 144;
                    if (uni == 0x0625 && (both || following)) return 145;
                    // Two-form letters split on the next character: following or none gives the
                    // first code, and preceding or both gives the second. So beh before a space
                    // gives 146 and beh before a letter gives 147. The alefs above split on the
                    // previous letter instead.
                    if (uni == 0x0628 && (following || none)) return 146;
                    if (uni == 0x0628 && (preceding || both)) return 147;
                    if (uni == 0x067E && (following || none)) return 148;
                    if (uni == 0x067E && (preceding || both)) return 149;
                    if (uni == 0x062A && (following || none)) return 150;
                    if (uni == 0x062A && (preceding || both)) return 151;
                    if (uni == 0x062B && (following || none)) return 152;
                    if (uni == 0x062B && (preceding || both)) return 153;
                    if (uni == 0x062C && (following || none)) return 154;
                    if (uni == 0x062C && (preceding || both)) return 155;
                    if (uni == 0x0686 && (following || none)) return 156;
                    if (uni == 0x0686 && (preceding || both)) return 157;
                    if (uni == 0x062D && (following || none)) return 158;
                    if (uni == 0x062D && (preceding || both)) return 159;
                    if (uni == 0x062E && (following || none)) return 160;
                    if (uni == 0x062E && (preceding || both)) return 161;
                    if (uni == 0x062F) return 162;
                    if (uni == 0x0630) return 163;
                    if (uni == 0x0631) return 164;
                    if (uni == 0x0632) return 165;
                    if (uni == 0x0698) return 166;
                    if (uni == 0x0633 && (following || none)) return 167;
                    if (uni == 0x0633 && (preceding || both)) return 168;
                    if (uni == 0x0634 && (following || none)) return 169;
                    if (uni == 0x0634 && (preceding || both)) return 170;
                    if (uni == 0x0635 && (following || none)) return 171;
                    if (uni == 0x0635 && (preceding || both)) return 172;
                    if (uni == 0x0636 && (following || none)) return 173;
                    if (uni == 0x0636 && (preceding || both)) return 174;
                    if (uni == 0x0637) return 175;
                    if (uni == 0x0638) return 224;
                    if (uni == 0x0639 && none) return 225;
                    if (uni == 0x0639 && following) return 226;
                    if (uni == 0x0639 && both) return 227;
                    if (uni == 0x0639 && preceding) return 228;
                    if (uni == 0x063A && none) return 229;
                    if (uni == 0x063A && following) return 230;
                    if (uni == 0x063A && both) return 231;
                    if (uni == 0x063A && preceding) return 232;
                    if (uni == 0x0641 && (following || none)) return 233;
                    if (uni == 0x0641 && (preceding || both)) return 234;
                    if (uni == 0x0642 && (following || none)) return 235;
                    if (uni == 0x0642 && (preceding || both)) return 236;
                    if (uni == 0x06A9 && (following || none)) return 237;
                    if (uni == 0x06A9 && (preceding || both)) return 238;
                    if (uni == 0x0643 && (following || none)) return 237;
                    if (uni == 0x0643 && (preceding || both)) return 238;
                    if (uni == 0x06AF && (following || none)) return 239;
                    if (uni == 0x06AF && (preceding || both)) return 240;
                    if (uni == 0x0644 && (following || none)) return 241;
                    // An alef after lam is in the letter range, so the flags are preceding or both
                    // and the test above can't match. This test must stay ahead of the one below
                    // to give lam 242 instead of 243. The alef itself then gets 145, since lam
                    // counts as a joining previous letter.
                    if (uni == 0x0644 && after == 0x0627) return 242;
                    if (uni == 0x0644 && (preceding || both)) return 243;
                    if (uni == 0x0645 && (following || none)) return 244;
                    if (uni == 0x0645 && (preceding || both)) return 245;
                    if (uni == 0x0646 && (following || none)) return 246;
                    if (uni == 0x0646 && (preceding || both)) return 247;
                    if (uni == 0x0648) return 248;
                    if (uni == 0x0647 && (following || none)) return 249;
                    if (uni == 0x0647 && both) return 250;
                    if (uni == 0x0647 && preceding) return 251;

                    // U+06CC, U+0649 and U+064A share 252 to 254. Ain and ghain above take a
                    // separate code for each of the four cases.
                    if (uni == 0x06CC && following) return 252;
                    if (uni == 0x06CC && none) return 253;
                    if (uni == 0x06CC && (preceding || both)) return 254;

                    if (uni == 0x0649 && following) return 252;
                    if (uni == 0x0649 && none) return 253;
                    if (uni == 0x0649 && (preceding || both)) return 254;

                    if (uni == 0x064A && following) return 252;
                    if (uni == 0x064A && none) return 253;
                    if (uni == 0x064A && (preceding || both)) return 254;

                    // Unlisted characters from U+0600 up, such as harakat, come back unchanged. As
                    // neighbours they still count as letters, because they lie in 1568..1744.
                    return uni;
                }
        }

        /// <summary>
        /// Output has the same length and order as the input, one char per input char; an empty
        /// string gives null.
        /// </summary>
        public static string ConvertorUniIran(string uni)
        {
            if (uni != "")
            {
                string uniIran = "";
                int i = 0;
                char[] ch = uni.ToCharArray();
                // A lone character gets 'a' on both sides, so a joining letter takes its none
                // code.
                if (ch.Length == 1)
                    return ((char)convertUniIran('a', ch[0], 'a')).ToString();
                uniIran += (char)convertUniIran('a', ch[i], ch[i + 1]);
                //****    تبديل حروف عربي / نگارشي و واحدها به فارسي    *****
                for (i = 1; i < ch.Length - 1; i++)
                    uniIran += (char)convertUniIran(ch[i - 1], ch[i], ch[i + 1]);
                // The loop leaves i at the last index. For two characters the loop never runs and
                // i stays 1, so each character is converted exactly once.
                uniIran += (char)convertUniIran(ch[i - 1], ch[i], 'a');
                return uniIran;
            }
            return null;
        }

        #endregion Methods
    }
}
