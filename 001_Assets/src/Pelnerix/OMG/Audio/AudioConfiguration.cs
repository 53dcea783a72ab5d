using System;

using UnityEngine;

namespace Pelnerix.OMG.Audio
{
	/// <summary>
	/// AudioConfiguration scriptable objects groups <see cref="BankInfo"/> entries.
	/// Sets bundle flags and allows to deduce actual bundle name from a bank name
	/// and current language.
	/// </summary>
	public class AudioConfiguration : ScriptableObject
	{
		[Serializable]
		public class BankInfo
		{
			public string name;

			public string bundleName;

			/// <summary>
			/// Takes the last two characters of name as the language code, so a localized bank name
			/// must end with one, for example "Voice_fr" gives "fr".
			/// </summary>
			public string localization { get { return localized ? name.Substring(name.Length - 2) : string.Empty; } }

			public Category category;

			public bool localized;
		}

		public enum Category
		{
			None,
			Master,
			All,
			Fight,
			Menu,
			Tutorial,
			/// <summary>
			/// Explicit values keep serialized categories stable if members are added before them.
			/// </summary>
			Environment = 10,
			God = 11,
			Summon = 12
		}

		/// <summary>
		/// States of a group (the music follows the state of its group).
		/// </summary>
		public enum State
		{
			Fight
		}

		/// <summary>
		/// Where the banks are read from: Auto takes them from the asset bundles when they are
		/// there.
		/// </summary>
		public enum AssetBundlesMode
		{
			Auto
		}

		public BankInfo[] banks;
	}
}
