public class WaterDoll : PanelReset<WaterDoll>
{
}
