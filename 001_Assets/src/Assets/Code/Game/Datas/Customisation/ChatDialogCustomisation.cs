using Assets.Code.Game.Main;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Datas.Customisation
{
    /// <summary>
    /// The customisation asset allowing to create chat dialog for use in game.
    /// </summary>
    public class ChatDialogCustomisation : Customisation
    {
        public override CustomisationType GetCustomType()
        {
            return CustomisationType.ChatDialog;
        }

        public string GetDisplayText(Fighter fighter = null)
        {
            // The localisation key is built from the id, so entry 42 reads "FASTCHAT_ENTRY_42".
            string key = "FASTCHAT_ENTRY_" + Id.Value;
            // Entry 875 is the only one whose text takes arguments: the fighter's victory and
            // defeat counts.
            if (Id.Value == 875)
            {
                //In this case (the dossier around the opponents) we need to populate the key with vicories value
                int Victories = 0;
                int Losses = 0;
                // Without a fighter the text is still formatted, with 0 victories and 0 losses.
                if (fighter != null)
                {
                    Victories = fighter.VictoryCount;
                    Losses = fighter.DefeatCount;
                }
                return GameSingleton.GetText(key, Victories, Losses);
            }

            return GameSingleton.GetText(key);

        }
    }
}
