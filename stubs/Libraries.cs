// Stand-ins for outside libraries that the game's sources name but never call: the tweening
// library (DG.Tweening) and the survival kit's item, health and inventory types (UltimateSurvival).
namespace DG.Tweening
{
	public class DOTween
	{
	}
}

namespace UltimateSurvival
{
	public class SavableItem
	{
	}

	public class HealthEventData
	{
	}
}

namespace UltimateSurvival.GUISystem
{
	public class Slot
	{
	}

	public class ItemContainer
	{
	}
}
