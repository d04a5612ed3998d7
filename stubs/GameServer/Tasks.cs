// Part of the game server stand-in (Game.cs): NPC talk, quests and daily tasks, activities and dungeons, sign-in, lottery (jobs 8, 30 to 33).
namespace GameServer
{
    public partial class Game
    {
        partial class Connection
        {
            Group Tasks() => new Group();
        }
    }
}
