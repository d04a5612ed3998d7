// Part of the game server stand-in (Game.cs): the bag and item use, warehouses, equipment (jobs 12, 13, 14).
namespace GameServer
{
    public partial class Game
    {
        partial class Connection
        {
            Group Items() => new Group();
        }
    }
}
