/// <summary>
/// Plain data holder for a role's ID and level.
/// </summary>
public class RoleMode
{
    public int nRoleId;         //角色ID
    public int nLevel;          //等级
}
