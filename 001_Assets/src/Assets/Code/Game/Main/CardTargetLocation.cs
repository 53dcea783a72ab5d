namespace Assets.Code.Game.Main
{
	/// <summary>
	/// Where a card can be aimed: a cell, a row, a god or a pile.
	/// </summary>
	public interface CardTargetLocation
	{
		bool IsCell { get; }

		bool IsRow { get; }

		bool IsGod { get; }

		bool IsDeck { get; }

		bool IsPlayable { get; }
	}

	/// <summary>
	/// A target the server accepts in a command.
	/// </summary>
	public interface CardTargetLocationPlayable : CardTargetLocation
	{
		Pelnerix.OMG.Games.Common.Location ToProto();
	}

	/// <summary>
	/// Something on the board that stands for a target location.
	/// </summary>
	public interface WithCardTargetLocation
	{
		CardTargetLocation GetCardTargetLocation();
	}
}
