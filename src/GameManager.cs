/*
 * On its first frame, Start reads the JSON files first, then has DataHub and TextManager build
 * their data in a fixed order.
 */
using System.Collections.Generic;

public class GameManager : ManagerBase<GameManager>
{
    public Dictionary<int, int> settingDic;
    public bool isOver;

    private void Start()
    {
        ManagerBase<JsonManager>.Instance.LoadJsonData();
        ManagerBase<DataHub>.Instance.GetFixedData();
        ManagerBase<TextManager>.Instance.GetData();
        ManagerBase<DataHub>.Instance.GetFileData();
    }
}
