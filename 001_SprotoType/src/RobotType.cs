/// <summary>
/// ROBOT_TYPE_USER is zero and the default; ROBOT_TYPE_BUS is one.
/// </summary>
public enum RobotType
{
    ROBOT_TYPE_USER,
    ROBOT_TYPE_BUS,
}
