/// <summary>
/// Marks a data asset that configures a game feature (e.g. an offering sheet).
/// </summary>
public interface IDataConfiguration
{
}
