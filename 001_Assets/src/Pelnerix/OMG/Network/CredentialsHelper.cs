/*
 * Builds the ClientSpecs message that both credential classes attach to their login messages. The
 * client type is always standalone, the device is mobile or PC from Unity's isMobilePlatform flag,
 * and the OS comes from the current runtime platform.
 */
using System.Security.Cryptography;
using static Pelnerix.Spin.Sessions.PelnerixAuthProtocol;
using Google.ProtocolBuffers;
using UnityEngine;

namespace Pelnerix.OMG.Network
{
	public static class CredentialsHelper
	{
		public static ClientSpecs GetClientSpecs()
		{
			var specs = ClientSpecs.CreateBuilder()
				.SetClientType(ClientSpecs.Types.ClientType.STANDALONE)
				.SetDevice(Application.isMobilePlatform
					? ClientSpecs.Types.Device.MOBILE
					: ClientSpecs.Types.Device.PC);
			// Editor platforms map to the host OS. A platform with no case here, such as a WebGL
			// player, leaves OS unset, and the message is built without it.
			switch(Application.platform)
			{
			case RuntimePlatform.Android:
				specs.SetOs(ClientSpecs.Types.OS.ANDROID);
				break;
			case RuntimePlatform.IPhonePlayer:
				specs.SetOs(ClientSpecs.Types.OS.IOS);
				break;
			case RuntimePlatform.LinuxPlayer:
				specs.SetOs(ClientSpecs.Types.OS.LINUX);
				break;
			case RuntimePlatform.OSXEditor:
			case RuntimePlatform.OSXPlayer:
			case RuntimePlatform.OSXDashboardPlayer:
				specs.SetOs(ClientSpecs.Types.OS.MACOS);
				break;
			case RuntimePlatform.WindowsPlayer:
			case RuntimePlatform.WindowsEditor:
				specs.SetOs(ClientSpecs.Types.OS.WINDOWS);
				break;
			case RuntimePlatform.WSAPlayerX86:
			case RuntimePlatform.WSAPlayerX64:
			case RuntimePlatform.WSAPlayerARM:
			case RuntimePlatform.WP8Player:
				specs.SetOs(ClientSpecs.Types.OS.WINDOWSPHONE);
				break;
			}
			return specs.Build();
		}
	}
}
