/// <summary>
/// Prefab menu. deprecated
/// </summary>
public class PrefabMenu : UnityEngine.MonoBehaviour
{
}
