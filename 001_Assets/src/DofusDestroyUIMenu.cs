/*
 * Sets this menu's sprite to the UI sprite of the given Dofus type, leaving it unchanged when no
 * definition is found.
 */
using com.pelnerix.omg.data;
using UnityEngine;

public class DofusDestroyUIMenu : BaseMenu
{
    [SerializeField]
    protected SpriteRenderer m_sprite;

    public void SetSprite(DofusType dofusType)
    {
        DofusDefinition dofusDef = OmgMain.DofusDictionary.Get(dofusType, true);
        if(null != dofusDef)
        {
            m_sprite.sprite = dofusDef.spriteUI;
        }
    }
}
