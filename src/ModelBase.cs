/// <summary>
/// Empty base class that PlayerModel derives from.
/// </summary>
public class ModelBase {
}
