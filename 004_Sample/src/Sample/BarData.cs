using System.Drawing;

namespace Sample
{
    /// <summary>
    /// Information about one bar on diagram
    /// </summary>
    public struct BarData
    {
        public string Label;
        public decimal Value;
        public Color Color;

        /// <summary>
        /// Stores the arguments as given, with no range check on Value.
        /// </summary>
        public BarData(string label, decimal value, Color color)
        {
            Label = label;
            Value = value;
            Color = color;
        }
    }
}
