/// <summary>
/// Declares a type with no fields, methods or behaviour.
/// </summary>
public class LevelConfigs
{
}
