/*
 * Kinds of hand a DDZCardsInfo's CardsType takes; NULL comes first, so it is the enum's default
 * value.
 */
namespace LuaFramework
{
    public enum DDZCardsType
    {
        NULL,
        ONE,
        TWO,
        THREE,
        BOMB,
        ROCKET,
        THREE_AND_ONE,
        THREE_AND_TWO,
        FOUR_AND_ONES,
        FOUR_AND_TWOS,
        JUNKO,
        JUNKO_TWO,
        JUNKO_THREE,
        AIRPLANE_ONE,
        AIRPLANE_TWO,
    }
}
