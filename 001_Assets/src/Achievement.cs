/*
 * Holds one achievement's numeric id, its step count (default 1) and a name formed as "QUEST_"
 * plus the id; socialId gives the Android id on Android and that name everywhere else.
 */
using UnityEngine;

public class Achievement
{
	public Achievement(uint id, string androidId, int step = 1)
	{
		this.id = id;
		this.name = "QUEST_" + id;
		this.androidId = androidId;
		this.step = step;
	}

	public uint id { get; private set; }

	public int step { get; private set; }

	public string name { get; private set; }

	private string androidId { get; set; }

	public string socialId
	{
		get
		{
			return (Application.platform != RuntimePlatform.Android) ? this.name : this.androidId;
		}
	}
}
