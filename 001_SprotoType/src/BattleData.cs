/// <summary>
/// Empty battle data type with no fields or methods of its own.
/// </summary>
public class BattleData
{
}
