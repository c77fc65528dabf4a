/// <summary>
/// Inherits Page unchanged: it is hidden in Awake and reachable as SettingsPage.i from then on.
/// </summary>
public sealed class SettingsPage : Page<SettingsPage>
{
}
