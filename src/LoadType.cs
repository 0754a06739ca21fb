/// <summary>
/// Which kind of game a load is for: the menu, one player or two players.
/// </summary>
public enum LoadType
{
    MenuGame,
    OnePlayer,
    TwoPlayers
}
