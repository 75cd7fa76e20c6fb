/*
 * Checks the answer card through its public surface: each test sets Count, collects the generated
 * buttons in control order, drives a click or a marking call, and compares colors as ARGB
 * integers. xUnit builds a fresh class instance per test, so every test starts with a new card.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace datika
{
    /// <summary>
    /// 答题卡的五项工作：布局、选题、做对、做错、当前题
    /// </summary>
    public class UserControl1Tests
    {
        /// <summary>
        /// Expected colors for unmarked buttons, right answers, wrong answers and the white
        /// highlight.
        /// </summary>
        static readonly int normal = Color.FromArgb(215, 231, 246).ToArgb();
        static readonly int right = Color.FromArgb(69, 80, 0).ToArgb();
        static readonly int wrong = Color.FromArgb(255, 242, 242).ToArgb();
        static readonly int white = Color.White.ToArgb();

        UserControl1 card = new UserControl1();

        Button[] Buttons(int count)
        {
            card.Count = count;
            return card.Controls.OfType<Button>().ToArray();
        }

        [Fact]
        public void CountLaysOutAndRebuildsTheGrid()
        {
            Button[] old = Buttons(45);
            Assert.Equal(45, old.Length);
            Assert.Equal("24", old[23].Text);
            // The positions fit 20 buttons per row at a 40 by 30 pitch starting from (16, 5).
            // Index 23 is row 1, column 3, giving (136, 35), and index 40 starts row 2 at (16,
            // 65).
            Assert.Equal(new Point(136, 35), old[23].Location);
            Assert.Equal(new Point(16, 65), old[40].Location);
            Assert.Equal(new Size(40, 30), old[23].Size);
            Assert.Equal(FlatStyle.Flat, old[23].FlatStyle);
            Assert.Equal(normal, old[23].BackColor.ToArgb());

            Assert.Equal(new[] { "1", "2", "3" }, Buttons(3).Select(b => b.Text));
            // Setting Count again must dispose the old buttons, not just add new ones beside them.
            Assert.True(old.All(b => b.IsDisposed));
            Assert.Empty(Buttons(0));
        }

        [Fact]
        public void ClickRaisesSkTWithZeroBasedIndex()
        {
            int chosen = -1;
            card.SkT += index => chosen = index;
            // The button labelled 23 sits at index 22, so the event reports zero-based indices.
            Buttons(30)[22].PerformClick();
            Assert.Equal(22, chosen);
        }

        [Fact]
        public void SetRightMarksButtonAndHighlightsNextUnlessMarked()
        {
            Button[] b = Buttons(5);
            // A blue card color shows that the highlight sets black explicitly rather than
            // inheriting the card's color.
            card.ForeColor = Color.Blue;
            card.SetRight(1);
            Assert.Equal(right, b[1].BackColor.ToArgb());
            Assert.Equal(Color.FromArgb(230, 154, 0).ToArgb(), b[1].ForeColor.ToArgb());
            Assert.Equal(white, b[2].BackColor.ToArgb());
            Assert.Equal(Color.Black.ToArgb(), b[2].ForeColor.ToArgb());

            // The next button is already marked right, so it keeps that color instead of turning
            // white; likewise SetRight(3) leaves the wrong button 4 untouched.
            card.SetRight(0);
            Assert.Equal(right, b[1].BackColor.ToArgb());
            card.SetWrong(4);
            card.SetRight(3);
            Assert.Equal(wrong, b[4].BackColor.ToArgb());
            Assert.Equal(Color.Red.ToArgb(), b[4].ForeColor.ToArgb());
        }

        [Fact]
        public void SetWrongMarksButton()
        {
            Button b = Buttons(3)[2];
            card.SetWrong(2);
            Assert.Equal(wrong, b.BackColor.ToArgb());
            Assert.Equal(Color.Red.ToArgb(), b.ForeColor.ToArgb());
        }

        [Fact]
        public void SetSelectColorHighlightsCurrentAndRestoresLast()
        {
            Button[] b = Buttons(4);
            card.SetSelectColor(0, -1);
            Assert.Equal(white, b[0].BackColor.ToArgb());
            card.SetSelectColor(1, 0);
            Assert.Equal(white, b[1].BackColor.ToArgb());
            Assert.Equal(normal, b[0].BackColor.ToArgb());
            // When the same index is passed as current and last, the result must be the highlight,
            // not the restored normal color.
            card.SetSelectColor(1, 1);
            Assert.Equal(white, b[1].BackColor.ToArgb());

            card.SetRight(2);
            card.SetWrong(3);
            // Marked buttons are neither highlighted when selected nor reset to normal when
            // deselected.
            card.SetSelectColor(2, 3);
            card.SetSelectColor(3, 2);
            Assert.Equal(right, b[2].BackColor.ToArgb());
            Assert.Equal(wrong, b[3].BackColor.ToArgb());
        }

        [Fact]
        public void IndexOutOfRangeChangesNothing()
        {
            Button[] b = Buttons(3);
            card.SetRight(-1);
            card.SetRight(3);
            card.SetWrong(-1);
            card.SetWrong(3);
            card.SetSelectColor(3, 2);
            card.SetSelectColor(-1, 2);
            Assert.All(b, button => Assert.Equal(normal, button.BackColor.ToArgb()));

            // An out-of-range last index does not stop the current button from being highlighted.
            card.SetSelectColor(2, 3);
            Assert.Equal(white, b[2].BackColor.ToArgb());
        }
    }
}
