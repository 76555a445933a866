/*
 * Checks the cursor of ComList: an empty list reads null, points come back as the same instances
 * in order, and reading past the last gives null and ends the list.
 */
using Xunit;

namespace FractalExplorer
{
  public class ComListTests
  {
    [Fact]
    public void ReadsInOrderAndPastTheEnd()
    {
      ComList L = new ComList();
      Assert.Null(L.firstZet);
      Assert.True(L.ended);
      Complex a = new Complex(1, 2), b = new Complex(3, 4);
      L.nextZet = a;
      L.nextZet = b;
      Assert.Same(a, L.firstZet);
      Assert.False(L.ended);
      Assert.Same(b, L.nextZet);
      Assert.False(L.ended);
      Assert.Null(L.nextZet);
      Assert.True(L.ended);
    }
  } //class ComListTests
}
