// Stands in for the FarsiConvertor library as PayManagementBll.COutput calls it:
// new FarsiConvertClass().ConvertUniToIran(text) for the Persian fields of the insurance DBF files.
// Converts Unicode Persian to Iran System codes, one char per code (same convention and character
// order as the project's own BaseTools.ConvertUnicodeToIranSystem): the letter form is chosen from
// whether the letter joins the previous and the next letter.
using System.Collections.Generic;
using System.Text;

namespace FarsiConvertor
{
    public class FarsiConvertClass
    {
        // letter -> Iran System codes: { not joined to next, joined to next } for two-form letters,
        // { isolated, final, medial, initial } for four-form letters, { code } for one-form letters.
        private static readonly Dictionary<char, int[]> Codes = new Dictionary<char, int[]>
        {
            { '\u060C', new[] { 138 } }, { '\u0640', new[] { 139 } }, { '\u061F', new[] { 140 } },
            { '\u0622', new[] { 141 } }, { '\u0626', new[] { 142 } }, { '\u0621', new[] { 143 } },
            { '\u0628', new[] { 146, 147 } }, { '\u067E', new[] { 148, 149 } }, { '\u062A', new[] { 150, 151 } },
            { '\u062B', new[] { 152, 153 } }, { '\u062C', new[] { 154, 155 } }, { '\u0686', new[] { 156, 157 } },
            { '\u062D', new[] { 158, 159 } }, { '\u062E', new[] { 160, 161 } }, { '\u062F', new[] { 162 } },
            { '\u0630', new[] { 163 } }, { '\u0631', new[] { 164 } }, { '\u0632', new[] { 165 } },
            { '\u0698', new[] { 166 } }, { '\u0633', new[] { 167, 168 } }, { '\u0634', new[] { 169, 170 } },
            { '\u0635', new[] { 171, 172 } }, { '\u0636', new[] { 173, 174 } }, { '\u0637', new[] { 175 } },
            { '\u0638', new[] { 224 } }, { '\u0639', new[] { 225, 226, 227, 228 } }, { '\u063A', new[] { 229, 230, 231, 232 } },
            { '\u0641', new[] { 233, 234 } }, { '\u0642', new[] { 235, 236 } }, { '\u06A9', new[] { 237, 238 } },
            { '\u0643', new[] { 237, 238 } }, { '\u06AF', new[] { 239, 240 } }, { '\u0644', new[] { 241, 243 } },
            { '\u0645', new[] { 244, 245 } }, { '\u0646', new[] { 246, 247 } }, { '\u0648', new[] { 248 } },
            { '\u0647', new[] { 249, 249, 250, 251 } }, { '\u06CC', new[] { 253, 252, 254, 254 } },
            { '\u064A', new[] { 253, 252, 254, 254 } }, { '\u0649', new[] { 253, 252, 254, 254 } },
        };

        /// <summary>Letters that never join the following letter.</summary>
        private const string RightJoining = "\u0622\u0623\u0625\u0627\u062F\u0630\u0631\u0632\u0698\u0648\u0621";

        private static bool IsLetter(char c) { return c >= '\u0620' && c <= '\u06D0' && c != '\u0640'; }

        private static bool JoinsNext(char c) { return IsLetter(c) && RightJoining.IndexOf(c) < 0; }

        public string ConvertUniToIran(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            StringBuilder sb = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                bool prev = i > 0 && JoinsNext(text[i - 1]);
                bool next = i + 1 < text.Length && IsLetter(text[i + 1]) && JoinsNext(c);
                if (c >= '\u06F0' && c <= '\u06F9') { sb.Append((char)(c - '\u06F0' + 128)); continue; }
                if (c >= '\u0660' && c <= '\u0669') { sb.Append((char)(c - '\u0660' + 128)); continue; }
                if (c == '\u0627' || c == '\u0623' || c == '\u0625') { sb.Append((char)(prev ? 145 : 144)); continue; }
                if (c == '\u0644' && i + 1 < text.Length && "\u0627\u0623\u0625".IndexOf(text[i + 1]) >= 0)
                {   // lam-alef ligature takes both letters
                    sb.Append((char)242);
                    i++;
                    continue;
                }
                int[] codes;
                if (!Codes.TryGetValue(c, out codes)) { sb.Append(c); continue; }
                int code = codes.Length == 1 ? codes[0]
                         : codes.Length == 2 ? codes[next ? 1 : 0]
                         : codes[prev ? (next ? 2 : 1) : (next ? 3 : 0)];
                sb.Append((char)code);
            }
            return sb.ToString();
        }
    }
}
