/*
 * Holds the achievement ids reached; ReadAchi answers whether an id is among them.
 */
using System.Collections.Generic;

public class AchievementManager : ManagerBase<AchievementManager>
{
    public List<int> achiList = new List<int>();

    public bool ReadAchi(int achiID)
    {
        return achiList.Contains(achiID);
    }
}
