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
}
