/*
 * Draws a forest of 100 randomly placed trees, all sharing one static Random. makeImage picks a
 * base point, a trunk vector and two palette colours per tree and passes them to unPom. unPom
 * keeps one level's segments as start/end pairs in one ComList and builds the next level's pairs
 * in another. After the last level, each remaining segment's end point gets a small plus-shaped
 * blossom.
 */
using System;
using System.Drawing;

// plantations

namespace FractalExplorer
{
  public class Padure : FractalForm
  {
    private static Random nRand = new Random();

    private static double zar() {return nRand.NextDouble();}
    private static int zar(int n) {return nRand.Next(n);}
    //head and branches
    private void unPom(Complex w0, Complex delta0, int nrEtape,
                             Color colTr, Color colFl)
    {
      // w0-initial point, delta0-initial direction
      // nrEtape - tree's height, colTr - tree's wood color
      // colFl - bloom's color

      Complex a, b, c, d, e, f;  // aux vars
      Color cul;
      double rho;
      double rho0 = 0.80;
      const double delta = 0.70;
      double Tetha1;
      const double theta0 = Math.PI / 15;
      Complex r1, r2, r3;
      ComList L0 = new ComList(), L1 = new ComList();

      L0.nextZet = w0;
      L0.nextZet = w0 + delta0;

      cul = colTr;
      setLine(w0, w0 + delta0, cul);

      for (int n = 1; n <= nrEtape; n++)
      {
        a = L0.firstZet;
        while (!L0.ended)
        {
          b = L0.nextZet;

          // The continuation c keeps the parent's direction, scaled by rho in [rho0, rho0+0.1) and
          // turned by less than 0.1 rad either way.
          rho = rho0 + (zar() / 10);
          Tetha1 = (zar() - 0.5) / 5;
          r3 = Complex.setRoTheta(rho, Tetha1);
          c = b + r3 * (b - a);

          f = c - b;
          rho = delta + zar() / 5;

          // Side branches turn f, the continuation vector, left (r1) and right (r2) by theta0 plus
          // up to 0.5 rad.
          Tetha1 = theta0 + zar() / 2;
          r1 = Complex.setRoTheta(rho, Tetha1);

          rho = delta + zar() / 10;
          Tetha1 = theta0 + zar() / 2;
          r2 = Complex.setRoTheta(rho, -Tetha1);

          d = b + r1 * f; //branch out a bit from b to d
          e = b + r2 * f;

          // Each child is kept with its own probability and stored as a (b, child) pair, so the
          // next level reads it back as a segment.
          if (zar() < 0.9)
          {
            L1.nextZet = b;
            L1.nextZet = d;
            setLine(b, d, cul);
          }

          if (zar() < 0.95)
          {
            L1.nextZet = b;
            L1.nextZet = c;
            setLine(b, c, cul);
          }
          if (zar() < 0.9)
          {
            L1.nextZet = b;
            L1.nextZet = e;
            setLine(b, e, cul);
          }

          a = L0.nextZet;
        }

        //prepare for a new branching level
        rho0 *= 0.92;
        // The new pairs become the segments to branch from, while rho0 shrinks by 0.92 per level
        // (0.80, then 0.736).
        L0 = L1;
        L1 = new ComList();
        // A false result ends the tree early, without blossoms.
        if (!resetScreen()) return;
      } //for

      // fill the last Complex with the color colFl
      b = L0.firstZet;
      while (!L0.ended)
      {
        cul = colFl;
        // Reads a pair's end point; the read at the loop's end skips the next start point.
        b = L0.nextZet;
        int i_0 = getI(b.Re);
        int j_0 = getJ(b.Im);
        setPixel(Complex.setReIm(getX(i_0), getY(j_0)), cul);
        setPixel(Complex.setReIm(getX(i_0 + 1), getY(j_0)), cul);
        setPixel(Complex.setReIm(getX(i_0 - 1), getY(j_0)), cul);
        setPixel(Complex.setReIm(getX(i_0), getY(j_0 + 1)), cul);
        setPixel(Complex.setReIm(getX(i_0), getY(j_0 - 1)), cul);
        b = L0.nextZet;
      } // while
      resetScreen();
    } //unPom

    public override void makeImage()
    {
      setXminXmaxYminYmax(0, 1, 0, 1);
      Complex w0, delta0;
      Color colTr, colFl;
      const int nrEtape = 8;

      for (int i = 0; i < 100; i++)
      {
        // Bases lie in x [0,1) and y [0,0.5); trunks point mostly up, 0.05 to 0.25 long.
        w0 = Complex.setReIm(zar(), zar() / 2);
        delta0 = Complex.setReIm((zar() - 0.5)/100, (0.05 + zar()/5));
        colTr = getColor(500 + zar(100));
        colFl = getColor(600 + zar(100));
        if(zar() < 0.2)
            colFl = getColor(200+nRand.Next(100));
        unPom(w0, delta0, nrEtape, colTr, colFl);
      }

    }

    public Padure()
    {
    }

  } //class Padure

}
