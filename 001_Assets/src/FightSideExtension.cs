/*
 * Helpers on FightSide. Swap exchanges Allied and Opponent and leaves any other value, such as
 * AlliedOrOpponent, unchanged. IsMine and GetFighter accept only the two concrete sides and throw
 * InvalidEnumArgumentException otherwise; GetFighter reads OmgMain.FightInfo.
 */
using System.ComponentModel;

public static class FightSideExtension
{
    public static FightSide Swap(this FightSide side)
    {
        if (side == FightSide.Allied) return FightSide.Opponent;
        else if (side == FightSide.Opponent) return FightSide.Allied;
        else return side;
    }

    public static bool IsMine(this FightSide side)
    {
        if (side == FightSide.Allied) return true;
        else if (side == FightSide.Opponent) return false;
        else throw new InvalidEnumArgumentException();
    }

    public static bool IsSide(this FightObject obj, FightSide side)
    {
        // AlliedOrOpponent matches everything :)
        if (side == FightSide.AlliedOrOpponent) return true;
        // Any other requested side must equal the side derived from the object's own owner flag.
        return obj.FightSide == side;
    }

    public static Assets.Code.Game.Main.Fighter GetFighter(this FightSide side)
    {
        if (side == FightSide.Allied) return OmgMain.FightInfo.Allied;
        else if (side == FightSide.Opponent) return OmgMain.FightInfo.Opponent;
        else throw new InvalidEnumArgumentException();
    }
}
