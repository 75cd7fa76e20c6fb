/*
 * Shows a grid of numbered answer-card buttons, raises SkT with a zero-based index when one is
 * clicked, and recolors buttons to mark them as right, wrong or selected. Assigning Count builds
 * the shared buttons array. Count must be set before the Set methods are called, since they read
 * buttons.Length. The right and wrong back colors act as final states that the selection and
 * next-button styling leave alone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace datika
{
    public partial class UserControl1 : UserControl
    {
        #region 私有变量

        Button[] buttons;
        int count = 0;

        /// <summary>
        /// 选择考题
        /// </summary>
        /// <param name="index"></param>
        public delegate void selectkaoti(int index);

        public event selectkaoti SkT;

        int startx = 15;
        int starty = 5;
        int width = 40;
        int height = 30;

        int rowcount = 20;

        int colspacing = 40;
        int rowspacing = 30;
        #endregion

        /// <summary>
        /// 答题卡
        /// </summary>
        public UserControl1()
        {
            InitializeComponent();


        }
        [Category("count")]
        public int Count
        {
            get { return count; }
            // Each assignment removes and disposes every existing button before building the new
            // set, so changing Count resets all coloring.
            set { count = value;  
                if (buttons != null)
                {
                    foreach (Button oldButton in buttons)
                    {
                        this.Controls.Remove(oldButton);
                        oldButton.Dispose();
                    }
                }
                 buttons=new Button[count];
                for(int i=0;i<count;i++)
                {
                    Button newButton = new Button();
                    newButton.BackColor = Color.FromArgb(215, 231, 246);
                    newButton.Text = (i + 1).ToString();
                    newButton.Size = new Size(width, height);
                    newButton.FlatStyle = FlatStyle.Flat;


                    //计算位置
                    int row = i / rowcount;
                    // With rowcount 20, button i=25 lands in row 1, column 5, at (15+5*40+1,
                    // 5+1*30) = (216, 35).
                    int col = i % rowcount;

                    newButton.Location = new Point(startx + col * colspacing + 1, starty + row * rowspacing);
                    // All buttons share one handler, which finds the question from the clicked
                    // button's text.
                    newButton.Click += SelectKaoTi;

                    this.Controls.Add(newButton);

                    buttons[i]=newButton;


                }
            }
        }


        /// <summary>
        /// 选择当前按钮，展示题目内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SelectKaoTi(object sender, EventArgs e)
        {
            Button clickButton = (Button)sender;
            if (SkT != null)
            {
                // Text holds i+1 from the Count setter, so subtracting 1 gives back the zero-based
                // array index.
                SkT(int.Parse(clickButton.Text) - 1);

            }


        }

        /// <summary>
        /// 做对样式
        /// </summary>
        /// <param name="index"></param>
        public void SetRight(int index)
        {
            //下边界保护
            if(index<0||index>buttons.Length-1)
            {
                return;
            }

            buttons[index].BackColor = Color.FromArgb(69, 80, 0);
            buttons[index].ForeColor = Color.FromArgb(230, 154, 0);

            //将后面一个变了颜色
            int nextindex = index + 1;
            // The next button turns white to mark it as up next, unless it already shows the right
            // or wrong colors.
            if (nextindex > 0 && nextindex < buttons.Length)
            {
                if (buttons[nextindex].BackColor != Color.FromArgb(69, 80, 0) &&
                    buttons[nextindex].BackColor != Color.FromArgb(255, 242, 242))
                {
                    buttons[nextindex].BackColor = Color.White;
                    buttons[nextindex].ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// 选择当前颜色
        /// </summary>
        /// <param name="index"></param>
        /// <param name="lastindex"></param>
        public void SetSelectColor(int index,int lastindex)
        {
            if (index < 0 || index > buttons.Length - 1)
            {
                return;
            }
            // The selected button turns white only if it has not been marked right or wrong.
            if(buttons[index].BackColor != Color.FromArgb(69, 80, 0)&&
                    buttons[index].BackColor != Color.FromArgb(255, 242, 242))
            {
                buttons[index].BackColor = Color.White;
            }


            // If both indexes are the same, returning here keeps the restore step below from
            // undoing the white just applied.
            if (lastindex == index)
            {
                return;
            }

            // An out-of-range lastindex, such as a negative one, skips restoring so that only the
            // new selection is styled.
            if (lastindex < 0 || lastindex > buttons.Length - 1)
            {
                return;
            }

            if (buttons[lastindex].BackColor != Color.FromArgb(69, 80, 0) &&
                    buttons[lastindex].BackColor != Color.FromArgb(255, 242, 242))
            {
                // Restores the initial back color assigned in the Count setter.
                buttons[lastindex].BackColor = Color.FromArgb(215, 231, 246);
            }
        }


        /// <summary>
        /// 做错显示
        /// </summary>
        /// <param name="index"></param>
        public void SetWrong(int index)
        {
            if (index < 0 || index > buttons.Length - 1)
            {
                return;
            }
            // This back color is one of the two that SetRight and SetSelectColor check before
            // restyling a neighbour.
            buttons[index].BackColor = Color.FromArgb(255, 242, 242);
            buttons[index].ForeColor = Color.FromArgb(255, 0, 0);
        }
    }
}
