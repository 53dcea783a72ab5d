using UnityEngine;

namespace Assets.Code.Core
{
	/// <summary>
	/// Aim is to configure adjust corectly then destroy it so the start does not call it and re ... start ....
	/// </summary>
	public class AdjustStarter : MonoBehaviour
	{
		void Start ()
		{
			// The environment can be chosen only once the server urls are known.
			GameSingleton.OnServerUrlsLoaded += Initialize;
		}


		void Initialize()
		{
			// Unsubscribe first so a later urls event cannot configure Adjust a second time.
			GameSingleton.OnServerUrlsLoaded -= Initialize;

			var adjust = transform.GetComponent<com.adjust.sdk.Adjust>();
			// Only the prod profile reports to Production; every other profile goes to Sandbox.
			adjust.environment = GameSingleton.CurrentServerInfo.Urls.ServerProfile == BuildProfile.prod
                       ? com.adjust.sdk.AdjustEnvironment.Production
                       : com.adjust.sdk.AdjustEnvironment.Sandbox;

			adjust.startManually = false;
			enabled = false;

			var tmp = Instantiate<AdjustStarter>(this);
			tmp.name = name;

			Destroy(tmp);
			Destroy(this.gameObject);
		}
	}
}
