/*
 * Hosts the answer card in a window above a strip of two buttons, and tracks the selected question
 * so those buttons can mark it right or wrong.
 */
using System;
using System.Windows.Forms;

namespace datika
{
    /// <summary>
    /// 示例宿主程序：窗体上放一张答题卡和对、错两个按钮
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 当前考题，未选时为 -1
        /// </summary>
        static int current = -1;

        [STAThread]
        static void Main(string[] args)
        {
            Form form = new Form();
            form.Text = "答题卡";

            UserControl1 card = new UserControl1();
            card.Dock = DockStyle.Fill;
            card.Count = args.Length > 0 ? int.Parse(args[0]) : 50;
            card.SkT += delegate (int index)
            {
                // Passes the previous selection before current changes, so the card can restore
                // that button while highlighting the new one.
                card.SetSelectColor(index, current);
                current = index;
                Console.WriteLine("selected " + (index + 1));
            };

            Button right = new Button();
            right.Text = "对";
            // Before any selection current is -1, which the tests expect the card to ignore.
            right.Click += delegate { card.SetRight(current); };

            Button wrong = new Button();
            wrong.Text = "错";
            // Places the second button just right of the first, because the panel does no layout
            // of its own.
            wrong.Left = right.Width;
            wrong.Click += delegate { card.SetWrong(current); };

            Panel strip = new Panel();
            strip.Dock = DockStyle.Bottom;
            strip.Height = right.Height;
            strip.Controls.Add(right);
            strip.Controls.Add(wrong);

            form.ClientSize = new System.Drawing.Size(card.Width, card.Height + strip.Height);
            form.Controls.Add(card);
            form.Controls.Add(strip);
            Application.Run(form);
        }
    }
}
