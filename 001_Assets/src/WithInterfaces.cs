using System.Collections;
using com.pelnerix.omg.data;

/// <summary>
/// Something that stands for a card instance (a card view, a summon, a persistent effect...).
/// </summary>
public interface WithCardInstance
{
	CardInstance CardInstance { get; }
}

/// <summary>
/// Something that can carry summon properties.
/// </summary>
public interface WithProperty
{
	bool HasProperty(SummonProperty property);

	void SetProperty(SummonProperty property);
}

public interface WithLife
{
	int Life { get; set; }

	IEnumerator AnimateLife(int value);
}

public interface WithArmor
{
	int Armor { get; set; }

	IEnumerator AnimateArmor(int value);
}

public interface WithAttack
{
	int Attack { get; set; }

	IEnumerator AnimateAttack(int value);
}

public interface WithDamageBoost
{
	int DamageBoost { get; set; }
}
