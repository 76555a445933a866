using System.Collections.Generic;

namespace FractalExplorer
{
  // Points in order, read with a cursor.
  public class ComList
  {
    private List<Complex> zets = new List<Complex>();
    private int cursor;

    // Setting appends a point; getting reads the next one, null once past the end.
    public Complex nextZet
    {
      get {cursor++; return cursor < zets.Count ? zets[cursor] : null;}
      set {zets.Add(value);}
    }

    public Complex firstZet
    {
      get {cursor = 0; return zets.Count > 0 ? zets[0] : null;}
    }

    public bool ended {get {return cursor >= zets.Count;}}
  } //class ComList
}
