/*
 * Draws a von Koch curve over the unit segment stage by stage: L0 holds each segment as a
 * start-end pair of points, every pair becomes four pairs in L1 as they are drawn, and L1 then
 * replaces L0.
 */
using System;
using System.Drawing;

namespace FractalExplorer
{
  public class VonKoch4 : FractalForm
  {
    public override void makeImage()
    {
      setXminXmaxYminYmax(0, 1, -0.35, 0.65);
      Complex a, b, c, d, e, f;
      Complex third = new Complex(1.0 / 3, 0);
      Complex rot = Complex.setRoTheta(1, Math.PI / 3); // turns the tooth outward
      const int nrEtape = 6; // until segments are about a pixel long
      ComList L0 = new ComList(), L1 = new ComList();

      L0.nextZet = Complex.setReIm(0, 0);
      L0.nextZet = Complex.setReIm(1, 0);
      setLine(L0.firstZet, L0.nextZet, getColor(0));

      for (int n = 1; n <= nrEtape; n++)
      {
        Color cul = getColor(40 * n);
        a = L0.firstZet;
        while (!L0.ended)
        {
          b = L0.nextZet;
          // each segment a-b becomes a-c, c-d, d-e, e-b
          f = (b - a) * third;
          c = a + f;
          e = c + f;
          // For the first segment f is (1/3, 0), so d is (1/2, √3/6 ≈ 0.29), the tip of the tooth.
          d = c + rot * f;
          Complex[] zets = {a, c, c, d, d, e, e, b};
          for (int k = 0; k < zets.Length; k += 2)
          {
            L1.nextZet = zets[k];
            L1.nextZet = zets[k + 1];
            setLine(zets[k], zets[k + 1], cul);
          }
          a = L0.nextZet;
        }
        L0 = L1;
        L1 = new ComList();
        // Stops with the picture partly drawn once the window has been closed.
        if (!resetScreen()) return;
      }
    }
  } //class VonKoch4
}
