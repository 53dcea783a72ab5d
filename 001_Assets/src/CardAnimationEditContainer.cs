using UnityEngine;
using Pelnerix.Framework.Helpers.Extensions;

/// <summary>
/// Encapsule la carte pour les besoins d'outillages de l'animation en mode édition.
/// </summary>
public class CardAnimationEditContainer : MonoBehaviour
{
    /// <summary>
    /// Replace la carte encapsulée en position et rotation identité.
    /// </summary>
    public void ResetTransform()
    {
        // Reset n'est pas une méthode native de Transform : elle vient des extensions importées.
        transform.Reset();
    }
}
