/*
 * Represents the god of one fight side as a playable target location and turns it into the network
 * Location message. The local Allied or Opponent side is mapped to the absolute first-player or
 * second-player god slot by reading OmgMain.FightInfo, so ToProto should run only once that fight
 * info is set. Equality compares only the side.
 */
using System;

namespace Assets.Code.Game.Main
{
    public class CardTargetGod : IEquatable<CardTargetLocation>, CardTargetLocation, CardTargetLocationPlayable
    {
        private readonly FightSide m_fightSide;

        public CardTargetGod(FightSide fightSide)
        {
            m_fightSide = fightSide;
        }

        #region Flags

        public bool IsCell => false;

        public bool IsRow => false;

        public bool IsGod => true;

        public bool IsDeck => false;

        public bool IsPlayable => true;

        #endregion //Flags

        public Pelnerix.OMG.Games.Common.Location ToProto()
        {
            return Pelnerix.OMG.Games.Common.Location.CreateBuilder().SetLocType(LocationType).Build();
        }

        private Pelnerix.OMG.Games.Common.Location.Types.LocationType LocationType
        {
            // The mapping depends on turn order. If the local player goes first, Allied is the
            // first player's god. Otherwise the roles flip, so Opponent becomes FIRST_PLAYER_GOD
            // and Allied becomes SECOND_PLAYER_GOD.
            get
            {
                if (OmgMain.FightInfo.PlayerIsFirst)
                {
                    return m_fightSide == FightSide.Allied
                        ? Pelnerix.OMG.Games.Common.Location.Types.LocationType.FIRST_PLAYER_GOD
                        : Pelnerix.OMG.Games.Common.Location.Types.LocationType.SECOND_PLAYER_GOD;
                }
                else
                {
                    return m_fightSide == FightSide.Opponent
                        ? Pelnerix.OMG.Games.Common.Location.Types.LocationType.FIRST_PLAYER_GOD
                        : Pelnerix.OMG.Games.Common.Location.Types.LocationType.SECOND_PLAYER_GOD;
                }
            }
        }

        public bool IsMyAvatar => m_fightSide.IsMine();

        public override int GetHashCode()
        {
            // Hashes the owner flag instead of the side; two gods with the same side give the same
            // flag, so this agrees with Equals.
            return IsMyAvatar.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((CardTargetLocation)obj);
        }

        public bool Equals(CardTargetLocation other)
        {
            if (other == null) return false;
            if (!other.IsGod) return false;
            return m_fightSide == ((CardTargetGod)other).m_fightSide;
        }

        public override string ToString()
        {
            return string.Format("god: isMine: {0}", IsMyAvatar);
        }
    }
}
