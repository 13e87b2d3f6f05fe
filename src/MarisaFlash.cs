/// <summary>
/// Inherits PanelReset only, so ResetAll puts its first child back as it started.
/// </summary>
public class MarisaFlash : PanelReset<MarisaFlash>
{
}
