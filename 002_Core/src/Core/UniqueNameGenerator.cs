namespace Core {
  /// <summary>
  /// Static counter and generator for unique article names.
  /// </summary>
  public static class UniqueNameGenerator {
    private static int sequence;

    /// <summary>
    /// Returns the value, then increments it.
    /// </summary>
    public static int NextSequence {
      // This is a post-increment, so every read of the getter returns a new number and advances
      // the counter.
      get => sequence++;
      set => sequence = value;
    }

    /// <summary>
    /// Returns the name with the first number appended that no item of the current project uses yet.
    /// </summary>
    public static string MakeUniqueName(string name) {
      // Without a project, the name is returned with no number appended.
      if (ProjectController.CurrentProject == null) {
        return name;
      }

      // Numbering starts at 1 and gaps are filled. Example: with "Arbeitsplatte 1" and
      // "Arbeitsplatte 3" present, the result is "Arbeitsplatte 2".
      int num = 0;
      bool flag;
      do {
        ++num;
        flag = false;
        foreach (IPlacementItem item in ProjectController.CurrentProject.Articles) {
          if (item.Description == name + " " + num.ToString()) {
            flag = true;
            break;
          }
        }
      } while (flag);

      return name + " " + num.ToString();
    }
  }
}
