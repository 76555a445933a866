using System;
using System.Windows.Forms;

namespace FractalExplorer
{
  static class Program
  {
    /// <summary>
    /// Windows Forms needs a single-threaded apartment on the UI thread.
    /// </summary>
    [STAThread]
    public static void Main(string[] args)
    {
      // The application opens on VonKoch4, not on Padure, unless started with Padure.
      Application.Run(args.Length > 0 && args[0] == "Padure" ? new Padure() : (Form)new VonKoch4());

    }//Main
  }//Program
}//FractalExplorer
