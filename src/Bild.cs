/*
 * Draws a map preview in its own window. repaint sizes the form from mapsize and paints a blue
 * diamond outline, two labels, one outlined square per map row and one green dot per ark row onto
 * a bitmap used as the background. Closing the window sets Editor.opened to false.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Anno_2070_World_Editor
{
    public class Bild : Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Bild";
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        }

        public Bild()
        {
            InitializeComponent();

            // This runs however the window is closed, so Editor.opened is reset each time.
            this.FormClosing += new FormClosingEventHandler(Bild_FormClosing);
        }

        private void Bild_FormClosing(object sender, FormClosingEventArgs e)
        {
            Editor.opened = false;
        }

        public void repaint(int[,] map, int[,] ark, int mapsize, int size)
        {
            // The window size depends on mapsize alone; mapsize 400 gives a window 420 wide and
            // 440 high.
            this.Height = mapsize + 40;
            this.Width = mapsize + 20;
            // The drawing goes to a bitmap shown as the window's background, so it is kept when the window
            // repaints itself.
            this.BackgroundImage?.Dispose();
            this.BackgroundImage = new Bitmap(this.Width, this.Height);
            Graphics g = Graphics.FromImage(this.BackgroundImage);
            g.Clear(Color.Black);

            // The four lines join the midpoints of the square's edges into a diamond; for mapsize
            // 400 its corners are (0,200), (200,0), (400,200) and (200,400).
            g.DrawLine(new Pen(Color.Blue, 1), 0, mapsize / 2, mapsize / 2, 0);
            g.DrawLine(new Pen(Color.Blue, 1), mapsize / 2, 0, mapsize, mapsize / 2);
            g.DrawLine(new Pen(Color.Blue, 1), mapsize, mapsize / 2, mapsize / 2, mapsize);
            g.DrawLine(new Pen(Color.Blue, 1), mapsize / 2, mapsize, 0, mapsize / 2);
            Pen[] colors = new Pen[6];
                colors[0] = new Pen(Color.Yellow, 1);
                colors[1] = new Pen(Color.Blue, 1);
                colors[2] = new Pen(Color.LightYellow, 1);
                colors[3] = new Pen(Color.LightBlue, 1);
                colors[4] = new Pen(Color.Red, 1);
                colors[5] = new Pen(Color.Green, 1);
                Font font = new Font("Arial", 12);
                g.DrawString("Nord", font, Brushes.White, 0, 0);
                g.DrawString("Null Punkt", font, Brushes.White, 0, mapsize - 20);

            int i;
            for (i = 0; i < map.GetLength(0); i++)
                {
                    // A map row holds label, colour index (0 to 5), x, y and side. Y counts up
                    // from the bottom: with mapsize 400, y 50 and side 20, the square's top is at
                    // 330.
                    g.DrawRectangle(colors[map[i,1]], map[i,2], mapsize - map[i,3] - map[i,4], map[i,4], map[i,4]);
                    g.DrawString(map[i,0].ToString(), font, Brushes.White, map[i,2], mapsize - map[i,3] - map[i,4]);
                }
            for (i = 0; i < ark.GetLength(0); i++)
                    g.FillEllipse(Brushes.Green, ark[i,0], mapsize - ark[i,1] - size, size, size);
            // The bitmap is not disposed here, because it stays on as the background.
            foreach (Pen pen in colors)
                pen.Dispose();
            font.Dispose();
            g.Dispose();
        }
    }
}
