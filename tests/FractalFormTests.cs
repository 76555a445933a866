/*
 * Reads the bitmap in each form's first control to check that the von Koch curve is drawn, that a
 * close during drawing stops it early, that the forest fills enough pixels and that pixel centres
 * map back to their own pixels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace FractalExplorer
{
  public class FractalFormTests
  {
    private static Bitmap picture(Form f) {return (Bitmap)((PictureBox)f.Controls[0]).Image;}

    private static bool drawn(Bitmap bmp, int i, int j) {return bmp.GetPixel(i, j).ToArgb() != Color.Black.ToArgb();}

    [Fact]
    public void VonKoch4DrawsTheCurve()
    {
      VonKoch4 f = new VonKoch4();
      f.Show();
      Application.DoEvents();
      Bitmap bmp = picture(f);
      // a vertex of the second level lies on the curve; points above and below it do not
      Assert.True(drawn(bmp, f.getI(1.0 / 6), f.getJ(Math.Sqrt(3) / 18)));
      Assert.False(drawn(bmp, f.getI(0.5), f.getJ(0.5)));
      Assert.False(drawn(bmp, f.getI(0.5), f.getJ(-0.2)));
      f.Close();
    }

    [Fact]
    public void CloseWhileDrawingStops()
    {
      VonKoch4 f = new VonKoch4();
      Bitmap bmp = picture(f);
      // Posting the close lets it arrive while makeImage pumps messages in resetScreen, so
      // OnFormClosing still sees drawing set.
      f.Shown += (s, e) => f.BeginInvoke(new Action(f.Close));
      Application.Run(f);
      Assert.True(f.IsDisposed);
      Assert.False(drawn(bmp, f.getI(1.0 / 6), f.getJ(Math.Sqrt(3) / 18)));
    }

    [Fact]
    public void PadureGrowsTrees()
    {
      Padure f = new Padure();
      f.Show();
      Application.DoEvents();
      Bitmap bmp = picture(f);
      int n = 0;
      // Every third pixel each way samples 200 × 200 = 40,000 points.
      for (int i = 0; i < FractalForm.dimPicBmp; i += 3)
        for (int j = 0; j < FractalForm.dimPicBmp; j += 3)
          if (drawn(bmp, i, j)) n++;
      Assert.True(n > 4000); // a tenth of the picture
      f.Close();
    }

    [Fact]
    public void PixelMapping()
    {
      VonKoch4 f = new VonKoch4();
      f.setXminXmaxYminYmax(-2, 1, -1.5, 1.5);
      for (int i = 0; i < FractalForm.dimPicBmp; i++)
      {
        // getX gives the pixel centre, so getX(0) = -2 + 0.5 × 3/600 = -1.9975, and getI floors
        // 0.5 back to 0.
        Assert.Equal(i, f.getI(f.getX(i)));
        Assert.Equal(i, f.getJ(f.getY(i)));
      }
      Assert.True(f.getJ(1) < f.getJ(-1));
      // off the picture: skipped without error
      f.setPixel(new Complex(5, 0), Color.Red);
      f.setLine(new Complex(-9, -9), new Complex(9, 9), Color.Red);
      Assert.True(drawn(picture(f), f.getI(0), f.getJ(0)));
    }
  } //class FractalFormTests
}
