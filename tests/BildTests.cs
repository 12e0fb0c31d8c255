/*
 * Checks the preview form on screen: closing it must reset Editor.opened, and a 400 map with one
 * island and one marker must paint red and green at vertically flipped positions, read back from a
 * screenshot of the client area.
 */
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Anno_2070_World_Editor;
using Xunit;

public class BildTests
{
    [Fact]
    public void ClosingThePreviewClearsOpened()
    {
        Editor.opened = true;
        Bild bild = new Bild();
        bild.Show();
        bild.Close();
        Assert.False(Editor.opened);
    }

    [Fact]
    public void StartDrawsIslandAndMarkerFlipped()
    {
        Bild bild = Program.Open(new[] { "400 20", "", "1 4 100 100 50", "300 300" });
        bild.Show();
        // About a second of message pumping lets the Shown handler paint before the capture.
        for (int i = 0; i < 20; i++)
        {
            Application.DoEvents();
            Thread.Sleep(50);
        }
        Bitmap shot = new Bitmap(400, 400);
        Graphics.FromImage(shot).CopyFromScreen(bild.PointToScreen(Point.Empty), Point.Empty, shot.Size);
        bild.Close();
        // Island: left 100, top 400 - 100 - 50 = 250. Marker: top 400 - 300 - 20 = 80.
        Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(100, 270).ToArgb());
        Assert.Equal(Color.Green.ToArgb(), shot.GetPixel(310, 90).ToArgb());
    }
}
