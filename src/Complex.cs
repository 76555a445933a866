/*
 * An immutable complex number: the parts are set only by the constructor, and each factory and
 * operator returns a new instance.
 */
using System;

namespace FractalExplorer
{
  public class Complex
  {
    public double Re {get;}
    public double Im {get;}

    public Complex(double re, double im)
    {
      Re = re;
      Im = im;
    }

    public static Complex setReIm(double x, double y) {return new Complex(x, y);}
    // from modulus and argument
    public static Complex setRoTheta(double rho, double theta) {return new Complex(rho * Math.Cos(theta), rho * Math.Sin(theta));}

    public static Complex operator +(Complex a, Complex b) {return new Complex(a.Re + b.Re, a.Im + b.Im);}
    public static Complex operator -(Complex a, Complex b) {return new Complex(a.Re - b.Re, a.Im - b.Im);}
    /// <summary>
    /// (a+bi)(c+di) = (ac−bd) + (ad+bc)i; for example i × i gives (0·0−1·1, 0·1+1·0) = (−1, 0).
    /// </summary>
    public static Complex operator *(Complex a, Complex b) {return new Complex(a.Re * b.Re - a.Im * b.Im, a.Re * b.Im + a.Im * b.Re);}
  } //class Complex
}
