using System;
using System.Drawing;
using System.Windows.Forms;

namespace FractalExplorer
{
  // The window and its square picture, drawn on in world coordinates, y up.
  public abstract class FractalForm : Form
  {
    public const int dimPicBmp = 600;
    private Bitmap picBmp = new Bitmap(dimPicBmp, dimPicBmp);
    private Graphics picGr;
    private PictureBox picBox = new PictureBox();
    private double xmin, xmax, ymin, ymax;
    private bool drawing, closeAsked;

    public abstract void makeImage();

    public FractalForm()
    {
      Text = GetType().Name;
      ClientSize = new Size(dimPicBmp, dimPicBmp);
      picGr = Graphics.FromImage(picBmp);
      picGr.Clear(Color.Black);
      picBox.Size = ClientSize;
      picBox.Image = picBmp;
      Controls.Add(picBox);
    }

    protected override void OnShown(EventArgs e)
    {
      base.OnShown(e);
      drawing = true;
      makeImage();
      drawing = false;
      if (closeAsked) Close();
    }

    // A close while drawing waits for makeImage: under Mono one inside DoEvents hangs Application.Run.
    protected override void OnFormClosing(FormClosingEventArgs e)
    {
      closeAsked = true;
      e.Cancel = drawing;
      base.OnFormClosing(e);
    }

    // Shows what is drawn so far; false once the user has closed the window.
    public bool resetScreen()
    {
      picBox.Refresh();
      Application.DoEvents();
      return !closeAsked;
    }

    public void setXminXmaxYminYmax(double x0, double x1, double y0, double y1)
    {
      xmin = x0;
      xmax = x1;
      ymin = y0;
      ymax = y1;
    }

    public int getI(double x) {return (int)Math.Floor((x - xmin) / (xmax - xmin) * dimPicBmp);}
    public int getJ(double y) {return (int)Math.Floor((ymax - y) / (ymax - ymin) * dimPicBmp);}
    public double getX(int i) {return xmin + (i + 0.5) * (xmax - xmin) / dimPicBmp;}
    public double getY(int j) {return ymax - (j + 0.5) * (ymax - ymin) / dimPicBmp;}

    public void setPixel(Complex z, Color c)
    {
      using (Brush brush = new SolidBrush(c))
        picGr.FillRectangle(brush, getI(z.Re), getJ(z.Im), 1, 1);
    }

    public void setLine(Complex z0, Complex z1, Color c)
    {
      using (Pen pen = new Pen(c))
        picGr.DrawLine(pen, getI(z0.Re), getJ(z0.Im), getI(z1.Re), getJ(z1.Im));
    }

    // a rainbow, round again every 300 colours
    public Color getColor(int k)
    {
      double t = k * Math.PI / 150;
      return Color.FromArgb((int)(127 + 127 * Math.Sin(t)), (int)(127 + 127 * Math.Sin(t + 2)), (int)(127 + 127 * Math.Sin(t + 4)));
    }
  } //class FractalForm
}
