using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// A text box that takes only the characters its TextInputType allows, keeps a number between
    /// Min and Max (when Max &gt; Min) and, with TextEncode set, counts MaxLength in bytes of that encoding.
    /// </summary>
    public class LimitTextBox : TextBox
    {
        public enum InputType
        {
            TextOnly,
            Int32,
            Integer,
            UInt32,
            Decimal,
            IPAddress,
            IPv4,
            MySql,
            Regex,
        }

        public InputType TextInputType { get; set; } = InputType.TextOnly;

        public double Max { get; set; }

        public double Min { get; set; }

        public Encoding TextEncode { get; set; }

        /// <summary>
        /// Whether text (possibly still being typed) fits the input type.
        /// </summary>
        public static bool IsAllowed(InputType type, string text)
        {
            switch (type)
            {
                case InputType.Int32:
                case InputType.Integer:
                    return Regex.IsMatch(text, @"^-?\d*$");
                case InputType.UInt32:
                    return Regex.IsMatch(text, @"^\d*$");
                case InputType.Decimal:
                    return Regex.IsMatch(text, @"^-?\d*\.?\d*$");
                case InputType.IPAddress:
                case InputType.IPv4:
                    return Regex.IsMatch(text, @"^[\d.]*$");
                case InputType.MySql:
                    return Regex.IsMatch(text, @"^[\w$]*$");
                default:
                    return true;
            }
        }

        /// <summary>
        /// The text a box would hold once the typed character replaces its selection.
        /// </summary>
        public static string TextAfterKey(TextBox box, char keyChar)
        {
            return box.Text.Remove(box.SelectionStart, box.SelectionLength).Insert(box.SelectionStart, keyChar.ToString());
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar))
            {
                return;
            }
            string text = TextAfterKey(this, e.KeyChar);
            bool bTooLong = TextEncode != null && MaxLength > 0 && TextEncode.GetByteCount(text) > MaxLength;
            e.Handled = bTooLong || !IsAllowed(TextInputType, text);
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            base.OnValidating(e);
            if (Max > Min && TextInputType != InputType.TextOnly
                && double.TryParse(Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double value)
                && (value > Max || value < Min))
            {
                Text = (value > Max ? Max : Min).ToString(CultureInfo.InvariantCulture);
            }
        }
    }
}
