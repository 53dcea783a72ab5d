/*
 * Empty abstract MonoBehaviour base that adds no members of its own.
 */
using UnityEngine;
using Pelnerix.OMG;
using Assets.Code.Core.Extensions;
using JetBrains.Annotations;

public abstract class MonoBehaviourUI : MonoBehaviour
{
}
