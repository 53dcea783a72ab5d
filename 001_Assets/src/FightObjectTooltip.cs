/// <summary>
/// Base for tooltips on fight objects. Create turns on the object's highlight and, if a persistent
/// effect was attached when this tooltip was constructed, shows that effect's card through a
/// CardTooltip sided by the object. Release turns the highlight off and releases that card tooltip.
/// AoeTooltip and DofusTooltip call these first, then add their own displays.
/// </summary>
public abstract class FightObjectTooltip : ITooltip {
	protected readonly FightObject m_fightObject;
	protected readonly FightObjectTooltipParameters m_parameters;
	protected readonly CardTooltip m_persistentFxTooltip;

	public FightObjectTooltip(FightObject controller, FightObjectTooltipParameters parameters, CardTooltipParameters cardTooltipParameters) {
		m_fightObject = controller;
		m_parameters = parameters;

		if (controller.AttachedPersistentFx != null) {
			m_persistentFxTooltip = new CardTooltip(cardTooltipParameters, controller.AttachedPersistentFx, m_fightObject);
		}
	}

	public virtual void Create() {
		m_fightObject.Highlight(true, m_parameters);
		if (m_persistentFxTooltip != null) {
			m_persistentFxTooltip.Create();
		}
	}

	public virtual void Release() {
		if (m_fightObject != null) {
			m_fightObject.Highlight(false, m_parameters);
		}

		if (m_persistentFxTooltip != null) {
			m_persistentFxTooltip.Release();
		}
	}
}
