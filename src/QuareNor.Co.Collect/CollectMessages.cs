using System.Windows.Forms;

namespace QuareNor.Co.BLL
{
    /// <summary>
    /// 采集、入库、上载的信息显示
    /// </summary>
    internal static class CollectMessages
    {
        /// <summary>
        /// 显示信息
        /// </summary>
        public static void Show(RichTextBox box, string text)
        {
            if (box != null)
            {
                // Keeps each message on its own line even if earlier text was appended without a
                // trailing newline.
                if (box.TextLength > 0 && !box.Text.EndsWith("\n"))
                {
                    box.AppendText("\n");
                }
                box.AppendText(text + "\n");
            }
        }

        /// <summary>
        /// 显示并记录错误
        /// </summary>
        public static void Error(RichTextBox box, string text)
        {
            // Shown first and then logged, so the log entry is still written when the box is null.
            Show(box, text);
            Common.LogWriteln(text, true);
        }
    }
}
