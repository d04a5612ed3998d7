// Part of the game server stand-in (Game.cs): other players on the map and teams (jobs 19, 20).
namespace GameServer
{
    public partial class Game
    {
        partial class Connection
        {
            Group Players() => new Group();
        }
    }
}
