/// <summary>
/// A PanelReset with nothing added; ResetAll restores its first child's start state.
/// </summary>
public class RankControl : PanelReset<RankControl>
{
}
