/// <summary>
/// Five notices numbered 0 to 4, with GUILD_DISBAND first.
/// </summary>
public enum GuildNotify
{
    GUILD_DISBAND,
    ADD_GUILD,
    INVITE_GUILD,
    REFUSE_INVITE_GUILD,
    EXIT_GUILD,
}
