/*
 * Classifies and compares card plays, and builds candidate plays from a hand, for cards packed as
 * a suit nibble and a rank nibble in a uint. CheckPackerhands sorts a play ascending and tries
 * each Is* pattern check in a fixed order, returning the first match as a DDZCardsInfo that holds
 * a type and a size. CompareCards and every hint builder start from that classification of the
 * table play. GetCardsHint turns the hand into an ordered list of answers: plain plays first, then
 * whole bombs, then the rocket, then plays that break a bomb. GetCardsAssociate and the two
 * GetOwnAssociate methods instead return a single play that contains every card the caller
 * requires. Most methods sort the lists they receive in place, and each scan assumes the order
 * that it or its caller has just set up.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace LuaFramework
{
    /// <summary>
    /// Stateless static helpers. The only shared state is the two public masks, which GetCardSuit
    /// and GetCardSize read on every call and so on every comparison and scan.
    /// </summary>
    public class DDZ_Algorithms
    {

        /// <summary>
        /// Bits 4 to 7 of a card value hold the suit code and bits 0 to 3 hold the rank code. Both
        /// masks are public and not readonly, so changing either one changes how every method reads
        /// every card.
        /// </summary>
        public static uint SuitMask = 0xf0;
        public static uint SizeMask = 0x0f;
        /// <summary>
        /// 获取花色
        /// </summary>
        /// <param name="card"></param>
        /// <returns></returns>
        public static uint GetCardSuit(uint card)
        {
            // Shifts the suit nibble down and adds one, so suits come out as 1 to 16. For card
            // 0x2B, 0x20 >> 4 is 2 and the suit is 3. The sort comparers use the suit only to
            // order cards of equal size.
            return ((card & SuitMask) >> 4) + 1;
        }

        /// <summary>
        /// 获取大小
        /// </summary>
        /// <param name="card"></param>
        /// <returns></returns>
        public static uint GetCardSize(uint card)
        {
            // Turns the rank code into a size where a larger number beats a smaller one. Codes 2
            // to 13 drop by one to sizes 1 to 12; code 1 drops to 0 and is lifted to 13, the top
            // regular size; codes 14 and 15 keep their value. Card 0x2B has code 11 and size 10,
            // and card 0x01 has size 13. Because of the lift, the result is never 0, which several
            // scans use as a "no card" marker.
            uint size = (card & SizeMask);
            if (size < 14) size--;
            if (size == 0) size = 13;
            return size;
        }
        /// <summary>
        /// 比较牌大小
        /// </summary>
        /// <param name="cards_1"></param>
        /// <param name="cards_2"></param>
        /// <returns> 返回1用户cards2比cards1大 </returns>
        public static bool CompareCards(List<uint> cards_1, List<uint> cards_2) // cards_1 桌面上的牌组,  cards_2 用户点击的牌组
        {
            // Classifying the table play also sorts cards_1 ascending in place and logs it. Its
            // type picks which single check runs on the user's cards below.
            DDZCardsInfo info = CheckPackerhands(cards_1);
            // The user's cards are sorted with the same comparer because every Is* check reads
            // fixed positions of an ascending list. The caller's list is left reordered.
            cards_2.Sort(new CompareCardsSizeMinToMax());

            // A rocket in the user's cards wins before the table's type is looked at.
            if (IsRocket(cards_2).CardsType == DDZCardsType.ROCKET) return true;

            // A bomb in the user's cards wins against every table type except a rocket or a bomb.
            // Against a bomb it has to be bigger, which the BOMB case checks.
            if (info.CardsType != DDZCardsType.ROCKET && info.CardsType != DDZCardsType.BOMB)
            {
                if (IsBomb(cards_2).CardsType == DDZCardsType.BOMB)
                    return true;
            }

            // For every other type the user's cards must form the table's shape with a larger
            // CardsSize. The Is* checks fix their own card counts, so only the open-length shapes
            // (straights, pair runs, triple runs and airplanes) add an explicit count comparison.
            switch (info.CardsType)
            {
                case DDZCardsType.ROCKET:
                    // Reached only when the user's cards are no rocket, and nothing else beats a
                    // rocket.
                    return false;
                case DDZCardsType.ONE:
                    // Singles are compared directly by size. A table card of size 7 is beaten by
                    // any single card of size 8 to 15.
                    if (cards_2.Count == 1 && GetCardSize(cards_2[0]) > info.CardsSize)
                    {
                        return true;
                    }
                    break;
                case DDZCardsType.TWO:
                    // Each shaped case reruns the check for the table's type on the user's cards
                    // and compares the sizes the two checks report: the size of the pair, triple
                    // or quad, or the low end of a run.
                    if (IsTwo(cards_2).CardsSize > info.CardsSize)
                    {
                        return true;
                    }
                    break;
                case DDZCardsType.THREE:
                    if (IsThree(cards_2).CardsSize > info.CardsSize)
                    {
                        return true;
                    }
                    break;
                case DDZCardsType.THREE_AND_ONE:
                    // IsThreeAndOne reports the triple's size, so the kicker never matters. For
                    // example, 5,5,5,9 loses to 3,6,6,6 because 6 > 5.
                    if (IsThreeAndOne(cards_2).CardsSize > info.CardsSize)
                    {
                        return true;
                    }
                    break;
                case DDZCardsType.THREE_AND_TWO:
                    if (IsThreeAndTwo(cards_2).CardsSize > info.CardsSize)
                    {
                        return true;
                    }
                    break;
                case DDZCardsType.FOUR_AND_ONES:
                    if (IsFourAndOnes(cards_2).CardsSize > info.CardsSize)
                    {
                        return true;
                    }
                    break;
                case DDZCardsType.FOUR_AND_TWOS:
                    if (IsFourAndTwos(cards_2).CardsSize > info.CardsSize)
                    {
                        return true;
                    }
                    break;
                case DDZCardsType.JUNKO:
                    // IsJunko accepts any length of five or more. The count test stops a six-card
                    // straight 3..8 (size 3) from being answered by the five-card 4..8 (size 4).
                    if (IsJunko(cards_2).CardsSize > info.CardsSize
                        && cards_2.Count == cards_1.Count)
                    {
                        return true;
                    }
                    break;
                case DDZCardsType.JUNKO_TWO:
                    // Pair runs compare their lowest pair. So 4,4,5,5,6,6 beats 3,3,4,4,5,5, but
                    // it cannot answer a four-pair run because the counts differ.
                    if (IsJunkoTwo(cards_2).CardsSize > info.CardsSize
                        && cards_2.Count == cards_1.Count)
                    {
                        return true;
                    }
                    break;
                case DDZCardsType.JUNKO_THREE:
                    if (IsJunkoThree(cards_2).CardsSize > info.CardsSize
                        && cards_2.Count == cards_1.Count)
                    {
                        return true;
                    }
                    break;
                case DDZCardsType.AIRPLANE_ONE:
                    {
                        // IsAirplane chooses between single carry and pair carry by itself. The
                        // user's airplane must therefore match the table's carry type as well as
                        // its count and the size of its highest chained triple.
                        DDZCardsInfo info2 = IsAirplane(cards_2);

                        if (info2.CardsSize > info.CardsSize
                        && info2.CardsType == DDZCardsType.AIRPLANE_ONE
                        && cards_2.Count == cards_1.Count)
                        {
                            return true;
                        }
                        break;
                    }

                case DDZCardsType.AIRPLANE_TWO:
                    {
                        DDZCardsInfo info2 = IsAirplane(cards_2);

                        if (info2.CardsSize > info.CardsSize
                        && info2.CardsType == DDZCardsType.AIRPLANE_TWO
                        && cards_2.Count == cards_1.Count)
                        {
                            return true;
                        }
                        break;
                    }

                case DDZCardsType.BOMB:
                    // Bomb against bomb is decided by size alone.
                    if (IsBomb(cards_2).CardsSize > info.CardsSize)
                    {
                        return true;
                    }
                    break;
                default:
                    break;
            }
            // Every case whose test fails falls through to here.
            return false;
        }
        /// <summary>
        ///  检查出牌类型
        /// </summary>
        /// <param name="cards"></param>
        /// <returns></returns>
        public static DDZCardsInfo CheckPackerhands(List<uint> cards)
        {
            // A null list skips every check and returns the info exactly as constructed.
            DDZCardsInfo info = new DDZCardsInfo();
            // The list is sorted in place before any check runs. Every Is* method indexes
            // positions assuming ascending size and, within a size, ascending suit.
            if (cards != null)
            {
                //排序
                cards.Sort(new CompareCardsSizeMinToMax());

                // Builds a line listing each card's size and suit and passes it to Util.Log. This
                // happens on every classification, including each call made from CompareCards,
                // GetCardsHint and GetCardsAssociate.
                string str = "牌内容:";
                for (int i = 0; i < cards.Count; i++)
                {
                    str += "大小：" + GetCardSize(cards[i]) + "花色" + GetCardSuit(cards[i]);
                }
                Util.Log(str);

                // A single card needs no pattern check; its size is simply the card's own size.
                if (cards.Count == 1)
                {
                    info.CardsType = DDZCardsType.ONE;
                    info.CardsSize = GetCardSize(cards[0]);
                    return info;
                }
                // The order matters where shapes can overlap. For example, 3,3,3,4,4,4,5,5,5,6,6,6
                // passes IsJunkoThree and is returned as JUNKO_THREE. IsAirplane would also accept
                // it as AIRPLANE_ONE of size 6 (three triples carrying the three 6s), but it is
                // never reached.
                info = IsRocket(cards);
                if (info.CardsType != DDZCardsType.NULL) return info;
                info = IsBomb(cards);
                if (info.CardsType != DDZCardsType.NULL) return info;
                info = IsTwo(cards);
                if (info.CardsType != DDZCardsType.NULL) return info;
                info = IsThree(cards);
                if (info.CardsType != DDZCardsType.NULL) return info;
                info = IsThreeAndOne(cards);
                if (info.CardsType != DDZCardsType.NULL) return info;
                info = IsThreeAndTwo(cards);
                if (info.CardsType != DDZCardsType.NULL) return info;
                info = IsFourAndOnes(cards);
                if (info.CardsType != DDZCardsType.NULL) return info;
                info = IsFourAndTwos(cards);
                if (info.CardsType != DDZCardsType.NULL) return info;
                info = IsJunko(cards);
                if (info.CardsType != DDZCardsType.NULL) return info;
                info = IsJunkoTwo(cards);
                if (info.CardsType != DDZCardsType.NULL) return info;
                info = IsJunkoThree(cards);
                if (info.CardsType != DDZCardsType.NULL) return info;
                // When nothing matches, the unmatched result from IsAirplane is what the method
                // returns.
                info = IsAirplane(cards);
                if (info.CardsType != DDZCardsType.NULL) return info;
            }

            return info;
        }




        /// <summary>
        /// 判断是否为火箭
        /// </summary>
        /// <param name="cards"></param>
        /// <returns></returns>
        public static DDZCardsInfo IsRocket(List<uint> cards)
        {
            DDZCardsInfo info = new DDZCardsInfo();
            // Requires exactly the two top sizes, 14 and 15, in either order. The size is set to 0
            // because a rocket is never compared by size: CompareCards decides rockets before any
            // size test.
            if (cards.Count == 2)
            {
                uint size_1 = GetCardSize(cards[0]);
                uint size_2 = GetCardSize(cards[1]);
                if ((size_1 == 14 && size_2 == 15) ||
                    (size_1 == 15 && size_2 == 14))
                {
                    info.CardsType = DDZCardsType.ROCKET;
                    info.CardsSize = 0;
                }
            }
            return info;
        }

        /// <summary>
        /// 判断是否为炸弹
        /// </summary>
        /// <param name="cards"></param>
        /// <returns></returns>
        public static DDZCardsInfo IsBomb(List<uint> cards)
        {
            DDZCardsInfo info = new DDZCardsInfo();
            // All four cards are compared with cards[0], so the check does not depend on order and
            // also finds a bomb in an unsorted list.
            if (cards.Count == 4)
            {
                if (GetCardSize(cards[0]) == GetCardSize(cards[1]) &&
                   GetCardSize(cards[0]) == GetCardSize(cards[2]) &&
                   GetCardSize(cards[0]) == GetCardSize(cards[3]))
                {
                    info.CardsType = DDZCardsType.BOMB;
                    info.CardsSize = GetCardSize(cards[0]);
                }
            }
            return info;
        }

        /// <summary>
        /// 判断是否为对子
        /// </summary>
        /// <param name="cards"></param>
        /// <returns></returns>
        public static DDZCardsInfo IsTwo(List<uint> cards)
        {
            DDZCardsInfo info = new DDZCardsInfo();
            // A pair must be below size 14, so cards of sizes 14 and 15 are left to IsRocket.
            if (cards.Count == 2)
            {
                if (GetCardSize(cards[0]) == GetCardSize(cards[1]) &&
                    GetCardSize(cards[0]) < 14)
                {
                    info.CardsType = DDZCardsType.TWO;
                    info.CardsSize = GetCardSize(cards[0]);
                }
            }
            return info;
        }

        /// <summary>
        /// 判断是否为三条
        /// </summary>
        /// <param name="cards"></param>
        /// <returns></returns>
        public static DDZCardsInfo IsThree(List<uint> cards)
        {
            DDZCardsInfo info = new DDZCardsInfo();
            // Three cards of one size; the first card gives the size.
            if (cards.Count == 3)
            {
                if (GetCardSize(cards[0]) == GetCardSize(cards[1]) &&
                    GetCardSize(cards[0]) == GetCardSize(cards[2]))
                {
                    info.CardsType = DDZCardsType.THREE;
                    info.CardsSize = GetCardSize(cards[0]);
                }
            }
            return info;
        }

        /// <summary>
        /// 判断是否为三带一张剩余
        /// </summary>
        /// <param name="cards"></param>
        /// <returns></returns>
        public static DDZCardsInfo IsThreeAndOne(List<uint> cards)
        {
            DDZCardsInfo info = new DDZCardsInfo();
            if (cards.Count == 4)
            {
                // In an ascending list the triple is either cards 0 to 2 with card 3 different, or
                // cards 1 to 3 with card 0 different. Card 1 belongs to the triple either way, so
                // it gives the size: 5,5,5,9 gives 5 and 2,7,7,7 gives 7. Four equal cards fail
                // both branches and are left to IsBomb.
                if (GetCardSize(cards[1]) == GetCardSize(cards[2]) &&
                    ((GetCardSize(cards[0]) == GetCardSize(cards[1]) && GetCardSize(cards[2]) != GetCardSize(cards[3])) ||
                     (GetCardSize(cards[0]) != GetCardSize(cards[1]) && GetCardSize(cards[2]) == GetCardSize(cards[3]))))
                {
                    info.CardsType = DDZCardsType.THREE_AND_ONE;
                    info.CardsSize = GetCardSize(cards[1]);
                }
            }
            return info;
        }

        /// <summary>
        /// 判断是否为三带一对剩余
        /// </summary>
        /// <param name="cards"></param>
        /// <returns></returns>
        public static DDZCardsInfo IsThreeAndTwo(List<uint> cards)
        {
            DDZCardsInfo info = new DDZCardsInfo();
            if (cards.Count == 5)
            {
                // The two ends must be pairs (cards 0-1 and 3-4), and card 2 must join exactly one
                // of them to make the triple. Card 2 therefore always carries the triple's size:
                // 4,4,9,9,9 gives 9 and 6,6,6,8,8 gives 6.
                if (GetCardSize(cards[0]) == GetCardSize(cards[1]) &&
                    GetCardSize(cards[3]) == GetCardSize(cards[4]))
                {
                    if ((GetCardSize(cards[1]) == GetCardSize(cards[2]) && GetCardSize(cards[2]) != GetCardSize(cards[3])) ||
                        (GetCardSize(cards[1]) != GetCardSize(cards[2]) && GetCardSize(cards[2]) == GetCardSize(cards[3])))
                    {
                        info.CardsType = DDZCardsType.THREE_AND_TWO;
                        info.CardsSize = GetCardSize(cards[2]);
                    }
                }
            }
            return info;
        }

        /// <summary>
        /// 判断是否为四代二
        /// </summary>
        /// <param name="cards"></param>
        /// <returns></returns>
        public static DDZCardsInfo IsFourAndOnes(List<uint> cards)
        {
            DDZCardsInfo info = new DDZCardsInfo();
            if (cards.Count == 6)
            {
                // Counts the current run of equal sizes and stops at the first run of four. The
                // other two cards are not checked against each other, so any two cards, a pair
                // included, complete the shape. For 3,6,6,6,6,10 the size is 6.
                int count = 1;
                uint temp = GetCardSize(cards[0]);
                for (int i = 1; i < cards.Count; i++)
                {
                    if (temp == GetCardSize(cards[i]))
                    {
                        count++;
                    }
                    else
                    {
                        temp = GetCardSize(cards[i]);
                        count = 1;
                    }
                    // A run resets to 1 on each new size, so four can only be reached by four
                    // equal cards in a row.
                    if (count == 4)
                    {
                        info.CardsType = DDZCardsType.FOUR_AND_ONES;
                        info.CardsSize = temp;
                        break;
                    }
                }
            }
            return info;
        }

        /// <summary>
        /// 判断是否为四代两对
        /// </summary>
        /// <param name="cards"></param>
        /// <returns></returns>
        public static DDZCardsInfo IsFourAndTwos(List<uint> cards)
        {
            DDZCardsInfo info = new DDZCardsInfo();
            if (cards.Count == 8)
            {
                // The quad can sit at the top (cards 4-7), in the middle (2-5) or at the bottom
                // (0-3) of the sorted eight, with pairs filling the other slots. Each branch takes
                // its size from a card inside the quad. For 3,3,5,5,9,9,9,9 the first branch
                // matches with size 9; for 4,4,4,4,5,5,5,5 the first branch also matches, with
                // size 5.
                if (GetCardSize(cards[7]) == GetCardSize(cards[6]) &&
                    GetCardSize(cards[7]) == GetCardSize(cards[5]) &&
                    GetCardSize(cards[7]) == GetCardSize(cards[4]) &&
                    GetCardSize(cards[3]) == GetCardSize(cards[2]) &&
                    GetCardSize(cards[1]) == GetCardSize(cards[0]))
                {
                    info.CardsType = DDZCardsType.FOUR_AND_TWOS;
                    info.CardsSize = GetCardSize(cards[7]);
                }
                else if (GetCardSize(cards[7]) == GetCardSize(cards[6]) &&
                    GetCardSize(cards[5]) == GetCardSize(cards[4]) &&
                    GetCardSize(cards[5]) == GetCardSize(cards[3]) &&
                    GetCardSize(cards[5]) == GetCardSize(cards[2]) &&
                    GetCardSize(cards[1]) == GetCardSize(cards[0]))
                {
                    info.CardsType = DDZCardsType.FOUR_AND_TWOS;
                    info.CardsSize = GetCardSize(cards[5]);
                }
                else if (GetCardSize(cards[7]) == GetCardSize(cards[6]) &&
                    GetCardSize(cards[5]) == GetCardSize(cards[4]) &&
                    GetCardSize(cards[3]) == GetCardSize(cards[2]) &&
                    GetCardSize(cards[3]) == GetCardSize(cards[1]) &&
                    GetCardSize(cards[3]) == GetCardSize(cards[0]))
                {
                    info.CardsType = DDZCardsType.FOUR_AND_TWOS;
                    info.CardsSize = GetCardSize(cards[3]);
                }
            }
            return info;
        }


        /// <summary>
        /// 判断是否为顺子
        /// </summary>
        /// <param name="cards"></param>
        /// <returns></returns>
        public static DDZCardsInfo IsJunko(List<uint> cards)
        {
            DDZCardsInfo info = new DDZCardsInfo();
            // Needs five or more cards whose highest size is below 13, so sizes 13, 14 and 15
            // never appear in a straight. Each size must be exactly one above the previous one,
            // which also rules out duplicates.
            if (cards.Count >= 5 && GetCardSize(cards[cards.Count - 1]) < 13)
            {
                uint initSize = GetCardSize(cards[0]);
                uint temp = initSize;
                bool isConsecutive = true;
                for (int i = 1; i < cards.Count; i++)
                {
                    uint size = GetCardSize(cards[i]);
                    //判断是否是顺子
                    if (temp == size - 1)
                    {
                        temp = size;
                    }
                    else
                    {
                        isConsecutive = false;
                        break;
                    }
                }
                if (isConsecutive)
                {
                    info.CardsType = DDZCardsType.JUNKO;
                    // The lowest size identifies the straight: 3,4,5,6,7 gives 3. CompareCards
                    // pairs this with an equal-count check.
                    info.CardsSize = initSize;
                }
            }
            return info;
        }

        /// <summary>
        /// 判断是否为连对
        /// </summary>
        /// <param name="cards"></param>
        /// <returns></returns>
        public static DDZCardsInfo IsJunkoTwo(List<uint> cards)
        {
            DDZCardsInfo info = new DDZCardsInfo();
            // Needs an even count of six or more, a top size below 13 and a pair at the front. The
            // loop then checks that each later pair (cards 2i and 2i+1) is a real pair one size
            // above the last.
            if (cards.Count >= 6 && cards.Count % 2 == 0 && GetCardSize(cards[cards.Count - 1]) < 13)
            {
                if (GetCardSize(cards[0]) == GetCardSize(cards[1]))
                {
                    uint initSize = GetCardSize(cards[0]);
                    uint temp = initSize;
                    bool isConsecutive = true;
                    for (int i = 1; i < cards.Count / 2; i++)
                    {
                        uint back = GetCardSize(cards[i * 2]);
                        uint front = GetCardSize(cards[i * 2 + 1]);
                        //判断是否是连对
                        if (temp == back - 1 && back == front)
                        {
                            temp = back;
                        }
                        else
                        {
                            isConsecutive = false;
                            break;
                        }
                    }
                    if (isConsecutive)
                    {
                        info.CardsType = DDZCardsType.JUNKO_TWO;
                        // The run is identified by its lowest pair: 4,4,5,5,6,6 gives 4.
                        info.CardsSize = initSize;
                    }
                }
            }
            return info;
        }

        /// <summary>
        /// 判断是否为飞机
        /// </summary>
        /// <param name="cards"></param>
        /// <returns></returns>
        public static DDZCardsInfo IsJunkoThree(List<uint> cards)
        {
            DDZCardsInfo info = new DDZCardsInfo();
            // Same walk as IsJunkoTwo in steps of three: six or more cards in a multiple of three,
            // every block of three equal, and each block one size above the last. For 7,7,7,8,8,8
            // the size is 7.
            if (cards.Count >= 6 && cards.Count % 3 == 0 && GetCardSize(cards[cards.Count - 1]) < 13)
            {
                if (GetCardSize(cards[0]) == GetCardSize(cards[1]) &&
                    GetCardSize(cards[0]) == GetCardSize(cards[2]))
                {
                    uint initSize = GetCardSize(cards[0]);
                    uint temp = initSize;
                    bool isConsecutive = true;
                    for (int i = 1; i < cards.Count / 3; i++)
                    {
                        uint back = GetCardSize(cards[i * 3]);
                        uint middle = GetCardSize(cards[i * 3 + 1]);
                        uint front = GetCardSize(cards[i * 3 + 2]);
                        //判断是否是连续的飞机
                        if (temp == back - 1 && back == middle && back == front)
                        {
                            temp = back;
                        }
                        else
                        {
                            isConsecutive = false;
                            break;
                        }
                    }
                    if (isConsecutive)
                    {
                        info.CardsType = DDZCardsType.JUNKO_THREE;
                        info.CardsSize = initSize;
                    }
                }
            }
            return info;
        }


        /// <summary>
        /// 判断是否为飞机加尾巴
        /// </summary>
        /// <param name="cards"></param>
        /// <returns></returns>
        public static DDZCardsInfo IsAirplane(List<uint> cards)
        {
            DDZCardsInfo info = new DDZCardsInfo();
            // Run-length walk over the sorted cards. Runs of one, two and four are only counted. A
            // run of three either extends a chain of consecutive triples below size 13 or, if it
            // breaks the chain, counts as three loose cards. The chained sizes collect in
            // lsThress, and the tests after the loop check whether the remaining cards exactly
            // make up the carry.
            if (cards.Count >= 8)
            {
                // uSingle, uDouble and uFour count runs of one, two and four cards. uTemp is the
                // size of the last triple seen, with 0 meaning none yet; this works because
                // GetCardSize never returns 0.
                uint uSingle = 0;
                uint uDouble = 0;
                List<uint> lsThress = new List<uint>();
                uint uFour = 0;

                // uCount is the length of the run that began at size uValue. A run is only counted
                // when a different size follows it, so the final run is counted after the loop.
                uint uCount = 1;
                uint uValue = GetCardSize(cards[0]);
                uint uTemp = 0;

                for (int i = 1; i < cards.Count; i++)
                {
                    uint cur = GetCardSize(cards[i]);
                    if (uValue == cur)
                    {
                        uCount++;
                        continue;
                    }
                    else
                    {
                        if (uCount == 1)
                        {
                            uSingle++;
                        }
                        else if (uCount == 2)
                        {
                            uDouble++;
                        }
                        else if (uCount == 3)
                        {
                            // The first triple only records its size. It joins lsThress once the
                            // next triple turns out to be one size higher.
                            if (uTemp == 0)
                            {
                                uTemp = uValue;
                            }
                            else if (uTemp == uValue - 1 && uTemp < 13 && uValue < 13)
                            {
                                // On the first link both triples go in; after that only the new
                                // one is added. This keeps lsThress ascending with no repeats, so
                                // its last entry is the top of the chain.
                                if (lsThress.Count == 0)
                                {
                                    lsThress.Insert(lsThress.Count, uTemp);
                                }
                                lsThress.Insert(lsThress.Count, uValue);
                            }
                            else
                            {
                                // A triple that does not continue the chain is counted as three
                                // loose cards. uTemp still moves to it, so a following triple one
                                // size higher can link on from here.
                                uSingle += 3;
                            }
                            uTemp = uValue;
                        }
                        else if (uCount == 4)
                        {
                            uFour++;
                        }
                        // Starts the next run at the new card's size.
                        uCount = 1;
                        uValue = cur;
                        continue;
                    }
                } //for

                // Counts the final run with the same rules, since the loop never closed it.
                if (uCount == 1)
                {
                    uSingle++;
                }
                else if (uCount == 2)
                {
                    uDouble++;
                }
                else if (uCount == 3)
                {
                    if (uTemp == 0)
                    {
                        uTemp = uValue;
                    }
                    else
                    {
                        if (uTemp == uValue - 1 && uTemp < 13 && uValue < 13)
                        {
                            if (lsThress.Count == 0)
                            {
                                lsThress.Insert(lsThress.Count, uTemp);
                            }
                            lsThress.Insert(lsThress.Count, uValue);

                            uTemp = uValue;
                        }
                        else
                        {
                            uSingle += 3;
                        }
                    }
                }
                else if (uCount == 4)
                {
                    uFour++;
                }

                // 甩一
                for (int j = 1; j <= lsThress.Count; j++)
                {

                    // Treats j chained triples as the airplane and counts everything else as
                    // carry: singles, two per pair, four per quad and three for each chained
                    // triple not used. The airplane is valid when the carry count equals j. For
                    // 3,3,3,4,4,4,5,6 the chain is [3,4] with two singles: j = 1 needs 1 = 2 + 3
                    // and fails, j = 2 needs 2 = 2 and matches.
                    if (j == uSingle + uDouble * 2 + (lsThress.Count - j) * 3 + uFour * 4)
                    {
                        info.CardsType = DDZCardsType.AIRPLANE_ONE;
                        // The size is always the top of the whole chain, whichever j matched. For
                        // 3,3,3,4,4,4,5,5,5,6,6,6 the match is j = 3, giving size 6.
                        info.CardsSize = lsThress[lsThress.Count - 1];
                        return info;
                    }
                }

                //甩二
                if (uSingle == 0 && lsThress.Count == uDouble + uFour * 2)
                {
                    // Pair carry needs no loose singles and one pair per chained triple, with a
                    // quad counting as two pairs. For 3,3,3,4,4,4,7,7,9,9 the chain is [3,4] with
                    // two pairs, giving AIRPLANE_TWO of size 4.
                    info.CardsType = DDZCardsType.AIRPLANE_TWO;
                    info.CardsSize = lsThress[lsThress.Count - 1];
                    return info;
                }
            }
            return info;
        }


        /// <summary>
        /// 获得所有的炸弹牌
        /// </summary>
        /// <param name="bombs"></param>
        /// <returns></returns>
        public static List<uint> GetAllBombCards(List<List<uint>> bombs)
        {
            // Flattens every bomb into one list so callers can test card membership with Contains.
            // An empty bombs list gives an empty result.
            List<uint> bombCards = new List<uint>();
            for (int i = 0; i < bombs.Count; i++)
            {
                bombCards.AddRange(bombs[i].ToArray());
            }
            return bombCards;
        }

        /// <summary>
        /// 获得所有对子
        /// </summary>
        /// <param name="allcards"></param>
        /// <param name="tagSize"></param>
        /// <returns></returns>
        public static List<List<uint>> GetAllTwos(List<uint> allcards , uint tagSize = 0)
        {
            // Expects an ascending list. Takes one pair per size, using the first two cards of
            // that size, and only for sizes above both tagSize and the last pair taken. A triple
            // or quad therefore yields a single pair. For 3,3,3,5,5,9 the result is the pairs of 3
            // and 5.
            List<List<uint>> twos = new List<List<uint>>();
            uint size = 0;
            for (int i = 0; i < allcards.Count - 1; i++)
            {
                //获取当前值 和比前面最小值大的牌  
                uint card = allcards[i];
                uint curSize = GetCardSize(card);
                if (curSize > size && curSize > tagSize)
                {
                    //判断是否有相同的值
                    uint temp = allcards[i + 1];
                    uint nextSize = GetCardSize(temp);
                    if (curSize == nextSize)
                    {
                        // Each pair is stored lowest suit first, as [card, next card].
                        twos.Insert(twos.Count, new List<uint> { card, temp });
                        size = nextSize;
                    }
                }
            }
            return twos;
        }

        /// <summary>
        /// 获得所有的三条
        /// </summary>
        /// <param name="allcards"></param>
        /// <param name="tagSize"></param>
        /// <returns></returns>
        public static List<List<uint>> GetAllThrees(List<uint> allcards, uint tagSize = 0)
        {
            // Expects an ascending list and returns every window of three equal sizes above
            // tagSize. The size guard is never raised here, so four cards of one size give two
            // overlapping triples (cards 0-2 and 1-3 of the quad). The run walkers that use this
            // list step past the repeated size.
            List<List<uint>> threes = new List<List<uint>>();
            uint size = 0;
            for (int i = 0; i < allcards.Count - 2; i++)
            {
                //获取当前值 和比前面最小值大的牌  
                uint card = allcards[i];
                uint curSize = GetCardSize(card);
                if (curSize > size && curSize > tagSize)
                {
                    //判断是否有相同的值
                    uint temp_1 = allcards[i + 1];
                    uint nextSize_1 = GetCardSize(temp_1);

                    uint temp_2 = allcards[i + 2];
                    uint nextSize_2 = GetCardSize(temp_2);

                    if (curSize == nextSize_1 && curSize == nextSize_2)
                    {
                        threes.Insert(threes.Count, new List<uint> { card, temp_1, temp_2 });
                    }
                }
            }
            return threes;
        }

        /// <summary>
        /// 获得所有的单牌
        /// </summary>
        /// <param name="allcards"></param>
        /// <param name="tagSize"></param>
        /// <returns></returns>
        public static List<List<uint>> GetOnes(List<uint> allcards, uint tagSize)
        {
            // Returns each card whose size is above tagSize and differs from both neighbours, so
            // only sizes held exactly once count. The result keeps the input order.
            // GetCardsAssociate passes a descending hand, which puts the lowest single last; for
            // 9,7,7,4 the result is [9] then [4].
            List<List<uint>> ones = new List<List<uint>>();

            // A one-card list has no neighbours and is handled on its own.
            if (allcards.Count == 1 && GetCardSize(allcards[0]) > tagSize)
            {
                List<uint> ls = new List<uint>();
                ls.Add(allcards[0]);
                ones.Insert(ones.Count, ls);
            }

            if (allcards.Count > 1)
            {
                // The first and last cards each have only one neighbour, so they are tested
                // outside the loop.
                if (GetCardSize(allcards[0]) > tagSize && GetCardSize(allcards[0]) != GetCardSize(allcards[1]))
                {
                    List<uint> ls = new List<uint>();
                    ls.Add(allcards[0]);
                    ones.Insert(ones.Count, ls);
                }
                for (int i = 1; i < allcards.Count - 1; i++)
                {
                    if (GetCardSize(allcards[i]) > tagSize && GetCardSize(allcards[i]) != GetCardSize(allcards[i + 1])
                        && GetCardSize(allcards[i]) != GetCardSize(allcards[i-1]))
                    {
                        List<uint> ls = new List<uint>();
                        ls.Add(allcards[i]);
                        ones.Insert(ones.Count, ls);
                    }
                }
                // The last card only has to differ from the card before it.
                if (GetCardSize(allcards[allcards.Count - 1]) > tagSize && GetCardSize(allcards[allcards.Count - 1]) != GetCardSize(allcards[allcards.Count - 2]))
                {
                    List<uint> ls = new List<uint>();
                    ls.Add(allcards[allcards.Count - 1]);
                    ones.Insert(ones.Count, ls);
                }
            }
            return ones;
        }

        /// <summary>
        /// 获得所有对子
        /// </summary>
        /// <param name="allcards"></param>
        /// <param name="tagSize"></param>
        /// <returns></returns>
        public static List<List<uint>> GetTwos(List<uint> allcards, uint tagSize)
        {
            // Returns pairs whose size is held exactly twice, skipping sizes held three or four
            // times. For 9,9,7,7,7,4,4 the result is the 9 pair then the 4 pair; the 7s are passed
            // over.
            List<List<uint>> twos = new List<List<uint>>();
            if (allcards.Count == 2)
            {
                if (GetCardSize(allcards[0]) > tagSize && GetCardSize(allcards[0]) == GetCardSize(allcards[1]))
                {
                    // For exactly two cards, the input list object itself is added as the pair, so
                    // later changes to either list show in both.
                    twos.Insert(twos.Count, allcards);
                }
            }
            else if (allcards.Count > 2)
            {
                if (GetCardSize(allcards[0]) > tagSize && GetCardSize(allcards[0]) == GetCardSize(allcards[1])
                    && GetCardSize(allcards[0]) != GetCardSize(allcards[2]))
                {
                    List<uint> ls = new List<uint>();
                    ls.Add(allcards[0]);
                    ls.Add(allcards[1]);
                    twos.Insert(twos.Count, ls);
                }
                // A middle pair must also differ from the card before it, so the second card of a
                // pair is never reported as a new pair. The loop stops before the last two cards,
                // which the check below covers.
                for (int i = 1; i < allcards.Count - 2; i++)
                {
                    if (GetCardSize(allcards[i]) > tagSize && GetCardSize(allcards[i]) == GetCardSize(allcards[i + 1])
                        && GetCardSize(allcards[i]) != GetCardSize(allcards[i + 2])
                        && GetCardSize(allcards[i]) != GetCardSize(allcards[i - 1]))
                    {
                        List<uint> ls = new List<uint>();
                        ls.Add(allcards[i]);
                        ls.Add(allcards[i+1]);
                        twos.Insert(twos.Count, ls);
                    }
                }
                if (GetCardSize(allcards[allcards.Count - 1]) > tagSize && GetCardSize(allcards[allcards.Count - 1]) == GetCardSize(allcards[allcards.Count - 2])
                    && GetCardSize(allcards[allcards.Count - 1]) != GetCardSize(allcards[allcards.Count - 3]))
                {
                    List<uint> ls = new List<uint>();
                    ls.Add(allcards[allcards.Count - 2]);
                    ls.Add(allcards[allcards.Count - 1]);
                    twos.Insert(twos.Count, ls);
                }
            }          
            return twos;
        }



        /// <summary>
        /// 获取所有可以出的牌的组合
        /// </summary>
        /// <param name="tableCards"></param>
        /// <param name="allCards"></param>
        /// <returns></returns>
        public static List<List<uint>> GetCardsHint(List<uint> tableCards, List<uint> allCards)
        {
            // Sorts the caller's hand in place, because every GetHint helper scans it in ascending
            // order. Classifying the table play also sorts tableCards.
            allCards.Sort(new CompareCardsSizeMinToMax());// 按大小 花色顺序
            DDZCardsInfo info = CheckPackerhands(tableCards);

            List<List<uint>> hints = new List<List<uint>>();
            // Only a bigger bomb or the rocket can answer a bomb.
            if (info.CardsType == DDZCardsType.BOMB)
            {
                hints = GetHintBombs(allCards, info.CardsSize);
                List<uint> rocket = GetHintRocket(allCards);
                if (rocket.Count > 0)
                {
                    // The rocket is appended after the bombs, so it is offered last.
                    hints.Add(rocket);
                }
            }
            else
            {
                // All bombs and the rocket are found once and handed to each helper. The helper
                // appends them after its plain plays and uses the bomb cards to push plays that
                // would break a bomb to the very end.
                List<List<uint>> bombs = GetHintBombs(allCards, 0);
                List<uint> rocket = GetHintRocket(allCards);

                // A table rocket, an unclassified play and any type not listed leave hints empty.
                switch (info.CardsType)
                {
                    case DDZCardsType.ONE:
                        // GetHintOnes gets the table's size as the floor, so only single cards
                        // strictly above it are offered.
                        hints = GetHintOnes(allCards, info.CardsSize, bombs, rocket);
                        break;
                    case DDZCardsType.TWO:
                        hints = GetHintTwos(allCards, info.CardsSize, bombs, rocket);
                        break;
                    case DDZCardsType.THREE:
                        hints = GetHintThrees(allCards, info.CardsSize, bombs, rocket);
                        break;
                    case DDZCardsType.THREE_AND_ONE:
                        hints = GetHintThreeAndOnes(allCards, info.CardsSize, bombs, rocket);
                        break;
                    case DDZCardsType.THREE_AND_TWO:
                        hints = GetHintThreeAndTwos(allCards, info.CardsSize, bombs, rocket);
                        break;
                    case DDZCardsType.FOUR_AND_ONES:
                        // Four with one or two extras is answered only by bombs, here of any size,
                        // and the rocket; shaped four-with plays are never offered.
                        hints = GetHintBombs(allCards, 0);
                        if (rocket.Count > 0)
                        {
                            hints.Add(rocket);
                        }
                        break;
                    case DDZCardsType.FOUR_AND_TWOS:
                        hints = GetHintBombs(allCards, 0);
                        if (rocket.Count > 0)
                        {
                            hints.Add(rocket);
                        }
                        break;
                    case DDZCardsType.JUNKO:
                        // Straights pass the table's card count as the length. Pair runs and
                        // triple runs pass the number of pairs or triples: a ten-card pair run
                        // gives length 5.
                        hints = GetHintJunkos(allCards, info.CardsSize,(uint)tableCards.Count, bombs, rocket);
                        break;
                    case DDZCardsType.JUNKO_TWO:
                        hints = GetHintJunkoTwos(allCards, info.CardsSize,(uint)tableCards.Count/2, bombs, rocket);
                        break;
                    case DDZCardsType.JUNKO_THREE:
                        hints = GetHintJunkoThrees(allCards, info.CardsSize, (uint)tableCards.Count / 3, bombs, rocket);
                        break;
                    case DDZCardsType.AIRPLANE_ONE:
                        // Airplanes pass the whole card count; GetHintAirplanes divides it by 4 or
                        // 5 itself.
                        hints = GetHintAirplanes(allCards, info.CardsSize, (uint)tableCards.Count, true, bombs, rocket);
                        break;
                    case DDZCardsType.AIRPLANE_TWO:
                        hints = GetHintAirplanes(allCards, info.CardsSize, (uint)tableCards.Count, false, bombs, rocket);
                        break;
                    default:
                        break;
                }
            }

            // Empty when nothing beats the table play.
            return hints;
        }


        public static List<uint> GetHintRocket(List<uint> cards)
        {
            // Expects an ascending hand, so the two top sizes sit at the end. The last card must
            // be 15 and the one before it 14 or 15. The result is [last, second last] or an empty
            // list, never null, which GetAirplaneOnes relies on.
            if (cards.Count > 1)
            {
                if (GetCardSize(cards[cards.Count - 1]) > 14)
                {
                    if (GetCardSize(cards[cards.Count - 2]) > 13)
                    {
                        List<uint> rocket = new List<uint>();
                        rocket.Add(cards[cards.Count - 1]);
                        rocket.Add(cards[cards.Count - 2]);
                        return rocket;
                    }
                }
            }
            return new List<uint>();
        }

        /// <summary>
        /// 获得所有的炸弹牌
        /// </summary>
        /// <param name="allcards"></param>
        /// <returns></returns>
        public static List<List<uint>> GetHintBombs(List<uint> allcards, uint tagSize)
        {
            // Slides a four-card window and keeps each window of one size above tagSize. Cards
            // come back in reverse window order, which in an ascending hand puts the highest suit
            // first; GetAirplaneTwos relies on this to split a bomb into a lower-suit pair and a
            // higher-suit pair. Only equality is tested, so the descending hand that
            // GetAssociateBombs passes also works.
            List<List<uint>> bombs = new List<List<uint>>();
            uint size = 0;
            for (int i = 0; i < allcards.Count - 3; i++)
            {
                //获取当前值 和比前面最小值大的牌  
                uint card = allcards[i];
                uint curSize = GetCardSize(card);
                if (curSize > size && curSize > tagSize)
                {
                    //判断是否有相同的值
                    uint temp1 = allcards[i + 1];
                    uint nextSize1 = GetCardSize(temp1);

                    uint temp2 = allcards[i + 2];
                    uint nextSize2 = GetCardSize(temp2);

                    uint temp3 = allcards[i + 3];
                    uint nextSize3 = GetCardSize(temp3);
                    if (curSize == nextSize1 && curSize == nextSize2 && curSize == nextSize3)
                    {
                        // Stored as [fourth, third, second, first] of the window.
                        bombs.Insert(bombs.Count, new List<uint> { temp3, temp2, temp1, card });
                    }
                }
            }
            return bombs;
        }

        /// <summary>
        /// 获得所有的单牌
        /// </summary>
        /// <param name="allcards"></param>
        /// <param name="tagSize"></param>
        /// <param name="bombs"></param>
        /// <param name="rocket"></param>
        /// <returns></returns>
        public static List<List<uint>> GetHintOnes(List<uint> allcards, uint tagSize, List<List<uint>> bombs, List<uint> rocket)
        {
            // Offers one card of each size above tagSize (the lowest suit) and sorts it into three
            // buckets: sizes held once, sizes held two or three times, and cards belonging to a
            // bomb or the rocket. The result is the lone singles, then cards broken out of pairs
            // and triples, then whole bombs, the rocket, and last single cards broken out of
            // those.
            List<List<uint>> ones = new List<List<uint>>();
            List<List<uint>> doubles = new List<List<uint>>();
            List<List<uint>> last = new List<List<uint>>();

            List<uint> bombCards = GetAllBombCards(bombs);
            uint size = 0;
            for (int i = 0; i < allcards.Count; i++)
            {
                uint card = allcards[i];
                uint curSize = GetCardSize(card);
                // size lets only the first card of each size through, so no size is offered twice.
                if (curSize > size && curSize > tagSize)
                {
                    // 0 stands for a missing neighbour. GetCardSize never returns 0, so it cannot
                    // match a real size.
                    uint preSize = i <= 0 ? 0 : GetCardSize(allcards[i - 1]);
                    uint nextSize = i >= allcards.Count - 1 ? 0 : GetCardSize(allcards[i + 1]);

                    // A card from a bomb or the rocket waits in last even if its size is otherwise
                    // a lone single.
                    if (bombCards.Contains(card) || rocket.Contains(card))
                    {
                        last.Insert(last.Count, new List<uint> { card });
                    }
                    else
                    {
                        // The card differs from both neighbours only when its size is held once.
                        // For hand 3,5,5,8 against a table card of 4, the 8 goes here and one 5
                        // goes to doubles, so the hints are [8] then [5].
                        if (curSize != preSize && curSize != nextSize)
                        {
                            ones.Insert(ones.Count, new List<uint> { card });
                        }
                        else
                        {
                            doubles.Insert(doubles.Count, new List<uint> { card });
                        }
                    }
                    size = curSize;
                }
            }

            // Cards broken out of pairs and triples come after the lone singles.
            for (int i = 0; i < doubles.Count; i++)
            {
                ones.Insert(ones.Count, doubles[i]);
            }

            // Whole bombs and the rocket follow, ahead of single cards broken out of them.
            for (int i = 0; i < bombs.Count; i++)
            {
                ones.Insert(ones.Count, bombs[i]);
            }

            if (rocket != null && rocket.Count > 0)
            {
                ones.Insert(ones.Count, rocket);
            }

            for (int i = 0; i < last.Count; i++)
            {
                ones.Insert(ones.Count, last[i]);
            }

            return ones;
        }


        /// <summary>
        /// 获得所有对子
        /// </summary>
        /// <param name="allcards"></param>
        /// <param name="tagSize"></param>
        /// <param name="bombs"></param>
        /// <param name="rocket"></param>
        /// <returns></returns>
        public static List<List<uint>> GetHintTwos(List<uint> allcards, uint tagSize, List<List<uint>> bombs, List<uint> rocket)
        {
            // Offers one pair per size above tagSize, the first two cards of that size written
            // higher suit first. Sizes held exactly twice come first, then pairs taken from a
            // triple, then whole bombs, the rocket, and last pairs split from a bomb.
            List<List<uint>> twos = new List<List<uint>>();
            List<List<uint>> threes = new List<List<uint>>();
            List<List<uint>> last = new List<List<uint>>();

            List<uint> bombCards = GetAllBombCards(bombs);

            uint size = 0;
            // The loop stops one card early because each pair needs a following card.
            for (int i = 0; i < allcards.Count - 1; i++)
            {
                //获取当前值 和比前面最小值大的牌  
                uint card = allcards[i];
                uint curSize = GetCardSize(card);
                if (curSize > size && curSize > tagSize)
                {
                    //判断是否有相同的值
                    uint temp = allcards[i + 1];
                    uint nextSize = GetCardSize(temp);
                    if (curSize == nextSize)
                    {
                        // Since size lets only the first card of each size through, preSize always
                        // differs here. The test that decides is the card two places ahead, which
                        // has the same size only for a triple.
                        uint preSize = i <= 0 ? 0 : GetCardSize(allcards[i - 1]);
                        uint nextSize1 = i >= allcards.Count - 2 ? 0 : GetCardSize(allcards[i + 2]);

                        if (bombCards.Contains(card))
                        {
                            last.Insert(last.Count, new List<uint> { temp, card });// 如果牌中包含炸弹，将炸弹放到最后使用
                        }
                        else
                        {
                            if (curSize != preSize && curSize != nextSize1)
                            {
                                twos.Insert(twos.Count, new List<uint> { temp, card });// 有的对子有可能是三条中的一部分  把这种对子显示在后面的位置
                            }
                            else
                            {
                                threes.Insert(threes.Count, new List<uint> { temp, card });
                            }
                        }
                        // Only a found pair raises size; a lone card of some size leaves it
                        // unchanged.
                        size = curSize;
                    }
                }
            }

            for (int i = 0; i < threes.Count; i++)
            {
                twos.Insert(twos.Count, threes[i]);
            }

            for (int i = 0; i < bombs.Count; i++)
            {
                twos.Insert(twos.Count, bombs[i]);
            }

            if (rocket != null && rocket.Count > 0)
            {
                twos.Insert(twos.Count, rocket);
            }

            for (int i = 0; i < last.Count; i++)
            {
                twos.Insert(twos.Count, last[i]);
            }

            return twos;
        }


        /// <summary>
        /// 获得所有的三条
        /// </summary>
        /// <param name="allcards"></param>
        /// <param name="tagSize"></param>
        /// <param name="bombs"></param>
        /// <param name="rocket"></param>
        /// <returns></returns>
        public static List<List<uint>> GetHintThrees(List<uint> allcards, uint tagSize, List<List<uint>> bombs, List<uint> rocket)
        {
            // One triple per size above tagSize, written highest suit first. Triples made of three
            // cards of a bomb go after the whole bombs and the rocket.
            List<List<uint>> threes = new List<List<uint>>();
            List<List<uint>> last = new List<List<uint>>();
            List<uint> bombCards = GetAllBombCards(bombs);
            uint size = 0;
            for (int i = 0; i < allcards.Count - 2; i++)
            {
                //获取当前值 和比前面最小值大的牌  
                uint card = allcards[i];
                uint curSize = GetCardSize(card);
                if (curSize > size && curSize > tagSize)
                {
                    //判断是否有相同的值
                    uint temp_1 = allcards[i + 1];
                    uint nextSize_1 = GetCardSize(temp_1);

                    uint temp_2 = allcards[i + 2];
                    uint nextSize_2 = GetCardSize(temp_2);

                    // Three equal sizes in a row; with the size guard a quad gives only its first
                    // three cards.
                    if (curSize == nextSize_1 && curSize == nextSize_2)
                    {
                        if (bombCards.Contains(card))
                        {
                            last.Insert(last.Count, new List<uint> { temp_2 ,temp_1 , card });// 如果牌中包含炸弹，将炸弹放到最后使用
                        }
                        else
                        {
                            threes.Insert(threes.Count, new List<uint> { temp_2, temp_1, card });
                        }
                        size = curSize;
                    }
                }
            }
            for (int i = 0; i < bombs.Count; i++)
            {
                threes.Insert(threes.Count, bombs[i]);
            }

            if (rocket != null && rocket.Count > 0)
            {
                threes.Insert(threes.Count, rocket);
            }

            for (int i = 0; i < last.Count; i++)
            {
                threes.Insert(threes.Count, last[i]);
            }

            return threes;
        }


        /// <summary>
        /// 获得所有的顺子
        /// </summary>
        /// <param name="allcards"></param>
        /// <param name="tagSize"></param>
        /// <param name="length"></param>
        /// <param name="bombs"></param>
        /// <param name="rocket"></param>
        /// <returns></returns>
        public static List<List<uint>> GetHintJunkos(List<uint> allcards, uint tagSize, uint length ,List<List<uint>> bombs , List<uint> rocket)
        {
            List<List<uint>> junkos = new List<List<uint>>();
            List<List<uint>> bombjunkos = new List<List<uint>>();
            List<uint> bombCards = GetAllBombCards(bombs);
            uint size = 0;
            // Stops once fewer than length cards remain from the start. The int and uint operands
            // are widened to long, so a hand shorter than the straight gives a negative bound and
            // no iterations.
            for (int i = 0; i < allcards.Count - (length - 1); i++)
            {
                List<uint> junko = new List<uint>();
                junko.Add(allcards[i]);
                uint curSize = GetCardSize(allcards[i]);
                // usesBombCard marks a straight that uses a card from a bomb. Such straights are
                // listed after the bombs and the rocket.
                bool usesBombCard = bombCards.Contains(allcards[i]);
                if (curSize > size && curSize > tagSize)
                {
                    // Walks upward from the start. A card one size higher is put at the front,
                    // equal sizes are stepped over, and a gap or a size of 13 or more ends the
                    // walk. The straight therefore ends up highest card first and uses the lowest
                    // suit of each size: for 3,4,4,5,6,7 with length 5 it is 7,6,5,4,3.
                    for (int j = i; j < allcards.Count - 1; j++)
                    {
                        uint temp = allcards[j];
                        uint next = allcards[j + 1];

                        uint temSize = GetCardSize(temp);
                        uint nextSize = GetCardSize(next);
                        if (temSize == nextSize - 1 && temSize < 13 && nextSize < 13)
                        {
                            junko.Insert(0, next);

                            if (usesBombCard == false && bombCards.Contains(next))
                            {
                                usesBombCard = true;
                            }

                            // Stops at exactly length cards, so a longer run gives only its lowest
                            // straight from this start.
                            if (junko.Count == length)
                            {
                                break;
                            }
                        }
                        else if (temSize == nextSize && temSize < 13 && nextSize < 13)
                        {
                            continue;
                        }
                        else
                        {
                            break;
                        }
                    }
                    // A walk that ran out before length cards is dropped.
                    if (junko.Count == length)
                    {
                        if (usesBombCard)
                        {
                            bombjunkos.Insert(bombjunkos.Count, junko);
                        }
                        else
                        {
                            junkos.Insert(junkos.Count, junko);
                        }
                        // The start size is recorded only for a kept straight, so another card of
                        // that size will not rebuild it.
                        size = curSize;
                    }
                }
            }

            for (int i = 0; i < bombs.Count; i++)
            {
                junkos.Insert(junkos.Count, bombs[i]);
            }

            if (rocket != null && rocket.Count > 0)
            {
                junkos.Insert(junkos.Count, rocket);
            }

            for (int i = 0; i < bombjunkos.Count; i++)
            {
                junkos.Insert(junkos.Count, bombjunkos[i]);
            }

            return junkos;
        }


        /// <summary>
        /// 获得所有的连对
        /// </summary>
        /// <param name="allcards"></param>
        /// <param name="tagSize"></param>
        /// <param name="length"></param>
        /// <param name="bombs"></param>
        /// <param name="rocket"></param>
        /// <returns></returns>
        public static List<List<uint>> GetHintJunkoTwos(List<uint> allcards, uint tagSize,uint length, List<List<uint>> bombs, List<uint> rocket)
        {
            // Builds pair runs from GetAllTwos, one pair per size above tagSize. Each start pair
            // takes at most length - 1 steps, and a gap breaks the walk, so a run is kept only
            // when all length pairs are consecutive. With pairs of 4, 5, 6 and 8 and length 3,
            // only the 4-5-6 run is kept.
            List<List<uint>> junkoTwos = new List<List<uint>>();
            List<List<uint>> bombjunkoTwos = new List<List<uint>>();
            List<uint> bombCards = GetAllBombCards(bombs);
            List<List<uint>> lsTwos = GetAllTwos(allcards, tagSize);

            uint size = 0;
            for (int i = 0; i < lsTwos.Count - (length - 1); i++)
            {
                // Cards are kept highest first: each new pair goes in front of the run, higher
                // suit ahead.
                List<uint> junkoTwo = new List<uint> { lsTwos[i][1], lsTwos[i][0] };
                uint curSize = GetCardSize(lsTwos[i][0]);
                bool usesBombCard = bombCards.Contains(lsTwos[i][0]);
                if (curSize > size && curSize > tagSize)
                {
                    for (int j = i; j < i+length - 1; j++)
                    {
                        uint temp = lsTwos[j][0];
                        uint next = lsTwos[j + 1][0];
                        uint tempSize = GetCardSize(temp);
                        uint nextSize = GetCardSize(next);
                        // A pair of size 13 or more ends the run.
                        if (tempSize == nextSize - 1 && tempSize < 13 && nextSize < 13)
                        {
                            junkoTwo.Insert(0, lsTwos[j + 1][0]);
                            junkoTwo.Insert(0, lsTwos[j + 1][1]);

                            if (usesBombCard == false && bombCards.Contains(next))
                            {
                                usesBombCard = true;
                            }
                        }
                        else if (tempSize == nextSize && tempSize < 13)
                        {
                            continue;
                        }
                        else
                        {
                            break;
                        }
                    }
                    // Exactly length pairs; a broken walk leaves fewer and is dropped.
                    if (junkoTwo.Count == length * 2)
                    {
                        if (usesBombCard)
                        {
                            bombjunkoTwos.Insert(bombjunkoTwos.Count, junkoTwo);
                        }
                        else
                        {
                            junkoTwos.Insert(junkoTwos.Count, junkoTwo);
                        }
                        size = curSize;
                    }
                }
            }

            for (int i = 0; i < bombs.Count; i++)
            {
                junkoTwos.Insert(junkoTwos.Count, bombs[i]);
            }

            if (rocket != null && rocket.Count > 0)
            {
                junkoTwos.Insert(junkoTwos.Count, rocket);
            }

            for (int i = 0; i < bombjunkoTwos.Count; i++)
            {
                junkoTwos.Insert(junkoTwos.Count, bombjunkoTwos[i]);
            }

            return junkoTwos;
        }


        /// <summary>
        /// 获得所有的飞机不带
        /// </summary>
        /// <param name="allcards"></param>
        /// <param name="tagSize"></param>
        /// <param name="length"></param>
        /// <param name="bombs"></param>
        /// <param name="rocket"></param>
        /// <returns></returns>
        public static List<List<uint>> GetHintJunkoThrees(List<uint> allcards, uint tagSize, uint length, List<List<uint>> bombs, List<uint> rocket)
        {
            // Same walk over the triples from GetAllThrees, with starts limited to sizes below 13.
            // A quad gives two triples of one size, and the equal-size branch steps past the
            // second one.
            List<List<uint>> junkoThrees = new List<List<uint>>();
            List<List<uint>> bombjunkoThrees = new List<List<uint>>();
            List<uint> bombCards = GetAllBombCards(bombs);
            List<List<uint>> lsThrees = GetAllThrees(allcards, tagSize);

            uint size = 0;
            for (int i = 0; i < lsThrees.Count - (length-1); i++)
            {
                // Written highest suit first; GetAllThrees returns each triple lowest suit first.
                List<uint> junkoThree = new List<uint> { lsThrees[i][2], lsThrees[i][1], lsThrees[i][0] };
                uint curSize = GetCardSize(lsThrees[i][0]);
                bool usesBombCard = bombCards.Contains(lsThrees[i][0]);
                if (curSize > size && curSize > tagSize && curSize < 13)
                {
                    for (int j = i; j < i + length - 1; j++)
                    {
                        uint temp = lsThrees[j][0];
                        uint next = lsThrees[j + 1][0];
                        uint tempSize = GetCardSize(temp);
                        uint nextSize = GetCardSize(next);
                        if (tempSize == nextSize - 1 && tempSize < 13 && nextSize < 13)
                        {
                            junkoThree.Insert(0, lsThrees[j + 1][0]);
                            junkoThree.Insert(0, lsThrees[j + 1][1]);
                            junkoThree.Insert(0, lsThrees[j + 1][2]);

                            if(usesBombCard==false && bombCards.Contains(next))
                            {
                                usesBombCard = true;
                            }
                        }
                        else if (tempSize == nextSize && tempSize < 13)
                        {
                            continue;
                        }
                        else
                        {
                            break;
                        }
                    }
                    // A complete chain holds three cards for each of the length triples.
                    if (junkoThree.Count == length * 3)
                    {
                        if (usesBombCard)
                        {
                            bombjunkoThrees.Insert(bombjunkoThrees.Count, junkoThree);
                        }
                        else
                        {
                            junkoThrees.Insert(junkoThrees.Count, junkoThree);
                        }
                        size = curSize;
                        // The outer loop stops at the first complete chain, so at most one chain
                        // is returned: ahead of the bombs if it uses no bomb card, behind them if
                        // it does. GetHintAirplanes therefore builds at most one airplane.
                        break;
                    }
                }
            }

            for (int i = 0; i < bombs.Count; i++)
            {
                junkoThrees.Insert(junkoThrees.Count, bombs[i]);
            }

            if (rocket != null && rocket.Count > 0)
            {
                junkoThrees.Insert(junkoThrees.Count, rocket);
            }

            for (int i = 0; i < bombjunkoThrees.Count; i++)
            {
                junkoThrees.Insert(junkoThrees.Count, bombjunkoThrees[i]);
            }

            return junkoThrees;
        }

        /// <summary>
        /// 获得所有的三带一
        /// </summary>
        /// <param name="allcards"></param>
        /// <param name="tagSize"></param>
        /// <param name="bombs"></param>
        /// <param name="rocket"></param>
        /// <returns></returns>
        public static List<List<uint>> GetHintThreeAndOnes(List<uint> allcards, uint tagSize, List<List<uint>> bombs, List<uint> rocket)
        {
            // Needs more than three cards. Kicker candidates come from GetHintOnes with no size
            // floor, so they follow its order: lone singles, then cards from pairs and triples,
            // then bombs, the rocket and bomb cards. Whole-bomb and rocket entries have more than
            // one card and are skipped.
            List<List<uint>> threes = new List<List<uint>>();
            List<List<uint>> bombThrees = new List<List<uint>>();
            List<uint> bombCards = GetAllBombCards(bombs);
            if (allcards.Count > 3)
            {
                List<List<uint>> lsOnes = GetHintOnes(allcards, 0, bombs, rocket);
                List<List<uint>> lsThrees = GetAllThrees(allcards, tagSize);

                for (int i = 0; i < lsThrees.Count; i++)
                {
                    // Triple written highest suit first, so a lower kicker can simply go at the
                    // end.
                    List<uint> lsThree = new List<uint> { lsThrees[i][2], lsThrees[i][1], lsThrees[i][0] };
                    uint curSize = GetCardSize(lsThree[0]);
                    bool usesBombCard = false;
                    if (bombCards.Contains(lsThree[0]))
                    {
                        usesBombCard = true;
                    }
                    for (int j = 0; j < lsOnes.Count; j++)
                    {
                        // The first single of a different size becomes the kicker: a lower one
                        // goes after the triple, a higher one in front, keeping the play highest
                        // first. For hand 3,6,6,6,9 against a triple of 5 with a kicker, the
                        // candidates are 3, 9, 6 and the play is 6,6,6,3.
                        if (lsOnes[j].Count == 1)
                        {
                            uint tempSize = GetCardSize(lsOnes[j][0]);
                            if (tempSize < curSize)
                            {
                                lsThree.Insert(lsThree.Count, lsOnes[j][0]);
                                if (bombCards.Contains(lsOnes[j][0]))
                                {
                                    usesBombCard = true;
                                }
                                break;
                            }
                            else if (tempSize > curSize)
                            {
                                lsThree.Insert(0, lsOnes[j][0]);
                                if (bombCards.Contains(lsOnes[j][0]))
                                {
                                    usesBombCard = true;
                                }
                                break;
                            }
                        }
                    }

                    // A triple with no kicker of another size stays at three cards and is dropped.
                    if (lsThree.Count == 4)
                    {
                        if (usesBombCard)
                        {
                            bombThrees.Insert(bombThrees.Count, lsThree);
                        }
                        else
                        {
                            threes.Insert(threes.Count, lsThree);
                        }
                    }
                }
            }

            for (int i = 0; i < bombs.Count; i++)
            {
                threes.Insert(threes.Count, bombs[i]);
            }

            if (rocket != null && rocket.Count > 0)
            {
                threes.Insert(threes.Count, rocket);
            }

            for (int i = 0; i < bombThrees.Count; i++)
            {
                threes.Insert(threes.Count, bombThrees[i]);
            }
            return threes;
        }


        /// <summary>
        /// 获得所有的三带二
        /// </summary>
        /// <param name="allcards"></param>
        /// <param name="tagSize"></param>
        /// <param name="bombs"></param>
        /// <param name="rocket"></param>
        /// <returns></returns>
        public static List<List<uint>> GetHintThreeAndTwos(List<uint> allcards, uint tagSize, List<List<uint>> bombs, List<uint> rocket)
        {
            // Needs more than four cards. For each triple above tagSize, the first pair candidate
            // of another size is attached: a lower pair behind the triple, a higher pair in front
            // of it.
            List<List<uint>> threes = new List<List<uint>>();
            List<List<uint>> bombThrees = new List<List<uint>>();
            List<uint> bombCards = GetAllBombCards(bombs);

            if (allcards.Count > 4)
            {
                // Carried pairs come in the pair hint order. Whole bombs also appear in that list,
                // and only their first two cards are used; the rocket is no pair and is left out.
                List<List<uint>> lsTwos = GetHintTwos(allcards, 0, bombs, null);
                List<List<uint>> lsThrees = GetAllThrees(allcards, tagSize);

                for (int i = 0; i < lsThrees.Count; i++)
                {
                    // Written highest suit first; lsThrees holds each triple lowest suit first.
                    List<uint> lsThree = new List<uint> { lsThrees[i][2], lsThrees[i][1], lsThrees[i][0] };

                    uint curSize = GetCardSize(lsThree[0]);
                    bool usesBombCard = false;
                    if (bombCards.Contains(lsThree[0]))
                    {
                        usesBombCard = true;
                    }
                    for (int j = 0; j < lsTwos.Count; j++)
                    {
                        uint tempSize = GetCardSize(lsTwos[j][0]);
                        if (tempSize < curSize)
                        {
                            lsThree.Insert(lsThree.Count, lsTwos[j][0]);
                            lsThree.Insert(lsThree.Count, lsTwos[j][1]);
                            // A pair drawn from a bomb marks the play as using a bomb, which files
                            // it after the bombs and the rocket.
                            if (bombCards.Contains(lsTwos[j][0]))
                            {
                                usesBombCard = true;
                            }
                            break;
                        }
                        else if (tempSize > curSize)
                        {
                            lsThree.Insert(0, lsTwos[j][1]);
                            lsThree.Insert(0, lsTwos[j][0]);
                            if (bombCards.Contains(lsTwos[j][0]))
                            {
                                usesBombCard = true;
                            }
                            break;
                        }
                    }

                    // Triple plus pair; a triple with no pair of another size is dropped.
                    if (lsThree.Count == 5)
                    {
                        if (usesBombCard)
                        {
                            bombThrees.Insert(bombThrees.Count, lsThree);
                        }
                        else
                        {
                            threes.Insert(threes.Count, lsThree);
                        }
                    }
                }
            }

            for (int i = 0; i < bombs.Count; i++)
            {
                threes.Insert(threes.Count, bombs[i]);
            }

            if (rocket != null && rocket.Count > 0)
            {
                threes.Insert(threes.Count, rocket);
            }

            for (int i = 0; i < bombThrees.Count; i++)
            {
                threes.Insert(threes.Count, bombThrees[i]);
            }
            return threes;

        }


        /// <summary>
        /// 获得所有的飞机带相同数量的牌数
        /// </summary>
        /// <param name="allcards"></param>
        /// <param name="tagSize"></param>
        /// <param name="length"></param>
        /// <param name="isOne"></param>
        /// <param name="bombs"></param>
        /// <param name="rocket"></param>
        /// <returns></returns>
        public static List<List<uint>> GetHintAirplanes(List<uint> allcards, uint tagSize, uint length, bool isOne, List<List<uint>> bombs, List<uint> rocket)
        {
            // length is the table's card count. The chain needs length / 4 triples with single
            // carry or length / 5 with pair carry, so an eight-card single-carry table and a
            // ten-card pair-carry table both need 2.
            List<List<uint>> airplanes = new List<List<uint>>();
            List<List<uint>> bombairplanes = new List<List<uint>>();
            List<uint> bombCards = GetAllBombCards(bombs);

            if (allcards.Count >= length)
            {
                uint count = isOne ? length / 4 : length / 5;
                // This list also holds the bombs and the rocket that GetHintJunkoThrees appends.
                // The % 3 test below keeps only triple chains, since a bomb has 4 cards and the
                // rocket 2.
                List<List<uint>> junkoThrees = GetHintJunkoThrees(allcards, tagSize, count,bombs, rocket);
                if (junkoThrees.Count > 0)
                {
                    if (isOne)
                    {
                        // 获取所有的单牌 不把炸弹拆开 含炸弹的牌放后面
                        List<uint> ones = GetAirplaneOnes(allcards, bombs, rocket);
                        // At most one chain is present, as GetHintJunkoThrees stops at its first.
                        for (int i = 0; i < junkoThrees.Count; i++)
                        {
                            if (junkoThrees[i].Count % 3 == 0)
                            {
                                List<uint> airplane = new List<uint>();
                                for (int j = 0; j < junkoThrees[i].Count; j++)
                                {
                                    airplane.Insert(airplane.Count, junkoThrees[i][j]);
                                }

                                // The chain is highest first, so these are the sizes at its two
                                // ends. Carry cards must lie outside that range; cards of a chain
                                // size are passed over.
                                uint lowestSize = GetCardSize(airplane[airplane.Count - 1]);
                                uint highestSize = GetCardSize(airplane[0]);

                                // carriesLeft counts down from the number of triples. It is a
                                // uint, so the <= 0 test below is a test for 0, reached just after
                                // the last carry card is taken.
                                uint carriesLeft = count;
                                for (int k = 0; k < ones.Count; k++)
                                {
                                    uint tempSize = GetCardSize(ones[k]);
                                    if (tempSize < lowestSize)
                                    {
                                        // Two carry cards may share a size, for example both cards
                                        // of a pair from the carry list.
                                        airplane.Insert(airplane.Count, ones[k]);
                                        carriesLeft--;
                                    }
                                    else if (tempSize > highestSize)
                                    {
                                        airplane.Insert(0, ones[k]);
                                        carriesLeft--;
                                    }

                                    // Once enough carry is taken, the airplane is checked for bomb
                                    // cards (chain or carry), and for the full length. It is then
                                    // sorted highest first and filed; the search for this chain
                                    // stops either way.
                                    if (carriesLeft <= 0)
                                    {
                                        bool hasbomb = false;
                                        for (int l = 0; l < airplane.Count; l++)
                                        {
                                            if (bombCards.Contains(airplane[l]))
                                            {
                                                hasbomb = true;
                                            }
                                        }
                                        // Too few cards outside the chain's range leave the
                                        // airplane short, and it is not filed.
                                        if (airplane.Count == length)
                                        {
                                            airplane.Sort(new CompareCardsSizeMaxToMin());
                                            if (hasbomb)
                                            {
                                                bombairplanes.Insert(bombairplanes.Count, airplane);
                                            }
                                            else
                                            {
                                                airplanes.Insert(airplanes.Count, airplane);
                                            }
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Pair carry draws from GetAirplaneTwos: plain pairs first, then each bomb
                        // split into two pairs.
                        List<List<uint>> twos = GetAirplaneTwos(allcards, bombs);

                        for (int i = 0; i < junkoThrees.Count; i++)
                        {
                            if (junkoThrees[i].Count % 3 == 0)
                            {
                                List<uint> airplane = new List<uint>();
                                for (int j = 0; j < junkoThrees[i].Count; j++)
                                {
                                    airplane.Insert(airplane.Count, junkoThrees[i][j]);
                                }

                                uint lowestSize = GetCardSize(airplane[airplane.Count - 1]);
                                uint highestSize = GetCardSize(airplane[0]);

                                uint carriesLeft = count;
                                for (int k = 0; k < twos.Count; k++)
                                {
                                    // The pair's first card stands for its size when checking
                                    // against the chain's range.
                                    uint tempSize = GetCardSize(twos[k][0]);
                                    if (tempSize < lowestSize)
                                    {
                                        // A lower pair goes at the end and a higher pair at the
                                        // front; the sort on completion reorders the whole
                                        // airplane anyway.
                                        airplane.Insert(airplane.Count, twos[k][1]);
                                        airplane.Insert(airplane.Count, twos[k][0]);
                                        carriesLeft--;
                                    }
                                    else if (tempSize > highestSize)
                                    {
                                        airplane.Insert(0, twos[k][0]);
                                        airplane.Insert(0, twos[k][1]);
                                        carriesLeft--;
                                    }

                                    if (carriesLeft <= 0)
                                    {
                                        bool hasbomb = false;
                                        for (int l = 0; l < airplane.Count; l++)
                                        {
                                            if (bombCards.Contains(airplane[l]))
                                            {
                                                hasbomb = true;
                                            }
                                        }
                                        if (airplane.Count == length)
                                        {
                                            airplane.Sort(new CompareCardsSizeMaxToMin());
                                            if (hasbomb)
                                            {
                                                bombairplanes.Insert(bombairplanes.Count, airplane);
                                            }
                                            else
                                            {
                                                airplanes.Insert(airplanes.Count, airplane);
                                            }
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The same order as the other helpers: airplanes without bomb cards, then bombs, the
            // rocket, and airplanes that use bomb cards.
            for (int i = 0; i < bombs.Count; i++)
            {
                airplanes.Insert(airplanes.Count, bombs[i]);
            }

            if (rocket != null && rocket.Count > 0)
            {
                airplanes.Insert(airplanes.Count, rocket);
            }

            for (int i = 0; i < bombairplanes.Count; i++)
            {
                airplanes.Insert(airplanes.Count, bombairplanes[i]);
            }
            return airplanes;
        }

        /// <summary>
        /// 获得单牌解决方案 不拆炸弹 
        /// </summary>
        /// <param name="allcards"></param>
        /// <param name="bombs"></param>
        /// <param name="rocket"></param>
        /// <returns></returns>
        static List<uint> GetAirplaneOnes(List<uint> allcards, List<List<uint>> bombs, List<uint> rocket)
        {
            // Lists every card, not one per size, as a flat carry list: cards of sizes held once,
            // then cards of pairs and triples, then bomb and rocket cards. rocket must not be
            // null; GetCardsHint passes the result of GetHintRocket.
            List<uint> ones = new List<uint>();
            List<uint> doubles = new List<uint>();
            List<uint> last = new List<uint>();
            List<uint> bombCards = GetAllBombCards(bombs);
            for (int i = 0; i < allcards.Count; i++)
            {
                uint card = allcards[i];
                uint size = GetCardSize(card);
                uint preSize = i <= 0 ? 0 : GetCardSize(allcards[i - 1]);
                uint nextSize = i >= allcards.Count - 1 ? 0 : GetCardSize(allcards[i + 1]);

                if (bombCards.Contains(card) || rocket.Contains(card))
                {
                    last.Insert(last.Count, card);
                }
                else
                {
                    // The neighbour test works on every card, so all cards of a pair or triple
                    // land in doubles.
                    if (size != preSize && size != nextSize)
                    {
                        ones.Insert(ones.Count, card);
                    }
                    else
                    {
                        doubles.Insert(doubles.Count, card);
                    }
                }
            }

            for (int i = 0; i < doubles.Count; i++)
            {
                ones.Insert(ones.Count, doubles[i]);
            }

            for (int i = 0; i < last.Count; i++)
            {
                ones.Insert(ones.Count, last[i]);
            }

            return ones;
        }

        static List<List<uint>> GetAirplaneTwos(List<uint> allcards, List<List<uint>> bombs)
        {
            // Takes one pair per size from cards outside bombs, lowest suits first, including a
            // pair taken from a triple. The size guard means a triple gives one pair, not two.
            List<List<uint>> twos = new List<List<uint>>();
            List<uint> bombCards = GetAllBombCards(bombs);
            uint size = 0;
            for (int i = 0; i < allcards.Count - 1; i++)
            {
                //获取当前值 和比前面最小值大的牌  
                uint card = allcards[i];
                uint curSize = GetCardSize(card);
                if (curSize > size && bombCards.Contains(card) == false)
                {
                    uint nextCard = allcards[i + 1];
                    uint nextSize = GetCardSize(nextCard);
                    if (curSize == nextSize)
                    {
                        twos.Insert(twos.Count, new List<uint> { card, nextCard});
                        size = curSize;
                    }
                }
            }

            for (int j = 0; j < bombs.Count; j++)
            {
                // Each bomb adds both its pairs: its two lower suits and its two higher suits.
                // This relies on the highest-suit-first order that GetHintBombs returns.
                List<uint> lowSuitPair = new List<uint> { bombs[j][3], bombs[j][2] };
                List<uint> highSuitPair = new List<uint> { bombs[j][1], bombs[j][0] };
                twos.Insert(twos.Count, lowSuitPair);
                twos.Insert(twos.Count, highSuitPair);
            }

            return twos;
        }


        /// <summary>
        /// 获得和某牌组合个数相同的当前玩家可以出的牌组 一般用于地主和农民助攻手上只有少量牌的使用
        /// </summary>
        /// <param name="tableCards"></param>
        /// <param name="allCards"></param>
        /// <param name="cards"></param>
        /// <returns></returns>
        public static List<uint> GetCardsAssociate(List<uint> tableCards, List<uint> allCards, List<uint> cards)
        {
            // Sorts the hand in place from highest to lowest. Some helpers below, and the rocket
            // check, sort it back to ascending, and the caller's list keeps whichever order ran last.
            allCards.Sort(new CompareCardsSizeMaxToMin()); // 由大到小排序
            // Classifies the table play, then looks for one play of the same type that beats it
            // and contains every required card in cards.
            DDZCardsInfo info = CheckPackerhands(tableCards);
            List<uint> hints = new List<uint>();
            // Single cards and the four-with types are not listed, so for them only the bomb
            // fallback below can answer.
            switch (info.CardsType)
            {
                case DDZCardsType.BOMB:
                    hints = GetAssociateBombs(allCards, info.CardsSize, cards);
                    break;
                case DDZCardsType.TWO:
                    hints = GetAssociateTwos(allCards, info.CardsSize, cards);
                    break;
                case DDZCardsType.THREE:
                    hints = GetAssociateThrees(allCards, info.CardsSize, cards);
                    break;
                case DDZCardsType.THREE_AND_ONE:
                    hints = GetAssociateThreeAndOnes(allCards, info.CardsSize, cards);
                    break;
                case DDZCardsType.THREE_AND_TWO:
                    hints = GetAssociateThreeAndTwos(allCards, info.CardsSize, cards);
                    break;
                case DDZCardsType.JUNKO:
                    hints = GetAssociateJunkos(allCards, info.CardsSize, (uint)tableCards.Count,  cards);
                    break;
                case DDZCardsType.JUNKO_TWO:
                    hints = GetAssociateJunkoTwos(allCards, info.CardsSize, (uint)tableCards.Count /2, cards);
                    break;
                case DDZCardsType.JUNKO_THREE:
                    hints = GetAssociateJunkoThrees(allCards, info.CardsSize, (uint)tableCards.Count / 3, cards);
                    break;
                case DDZCardsType.AIRPLANE_ONE:
                    hints = GetAssociateAirplanes(allCards, info.CardsSize, (uint)tableCards.Count, true, cards);
                    break;
                case DDZCardsType.AIRPLANE_TWO:
                    hints = GetAssociateAirplanes(allCards, info.CardsSize, (uint)tableCards.Count, false, cards);
                    break;
                default:
                    break;
            }

            // A bomb of any size is accepted here, since a bomb beats every type except a bomb or
            // rocket.
            if (hints.Count == 0 && info.CardsType != DDZCardsType.BOMB && info.CardsType != DDZCardsType.ROCKET) //如果给出甩牌 但是没有甩牌组合 使用炸弹
            {
                hints = GetAssociateBombs(allCards, 0, cards);
            }

            // Last resort is the rocket, returned only if every required card is one of its two
            // cards. With no required cards the rocket comes back, or an empty list if the hand
            // has no rocket.
            if (hints.Count == 0)
            {
                allCards.Sort(new CompareCardsSizeMinToMax());
                List<uint> rocket = GetHintRocket(allCards);
                
                // Starts true so that an empty cards list passes.
                bool hasRocket = true;
                for (int i = 0; i < cards.Count; i++)
                {
                    if (rocket.Contains(cards[i]) == false)
                    {
                        hasRocket = false;
                        break;
                    }
                }

                if (hasRocket)
                {
                    return rocket;
                }                
            }

            // The chosen play is sorted highest first, since the helpers build their plays in
            // various orders.
            hints.Sort(new CompareCardsSizeMaxToMin());
            return hints;
        }

        /// <summary>
        /// 获得和某牌组合个数相同的对子出牌组合
        /// </summary>
        /// <param name="allcards"></param>
        /// <param name="tagSize"></param>
        /// <param name="owncards"></param>
        /// <returns></returns>
        public static List<uint> GetAssociateTwos(List<uint> allcards, uint tagSize, List<uint> owncards)
        {
            // Walks the hand in its current order (descending when called from GetCardsAssociate)
            // and returns the first adjacent pair above tagSize that holds every required card.
            // With no required cards that is the highest pair. From a triple only the first-second
            // and second-third cards are tried as pairs.
            if (allcards.Count >= 2) //判断至少有2张
            {
                for (int i = 0; i < allcards.Count - 1; i++)
                {
                    //判断是否有一对 在找到一对 并且对子要比tagSize牌组大
                    if (GetCardSize(allcards[i]) > tagSize && GetCardSize(allcards[i]) == GetCardSize(allcards[i + 1]))
                    {
                        //找到一对牌
                        List<uint> hint = new List<uint> { allcards[i], allcards[i + 1] };
                        //是否需要此牌
                        bool hasAllSelectCars = true;
                        // Every required card must be in the two-card hint. For hand 9,9,7,7
                        // against a pair of 5 with one 7 required, the 9s fail here and the 7s are
                        // returned.
                        for (int j = 0; j < owncards.Count; j++)
                        {
                            if (hint.Contains(owncards[j]) == false)
                            {
                                hasAllSelectCars = false;
                                break;
                            }
                        }

                        if (hasAllSelectCars)
                        {
                            return hint;
                        }
                        //否则继续查找新的一对牌
                    }
                }
            }
            return new List<uint>();
        }

        /// <summary>
        /// 获得和某牌组合个数相同的三条出牌组合
        /// </summary>
        /// <param name="allcards"></param>
        /// <param name="tagSize"></param>
        /// <param name="owncards"></param>
        /// <returns></returns>
        public static List<uint> GetAssociateThrees(List<uint> allcards, uint tagSize, List<uint> owncards)
        {
            // Same search for three adjacent equal cards above tagSize. In a quad the windows
            // tried are its first three cards and its last three.
            if (allcards.Count >= 3) //判断至少有3张
            {
                for (int i = 0; i < allcards.Count - 2; i++)
                {
                    //判断是否有三条 并且三条要比tagSize牌组大
                    if (GetCardSize(allcards[i]) > tagSize &&
                        GetCardSize(allcards[i]) == GetCardSize(allcards[i + 1]) &&
                        GetCardSize(allcards[i]) == GetCardSize(allcards[i + 2]))
                    {
                        //找到三条
                        List<uint> hint = new List<uint> { allcards[i], allcards[i + 1], allcards[i + 2] };
                        //是否需要此牌
                        bool hasAllSelectCars = true;
                        for (int j = 0; j < owncards.Count; j++)
                        {
                            if (hint.Contains(owncards[j]) == false)
                            {
                                hasAllSelectCars = false;
                                break;
                            }
                        }

                        if (hasAllSelectCars)
                        {
                            return hint;
                        }
                        //否则继续查找新的三条
                    }
                }
            }
            return new List<uint>();
        }

        /// <summary>
        /// 获得和某牌组合个数相同的三带单牌出牌组合
        /// </summary>
        /// <param name="allcards"></param>
        /// <param name="tagSize"></param>
        /// <param name="owncards"></param>
        /// <returns></returns>
        public static List<uint> GetAssociateThreeAndOnes(List<uint> allcards, uint tagSize, List<uint> owncards)
        {
            // The kicker is always the last single from GetOnes, taken while the hand is still in
            // the caller's order. From GetCardsAssociate that order is descending, so the kicker
            // is the lowest single, and a requirement naming any other single never matches.
            if (allcards.Count > 3) //判断至少有4张
            {
                List<List<uint>> lsOnes = GetOnes(allcards, 0); // 获得所有单牌
                if (lsOnes.Count > 0) //如果有单牌就找三条
                {
                    // Sorts the caller's list ascending before GetAllThrees, which needs that
                    // order. Triples are then tried lowest first.
                    allcards.Sort(new CompareCardsSizeMinToMax());//按照由小到大排列
                    List<List<uint>> lsThrees = GetAllThrees(allcards, tagSize); // 从小到大查找符合条件的三条

                    for (int i = 0; i < lsThrees.Count; i++)
                    {
                        List<uint> hint = lsThrees[i];
                        // hint is the list from lsThrees itself, extended with the kicker. Each
                        // triple is its own list, so no other entry changes.
                        hint.Insert(hint.Count, lsOnes[lsOnes.Count - 1][0]);
                        bool hasAllSelectCars = true;
                        for (int j = 0; j < owncards.Count; j++)
                        {
                            if (hint.Contains(owncards[j]) == false)
                            {
                                hasAllSelectCars = false;
                                break;
                            }
                        }

                        if (hasAllSelectCars)
                        {
                            return hint;
                        }
                    }
                }
            }
            return new List<uint>();
        }

        /// <summary>
        /// 获得和某牌组合个数相同的三带对子出牌组合
        /// </summary>
        /// <param name="allcards"></param>
        /// <param name="tagSize"></param>
        /// <param name="owncards"></param>
        /// <returns></returns>
        public static List<uint> GetAssociateThreeAndTwos(List<uint> allcards, uint tagSize, List<uint> owncards)
        {
            if (allcards.Count > 3) //判断至少有4张
            {
                // Same as three with one, but the kicker is the last pair from GetTwos, a size
                // held exactly twice. On a descending hand that is the lowest such pair.
                List<List<uint>> lsTwo = GetTwos(allcards, 0); // 获得所有对子
                if (lsTwo.Count > 0) //如果有对子就找三条
                {
                    allcards.Sort(new CompareCardsSizeMinToMax());
                    List<List<uint>> lsThrees = GetAllThrees(allcards, tagSize); // 从小到大查找符合条件的三条

                    for (int i = 0; i < lsThrees.Count; i++)
                    {
                        List<uint> hint = lsThrees[i];
                        // Both cards of the chosen pair are added after the triple.
                        hint.Insert(hint.Count, lsTwo[lsTwo.Count - 1][0]);
                        hint.Insert(hint.Count, lsTwo[lsTwo.Count - 1][1]);

                        bool hasAllSelectCars = true;
                        for (int j = 0; j < owncards.Count; j++)
                        {
                            if (hint.Contains(owncards[j]) == false)
                            {
                                hasAllSelectCars = false;
                                break;
                            }
                        }

                        if (hasAllSelectCars)
                        {
                            return hint;
                        }
                    }
                }
            }
            return new List<uint>();
        }

        /// <summary>
        /// 获得和某牌组合个数相同的顺子出牌组合
        /// </summary>
        /// <param name="allcards"></param>
        /// <param name="tagSize"></param>
        /// <param name="owncards"></param>
        /// <returns></returns>
        public static List<uint> GetAssociateJunkos(List<uint> allcards, uint tagSize, uint length , List<uint> owncards)
        {
            // Needs at least as many cards as the straight length.
            if (allcards.Count >= length)
            {
                // Each card in turn is tried as the low end of the straight. The straight is built
                // highest first by putting each next size in front.
                allcards.Sort(new CompareCardsSizeMinToMax());// 按照从小到大排序
                //找到一张牌之后 找到连续的几张牌 可能大小可能会有问题
                
                for (int i = 0; i < allcards.Count - (length - 1); i++)
                {
                    List<uint> hint = new List<uint>();//创建一个出牌组合
                    hint.Add(allcards[i]);//添加一张牌
                    uint curSize = GetCardSize(allcards[i]);
                    // A required card with the start's size replaces the start card, so the play
                    // uses that suit.
                    for (int j = 0; j < owncards.Count; j++)
                    {
                        if (curSize == GetCardSize(owncards[j]))
                        {
                            hint[0] = owncards[j];
                            break;
                        }
                    }

                    // The start must beat the table's low end and lie below 13; sizes of 13 and up
                    // also end the walk.
                    if (curSize > tagSize && curSize < 13)
                    {
                        for (int j = i; j < allcards.Count - 1; j++)
                        {
                            uint temp = GetCardSize(allcards[j]);
                            uint next = GetCardSize(allcards[j + 1]);
                            if (temp == next - 1 && next < 13) //判断顺子的牌
                            {
                                uint nexData = allcards[j + 1];
                                // For each next size, a required card of that size not yet in the
                                // play replaces the hand's card. There is no break, so the last
                                // such required card wins.
                                for (int k = 0; k < owncards.Count; k++)
                                {
                                    if (hint.Contains(owncards[k]) == false && next == GetCardSize(owncards[k]))
                                    {
                                        nexData = owncards[k];
                                    }
                                }
                                hint.Insert(0, nexData);//<5,<4,<3,<2,<1>>>> 

                                // At full length the straight is returned if it holds every
                                // required card; otherwise this start is given up. For 3,4,4,5,6,7
                                // with the higher-suit 4 required and length 5, the first start
                                // returns 7,6,5,4,3 using that 4.
                                if (hint.Count == length)
                                {
                                    bool hasAllSelectCars = true;
                                    for (int k = 0; k < owncards.Count; k++)
                                    {
                                        if (hint.Contains(owncards[k]) == false)
                                        {
                                            hasAllSelectCars = false;
                                            break;
                                        }
                                    }

                                    if (hasAllSelectCars)
                                    {
                                        return hint;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                            else if (temp == next) //如果有 很多的对子出现在里面  通过对其他点数的方式凑牌  可能会出问题
                            {
                                
                            }
                            else
                            {
                                // A gap or a size of 13 ends the walk for this start.
                                break;
                            }
                        }
                    } 
                }
            }
            return new List<uint>();
        }

        /// <summary>
        /// 获得和某牌组合个数相同的连对出牌组合
        /// </summary>
        /// <param name="allcards"></param>
        /// <param name="tagSize"></param>
        /// <param name="owncards"></param>
        /// <returns></returns>
        public static List<uint> GetAssociateJunkoTwos(List<uint> allcards, uint tagSize, uint length, List<uint> owncards)
        {
            // Pair runs come from GetAllTwos, which already filters by tagSize, so every start
            // pair beats the table's lowest pair. Runs grow upward by appending pairs.
            allcards.Sort(new CompareCardsSizeMinToMax());//按照从小到大排序
            List<List<uint>> lsTwos = GetAllTwos(allcards, tagSize); // 获得所有的对子
            // Fewer pairs than the run length means no run can be formed.
            if (lsTwos.Count >= length) //连对至少是3个
            {
                //找到一张牌之后 找到连续的几张牌 可能大小可能会有问题

                for (int i = 0; i < lsTwos.Count - (length - 1); i++)
                {
                    List<uint> hint = new List<uint>();//创建一个出牌组合
                    hint.Add(lsTwos[i][1]);//添加一张牌
                    hint.Add(lsTwos[i][0]);//添加一张牌
                    //增加万能牌的算法
                    bool hasAdd = false;
                    // Required cards of the start size fill the pair: the first replaces slot 0,
                    // and any later one replaces slot 1.
                    for (int j = 0; j < owncards.Count; j++)
                    {
                        if (hint.Contains(owncards[j])==false && GetCardSize(hint[0]) == GetCardSize(owncards[j]))
                        {
                            if (hasAdd)
                            {
                                hint[1] = owncards[j];
                            }
                            else
                            {
                                hasAdd = true;
                                hint[0] = owncards[j];
                            }
                        }
                    }

                    for (int j = i; j < lsTwos.Count-1; j++)
                    {
                        uint temp = GetCardSize(lsTwos[j][0]);
                        uint next = GetCardSize(lsTwos[j + 1][0]);
                        // Only a pair one size higher and below 13 extends the run.
                        if (temp == next - 1 && next < 13) //判断顺子的牌
                        {
                            uint nexData = lsTwos[j + 1][0];
                            uint next2Data = lsTwos[j + 1][1];
                            hasAdd = false;
                            for (int k = 0; k < owncards.Count; k++)
                            {
                                // A required card is used only if it is not already in the play
                                // and is not one of the hand's own two cards of that size, so no
                                // card appears twice.
                                if (hint.Contains(owncards[k]) == false && next == GetCardSize(owncards[k]) && nexData != owncards[k] && next2Data != owncards[k])
                                {
                                    if (hasAdd)
                                    {
                                        next2Data = owncards[k];
                                    }
                                    else
                                    {
                                        hasAdd = true;
                                        nexData = owncards[k];
                                    } 
                                }
                            }
                            hint.Insert(hint.Count, nexData);
                            hint.Insert(hint.Count, next2Data);

                            // The run is checked when it reaches exactly length pairs.
                            if (hint.Count == length * 2)
                            {
                                bool hasAllSelectCars = true;
                                for (int k = 0; k < owncards.Count; k++)
                                {
                                    if (hint.Contains(owncards[k]) == false)
                                    {
                                        hasAllSelectCars = false;
                                        break;
                                    }
                                }

                                if (hasAllSelectCars)
                                {
                                    return hint;
                                }
                            }
                        }
                        else if (temp == next) //跳过炸弹
                        {

                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            return new List<uint>();
        }

        /// <summary>
        /// 获得和某牌组合个数相同的飞机出牌组合
        /// </summary>
        /// <param name="allcards"></param>
        /// <param name="tagSize"></param>
        /// <param name="owncards"></param>
        /// <returns></returns>
        public static List<uint> GetAssociateJunkoThrees(List<uint> allcards, uint tagSize, uint length, List<uint> owncards)
        {
            // Same scheme with triples and three replacement slots. GetAllThrees can give two
            // triples of one size from a quad, and the equal-size branch below steps past the
            // repeat.
            allcards.Sort(new CompareCardsSizeMinToMax());//按照从小到大排序
            List<List<uint>> lsThrees = GetAllThrees(allcards, tagSize); // 获得所有的三条
            if (lsThrees.Count >= length)
            {
                //找到一张牌之后 找到连续的几张牌 可能大小可能会有问题
                for (int i = 0; i < lsThrees.Count - (length-1); i++)
                {
                    List<uint> hint = new List<uint>();//创建一个出牌组合
                    hint.Add(lsThrees[i][0]);//添加一张牌
                    hint.Add(lsThrees[i][1]);//添加一张牌
                    hint.Add(lsThrees[i][2]);//添加一张牌
                    //增加万能牌的算法
                    int count = 0;
                    // Up to three required cards of the start size take slots 0, 1 and 2 in order;
                    // a fourth or later one overwrites slot 2.
                    for (int j = 0; j < owncards.Count; j++)
                    {
                        if (hint.Contains(owncards[j])==false && GetCardSize(hint[0]) == GetCardSize(owncards[j]))
                        {
                            if (count == 0)
                            {
                                count = 1;
                                hint[0] = owncards[j];
                            }
                            else if (count == 1)
                            {
                                count = 2;
                                hint[1] = owncards[j];
                            }
                            else
                            {
                                hint[2] = owncards[j];
                            } 
                        }
                    }

                    for (int j = i; j < lsThrees.Count-1; j++)
                    {
                        uint temp = GetCardSize(lsThrees[j][0]);
                        uint next = GetCardSize(lsThrees[j + 1][0]);
                        if (temp == next - 1 && next < 13) //判断顺子的牌
                        {
                            uint nexData = lsThrees[j + 1][0];
                            uint next2Data = lsThrees[j + 1][1];
                            uint next3Data = lsThrees[j + 1][2];
                            count = 0;
                            // The same three-slot replacement for each following triple, skipping
                            // the hand's own three cards of that size.
                            for (int k = 0; k < owncards.Count; k++)
                            {
                                if (hint.Contains(owncards[k]) == false 
                                    && next == GetCardSize(owncards[k]) 
                                    && nexData != owncards[k] 
                                    && next2Data != owncards[k]
                                    && next3Data != owncards[k])
                                {
                                    if (count == 0)
                                    {
                                        count = 1;
                                        nexData = owncards[k];
                                    }
                                    else if(count == 1)
                                    {
                                        count = 2;
                                        next2Data = owncards[k];
                                    }
                                    else
                                    {
                                        next3Data = owncards[k];
                                    } 
                                }
                            }
                            hint.Insert(hint.Count, nexData);
                            hint.Insert(hint.Count, next2Data);
                            hint.Insert(hint.Count, next3Data);

                            // The chain is checked when it reaches exactly length triples.
                            if (hint.Count == length * 3)
                            {
                                bool hasAllSelectCars = true;
                                for (int k = 0; k < owncards.Count; k++)
                                {
                                    if (hint.Contains(owncards[k]) == false)
                                    {
                                        hasAllSelectCars = false;
                                        break;
                                    }
                                }

                                if (hasAllSelectCars)
                                {
                                    return hint;
                                }
                            }
                        }
                        else if (temp == next) //只允许3条存在
                        {

                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            return new List<uint>();
        }

        /// <summary>
        /// 获得和某牌组合个数相同的飞机带牌出牌组合
        /// </summary>
        /// <param name="allcards"></param>
        /// <param name="tagSize"></param>
        /// <param name="owncards"></param>
        /// <returns></returns>
        public static List<uint> GetAssociateAirplanes(List<uint> allcards, uint tagSize, uint length,bool isOne, List<uint> owncards)
        {
            // Picks the carry first, then looks for a triple chain that holds the remaining
            // required cards. Single carry takes length / 4 triples and the lowest that many
            // singles from GetOnes; pair carry takes length / 5 triples and the lowest that many
            // pairs from GetTwos. Both read the hand in the order GetCardsAssociate left it,
            // highest first.
            List<uint> hint = new List<uint>();

            uint count = 0;
            List<List<uint>> ones;
            List<List<uint>> twos;

            if (isOne)
            {
                count = length / 4;
                ones = GetOnes(allcards, 0);
                // Too few singles to carry means no airplane.
                if (ones.Count < count)
                {
                    return new List<uint>();
                }

                for (int i = 0; i < count; i++)
                {
                    // ones is highest first, so indexing from the end takes the lowest singles;
                    // with count 2 these are the last two entries.
                    hint.Insert(hint.Count, ones[ones.Count - i - 1][0]);
                }
            }
            else
            {
                count = length / 5;
                twos = GetTwos(allcards, 0);
                if (twos.Count < count)
                {
                    return new List<uint>();
                }

                for (int i = 0; i < count; i++)
                {
                    // Takes the lowest exact pairs, counting back from the end the same way.
                    hint.Insert(hint.Count, twos[twos.Count - i - 1][0]);
                    hint.Insert(hint.Count, twos[twos.Count - i - 1][1]);
                }
            }

            List<uint> owns = new List<uint>();

            // Required cards already used as carry are removed, so GetAssociateJunkoThrees only
            // has to fit the rest.
            for (int i = 0; i < owncards.Count; i++)
            {
                if (hint.Contains(owncards[i])==false)
                {
                    owns.Add(owncards[i]);
                }
            }

            // This call sorts the hand ascending in place.
            List<uint> junkoThrees = GetAssociateJunkoThrees(allcards, tagSize, count, owns);
            // With no chain the carry is dropped and an empty list comes back.
            if (junkoThrees.Count > 0)
            {
                for (int i = 0; i < hint.Count; i++)
                {
                    junkoThrees.Insert(junkoThrees.Count, hint[i]);
                }
            }
            junkoThrees.Sort(new CompareCardsSizeMaxToMin());
            return junkoThrees;
        }


        /// <summary>
        /// 获得相同个数的炸弹组合
        /// </summary>
        /// <param name="cards"></param>
        /// <param name="tagSize"></param>
        /// <param name="owncards"></param>
        /// <returns></returns>
        public static List<uint> GetAssociateBombs(List<uint> cards, uint tagSize, List<uint> owncards)
        {
            // With tagSize 0 any bomb qualifies. The first bomb holding every required card is
            // returned, which with no required cards is the first one found.
            List<List<uint>> bombs = GetHintBombs(cards, tagSize);
            for (int i = 0; i < bombs.Count; i++)
            {
                bool hasAllSelectCars = true;
                for (int j = 0; j < owncards.Count; j++)
                {
                    if (bombs[i].Contains(owncards[j]) == false)
                    {
                        hasAllSelectCars = false;
                        break;
                    }
                }

                if (hasAllSelectCars)
                {
                    return bombs[i];
                }
            }

            return new List<uint>();
        }
        /// <summary>
        /// 自己尽量取单牌成顺 所有拿手上的牌去算
        /// </summary>
        /// <param name="allcards"></param>
        /// <param name="owncards"></param>
        /// <returns></returns>
        public static List<uint> GetOwnAssociateJunkos(List<uint> allcards, List<uint> owncards)
        {
            // Ignores any table play. Finds the longest straight, starting from the lowest
            // possible card, that includes every required card. A null hand or one with fewer than
            // five cards gives an empty list.
            if (allcards == null)
            {
                return new List<uint>();
            }

            if (allcards.Count > 4)
            {
                //按照从小到大排序
                allcards.Sort(new CompareCardsSizeMinToMax());
                // Sizes of 13 and up never join a straight.
                uint maxPoint = 13;
                // A start must leave at least four cards after it.
                for (int i = 0; i < allcards.Count - 4; i++)
                {
                    //找到一张牌之后 找到连续的几张牌 可能大小可能会有问题
                    List<uint> hint = new List<uint>();//创建一个出牌组合
                    hint.Add(allcards[i]);//添加一张牌
                    uint curSize = GetCardSize(allcards[i]);
                    // A required card of the start's size takes the start slot.
                    for (int j = 0; j < owncards.Count; j++)
                    {
                        if (curSize == GetCardSize(owncards[j]))
                        {
                            hint[0] = owncards[j];
                            break;
                        }
                    }

                    if (curSize < maxPoint)
                    {
                        // Unlike GetAssociateJunkos there is no length cap: the walk appends every
                        // next size until a gap. For 3,4,5,6,7,8 with a 6 required, all six cards
                        // are returned, highest first.
                        for (int j = i; j < allcards.Count - 1; j++)
                        {
                            uint temp = GetCardSize(allcards[j]);
                            uint next = GetCardSize(allcards[j + 1]);
                            if (temp == next - 1 && next < maxPoint) //判断顺子的牌
                            {
                                uint nexData = allcards[j + 1];
                                for (int k = 0; k < owncards.Count; k++)
                                {
                                    if (hint.Contains(owncards[k]) == false && next == GetCardSize(owncards[k]))
                                    {
                                        nexData = owncards[k];
                                    }
                                }
                                // Appended at the end, so the run is built lowest first until the
                                // final sort.
                                hint.Insert(hint.Count, nexData);
                            }
                            else if (temp == next) //如果有 很多的对子出现在里面  通过对其他点数的方式凑牌  可能会出问题
                            {

                            }
                            else
                            {
                                break;
                            }
                        }

                        // Five cards at least; a shorter run, or one missing a required card,
                        // moves on to the next start.
                        if (hint.Count >= 5)
                        {
                            bool hasAllSelectCars = true;
                            for (int k = 0; k < owncards.Count; k++)
                            {
                                if (hint.Contains(owncards[k]) == false)
                                {
                                    hasAllSelectCars = false;
                                    break;
                                }
                            }

                            if (hasAllSelectCars)
                            {
                                hint.Sort(new CompareCardsSizeMaxToMin());
                                return hint;
                            }
                        }
                    }
                }
            }
            return new List<uint>();           
        }

        /// <summary>
        /// 自己尽量取对子成连对 所有拿手上的牌去算
        /// </summary>
        /// <param name="allcards"></param>
        /// <param name="owncards"></param>
        /// <returns></returns>
        public static List<uint> GetOwnAssociateJunkoTwos(List<uint> allcards, List<uint> owncards)
        {
            // Same idea for pairs: from the lowest pair up, the longest run of consecutive pairs
            // below 13 that holds every required card, with at least three pairs.
            if (allcards == null)
            {
                return new List<uint>();
            }

            allcards.Sort(new CompareCardsSizeMinToMax());//按照从小到大排序
            // With tagSize 0 every size that has a pair is a candidate.
            List<List<uint>> lsTwos = GetAllTwos(allcards, 0); // 获得所有的对子

            if (lsTwos.Count >= 3) //连对至少是3个
            {
                for (int i = 0; i < lsTwos.Count - 1; i++)
                {
                    //找到一张牌之后 找到连续的几张牌 可能大小可能会有问题
                    List<uint> hint = new List<uint>();//创建一个出牌组合
                    hint.Add(lsTwos[i][0]);//添加一张牌
                    hint.Add(lsTwos[i][1]);//添加一张牌

                    //增加万能牌的算法
                    bool hasAdd = false;
                    // Required cards of the start size fill the pair: the first goes into slot 0,
                    // later ones into slot 1.
                    for (int j = 0; j < owncards.Count; j++)
                    {
                        if (hint.Contains(owncards[j])==false && GetCardSize(hint[0]) == GetCardSize(owncards[j]))
                        {
                            if(hasAdd)
                            {
                                hint[1] = owncards[j];
                            }
                            else
                            {
                                hasAdd = true;
                                hint[0] = owncards[j];
                            }
                        }
                    }

                    for (int j = i; j < lsTwos.Count-1; j++)
                    {
                        uint temp = GetCardSize(lsTwos[j][0]);
                        uint next = GetCardSize(lsTwos[j + 1][0]);

                        //判断顺子的牌 要跳过2 和王
                        if (temp == next - 1 && temp < 13 && next < 13)
                        {
                            uint nexData = lsTwos[j + 1][0];
                            uint next2Data = lsTwos[j + 1][1];
                            hasAdd = false;
                            for (int k = 0; k < owncards.Count; k++)
                            {
                                // A required card is used only if it is not already in the play
                                // and is not one of the hand's own cards of that size.
                                if (hint.Contains(owncards[k]) == false 
                                    && next == GetCardSize(owncards[k]) 
                                    && nexData != owncards[k]
                                    && next2Data != owncards[k])
                                {
                                    if (hasAdd)
                                    {
                                        next2Data = owncards[k];
                                    }
                                    else
                                    {
                                        hasAdd = true;
                                        nexData = owncards[k];
                                    }
                                }
                            }
                            hint.Insert(hint.Count, nexData);
                            hint.Insert(hint.Count, next2Data);
                        }
                        else if (temp == next) //跳过炸弹
                        {

                        }
                        else
                        {
                            break;
                        }
                    }


                    
                    // More than five cards means at least three pairs, the shortest run allowed.
                    if (hint.Count > 5)
                    {
                        bool hasAllSelectCars = true;
                        for (int k = 0; k < owncards.Count; k++)
                        {
                            if (hint.Contains(owncards[k]) == false)
                            {
                                hasAllSelectCars = false;
                                break;
                            }
                        }

                        if (hasAllSelectCars)
                        {
                            hint.Sort(new CompareCardsSizeMaxToMin());
                            return hint;
                        }
                    }
                }
            }
            return new List<uint>();  
        }

        /// <summary>
        /// 按照从小到大排序
        /// </summary>
        class CompareCardsSizeMinToMax : IComparer<uint>
        {
            /// <summary>
            /// Orders by size and, for equal sizes, by suit. The uint difference is cast to int in
            /// the default unchecked context, so a wrapped result turns back into a small negative
            /// number: sizes 3 and 5 give 3 - 5 = 4294967294 as a uint, which casts to -2.
            /// </summary>
            public int Compare(uint left, uint right)
            {
                uint leftvalue = GetCardSize(left);
                uint rightvalue = GetCardSize(right);

                if (leftvalue == rightvalue)
                {
                    return (int)(GetCardSuit(left) - GetCardSuit(right));
                }
                else
                {
                    return (int)(leftvalue - rightvalue);
                }
            }
        }

        /// <summary>
        /// Mirror of the ascending comparer: the larger size comes first and, within a size, the
        /// higher suit comes first.
        /// </summary>
        class CompareCardsSizeMaxToMin : IComparer<uint>
        {
            public int Compare(uint left, uint right)
            {
                uint leftvalue = GetCardSize(left);
                uint rightvalue = GetCardSize(right);

                if (leftvalue == rightvalue)
                {
                    return (int)(GetCardSuit(right) - GetCardSuit(left));
                }
                else
                {
                    return (int)(rightvalue - leftvalue);
                }
            }
        }
    }
}
