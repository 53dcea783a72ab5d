/// <summary>
/// A tooltip of the match: shown by Create, taken down by Release.
/// </summary>
public interface ITooltip
{
	void Create();

	void Release();
}
