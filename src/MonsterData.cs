/// <summary>
/// Plain holder of four integers for a monster, with no behaviour.
/// </summary>
public class MonsterData
{
    public int modelID;
    public int atk;
    public int atkRate;
    public int movSpd;
}
