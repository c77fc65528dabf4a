namespace PaperPlaneTools {
  /// <summary>
  /// Option holder whose Cancelable value is copied from the static default.
  /// </summary>
  public class AlertAndroidOptions {
    public AlertAndroidOptions() {
      Cancelable = DefaultCancelable;
    }

    /// <summary>
    /// Changing DefaultCancelable affects only instances created afterwards.
    /// </summary>
    public bool Cancelable { get; set; }
    /// <summary>
    /// Default value is true.
    /// </summary>
    public static bool DefaultCancelable = true;
  }
}
