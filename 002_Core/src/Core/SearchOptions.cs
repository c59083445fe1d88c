/*
 * Holds search flags: OverlapAllowed starts false, while all five Check flags start true.
 */
namespace Core {
  public class SearchOptions {
    public bool OverlapAllowed;
    public bool CheckBottom = true;
    public bool CheckSide = true;
    public bool CheckFront = true;
    public bool CheckTop = true;
    public bool CheckBack = true;
  }
}
