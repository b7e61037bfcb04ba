// Stands in for Stimulsoft.Report.Components.StiText and the Stimulsoft.Base.Drawing types that
// PayManagement.Output sets on it (Border = new StiBorder(sides, color, size, style, dropShadow,
// shadowSize, new StiSolidBrush(color)), VertAlignment, HorAlignment, Font). Values are only kept.
using System.Drawing;
using Stimulsoft.Base.Drawing;

namespace Stimulsoft.Base.Drawing
{
    public enum StiBorderSides { None = 0, All = 15 }

    public enum StiPenStyle { Solid }

    public enum StiVertAlignment { Top, Center }

    public enum StiTextHorAlignment { Left, Center }

    public abstract class StiBrush { }

    public class StiSolidBrush : StiBrush
    {
        public StiSolidBrush(Color color) { Color = color; }

        public Color Color { get; set; }
    }

    public class StiBorder
    {
        public StiBorder(StiBorderSides side, Color color, double size, StiPenStyle style,
                         bool dropShadow, double shadowSize, StiBrush shadowBrush)
        {
            Side = side; Color = color; Size = size; Style = style;
            DropShadow = dropShadow; ShadowSize = shadowSize; ShadowBrush = shadowBrush;
        }

        public StiBorderSides Side { get; set; }
        public Color Color { get; set; }
        public double Size { get; set; }
        public StiPenStyle Style { get; set; }
        public bool DropShadow { get; set; }
        public double ShadowSize { get; set; }
        public StiBrush ShadowBrush { get; set; }
    }
}

namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// Properties only hold what is set; unlike Stimulsoft's StiText, nothing here draws the text,
    /// border or shadow.
    /// </summary>
    public class StiText
    {
        public StiBorder Border { get; set; }
        public StiVertAlignment VertAlignment { get; set; }
        public StiTextHorAlignment HorAlignment { get; set; }
        public Font Font { get; set; }
    }
}
