using Assets.Code.Core.Extensions;
using Assets.Code.Core.UI;
using UnityEngine;
using UnityEngine.UI;
using Pelnerix.Framework.Helpers.Extensions;

namespace Pelnerix.OMG.UI.Chat
{
    public abstract class ContextMenuUI : MonoBehaviour
    {
        private void Start()
        {
            transform.AllChildren<Button>().ForEach(b => b.onClick.AddListener(Close));
        }

        private void Update()
        {
            EventsUtils.ClickAnyWhereExcept(transform, Close);
        }

        protected void Close()
        {
            Destroy(gameObject);
        }
    }
}
