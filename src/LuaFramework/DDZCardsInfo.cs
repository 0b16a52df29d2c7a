namespace LuaFramework
{
    /// <summary>
    /// The type and size of a classified hand; a new one means no match (NULL, 0).
    /// </summary>
    public class DDZCardsInfo
    {
        public DDZCardsType CardsType { get; set; }
        public uint CardsSize { get; set; }
    }
}
