/// <summary>
/// All behaviour comes from PanelReset: ResetAll restores its first child's visibility from the
/// start.
/// </summary>
public class JunkoClick : PanelReset<JunkoClick>
{
}
