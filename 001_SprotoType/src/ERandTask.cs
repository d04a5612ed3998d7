/// <summary>
/// IN, OUT and JOIN take the values 0, 1 and 2.
/// </summary>
public enum ERandTask
{
    IN,
    OUT,
    JOIN,
}
