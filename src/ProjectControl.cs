public class ProjectControl : ManagerBase<ProjectControl>
{
    /// <summary>
    /// Applies one level of the project, up to its max level.
    /// </summary>
    public void ProjectEffect(int proID)
    {
        int level = ManagerBase<CurrentDataHub>.Instance.CheckProjectLevel(proID);
        if (level < ManagerBase<DataHub>.Instance.GetProjectMaxLevel(proID))
        {
            ManagerBase<CurrentDataHub>.Instance.projectLevelDic[proID] = level + 1;
        }
    }
}
