// Part of the game server stand-in (Game.cs): pets, mounts and partners, the pet atlas and collection (jobs 15, 16, 17).
namespace GameServer
{
    public partial class Game
    {
        partial class Connection
        {
            Group Pets() => new Group();
        }
    }
}
