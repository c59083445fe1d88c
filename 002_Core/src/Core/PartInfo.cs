/*
 * Carries one part's code, name, position, three dimensions and material as a mutable value type.
 * The constructor sets IsMarked to false, and copies of a PartInfo are independent.
 */
using graficInterface;

namespace Core {
  public struct PartInfo {
    public string Code;
    public string Name;
    public Vector3 Position;
    public float Width;
    public float Height;
    public float Depth;
    public string Material;
    public bool IsMarked;

    public PartInfo(string code, string name, Vector3 position, float width, float height, float depth, string material) {
      Code = code;
      Name = name;
      Position = position;
      Width = width;
      Height = height;
      Depth = depth;
      Material = material;
      IsMarked = false;
    }
  }
}
