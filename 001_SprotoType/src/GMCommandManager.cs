/*
 * Registry of command instances keyed by command name. A second command with an existing name is
 * ignored, so the first one stays. FindCommand returns null for an unknown key.
 */
using System.Collections.Generic;
public class GMCommandManager : SingletonTemplate<GMCommandManager>
{
    Dictionary<string, GMCommand> commands = new Dictionary<string, GMCommand>();
    public void RegisterCommand(GMCommand command)
    {
        if(!commands.ContainsKey(command.name))
        {
            commands.Add(command.name, command);
        }
    }

    public GMCommand FindCommand(string key)
    {
        if (commands.TryGetValue(key, out var value))
        {
            return value;
        }
        return null;
    }
}
