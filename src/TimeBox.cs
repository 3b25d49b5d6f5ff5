/*
 * A masked text box for times in two digits, colon, two digits, where unfilled digits show as 0
 * and Text keeps both prompts and the colon.
 */
using System.Windows.Forms;

namespace Take_Covers {
    public class TimeBox : MaskedTextBox {
        public TimeBox() {
            Mask = "00:00";
            PromptChar = '0';
            ResetOnSpace = false;
            TextMaskFormat = MaskFormat.IncludePromptAndLiterals;
            TextAlign = HorizontalAlignment.Center;
        }
    }
}
