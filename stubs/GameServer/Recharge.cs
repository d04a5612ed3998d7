// Part of the game server stand-in (Game.cs): recharge, VIP and month cards, ranking, notifications, buffs and currency (jobs 35, 36, 40).
namespace GameServer
{
    public partial class Game
    {
        partial class Connection
        {
            Group Recharge() => new Group();
        }
    }
}
