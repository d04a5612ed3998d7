// Part of the game server stand-in (Game.cs): the mall and NPC shops, the exchange and stalls, trade between players, the bounty board (jobs 26 to 29).
namespace GameServer
{
    public partial class Game
    {
        partial class Connection
        {
            Group Commerce() => new Group();
        }
    }
}
