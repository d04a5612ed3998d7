// Part of the game server stand-in (Game.cs): friends, mail and role messages, guilds, manor wars, melee (jobs 21 to 25).
namespace GameServer
{
    public partial class Game
    {
        partial class Connection
        {
            Group Social() => new Group();
        }
    }
}
