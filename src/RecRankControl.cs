/// <summary>
/// Only PanelReset's behaviour: its first child returns to its start visibility.
/// </summary>
public class RecRankControl : PanelReset<RecRankControl>
{
}
