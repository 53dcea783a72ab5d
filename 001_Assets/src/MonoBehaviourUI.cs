using UnityEngine;
using Pelnerix.OMG;
using Pelnerix.Framework.Chat.Utils;
using Assets.Code.Core.Extensions;
using JetBrains.Annotations;

public abstract class MonoBehaviourUI : MonoBehaviour
{
}
