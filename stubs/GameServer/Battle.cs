// Part of the game server stand-in (Game.cs): encounters, battles (PvE and PvP), watching and replays (jobs 7b, 10, 11).
namespace GameServer
{
    public partial class Game
    {
        partial class Connection
        {
            Group Battle() => new Group();
        }
    }
}
