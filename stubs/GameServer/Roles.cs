// Part of the game server stand-in (Game.cs): several roles of an account and the character sheet (jobs 6, 18).
namespace GameServer
{
    public partial class Game
    {
        partial class Connection
        {
            Group Roles() => new Group();
        }
    }
}
