using System;
using System.Collections.Generic;
using UnityEngine;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine.UI;
using com.pelnerix.omg.data;

/// <summary>
/// Owns the off-screen cards: one hidden display per CardType, rendered by a private camera into
/// pooled RenderTextures that CardViews then show. Only one live instance is kept in Instance.
/// </summary>
public class CardRttManager : MonoBehaviour
{
	//------------------------------- EDITOR ------------------------------
	[Serializable]
	public enum DisplayMode
	{
		None			= 0,
		ExeptInfinites	= 1,
		All				= 2,
	}

	public DisplayMode Mode { get { return m_mode; } }

	[SerializeField]
	private DisplayMode m_mode = DisplayMode.ExeptInfinites;

	[SerializeField]
	private int m_maxRenderByFrame = 1;

	[SerializeField]
	private Material m_material;

	[SerializeField]
	private Material m_shadowMaterial;

	[SerializeField]
	private Material m_textShadowMaterial;

	[SerializeField]
	private int m_textureSize;

	// --------------------------------CODE ---------------------------------
	private static int _ShadowColor;
	private static int _ShadowX;
	private static int _ShadowY;
	private static int _ShadowWorldScaleFactor;

	private Camera m_camera;
	private Canvas m_canvas;
	private int m_rttCount = 0;

	private static CardRttManager m_instance = null;
	public static CardRttManager Instance { get { return m_instance; } }

	/// <summary>
	/// Resolved by name on every access; this is a layer index, not a mask, so callers shift it
	/// when building a culling mask.
	/// </summary>
	private int Layer { get { return LayerMask.NameToLayer("CardRtt"); } }

	private List<CardView> m_cards = new List<CardView>();
	public List<CardView> Cards { get { return m_cards; } }

	private List<CardView> m_waitingList = new List<CardView>();

	private Dictionary<CardType, CardForRender> m_cardsForRender = new Dictionary<CardType, CardForRender>();
	public Dictionary<CardType, CardForRender> CardsForRender { get { return m_cardsForRender; } }

	[SerializeField]
	private RenderTexture m_lastRenderedRtt = null;

	public class CardForRender {
		public CardViewRttableDisplay cardRttableDisplay;
		public CanvasGroup canvasGroup;

		public Vector2 size;
		public ObjectPool<RenderTexture> rttPool;

		public void setVisible(bool value) {
			canvasGroup.alpha = value ? 1 : 0;
		}
	}

	private int m_lastTextureQualitySettings;

	//------------------------------- CODE ------------------------------
	private void Awake() {
		// Awake replaces any earlier instance without checking, so the last CardRttManager to wake
		// becomes Instance.
		m_instance = this;

		_ShadowColor					= Shader.PropertyToID("_ShadowColor");
		_ShadowX						= Shader.PropertyToID("_ShadowX");
		_ShadowY						= Shader.PropertyToID("_ShadowY");
		_ShadowWorldScaleFactor			= Shader.PropertyToID("_ShadowWorldScaleFactor");

		Setup();
		// Recorded after Setup so the first Update does not see a quality change and rebuild
		// everything.
		m_lastTextureQualitySettings = QualitySettings.masterTextureLimit;
	}

	private void OnDestroy() {
		m_instance = null;
		// Force the display mode to None to remove properly card's Rtt
		SetDisplayMode(DisplayMode.None);
	}

	private void Update() {
		// In None mode no card holds a RenderTexture, so loss and quality checks have nothing to
		// act on.
		if (Mode == DisplayMode.None) { return; }

		if (QualitySettings.masterTextureLimit != m_lastTextureQualitySettings) {
			Debug.LogWarningFormat("[CardRttManager] Texture quality changed, force recreate; frame: {0}", Time.frameCount);
			// Textures are sized from masterTextureLimit at creation, so a change needs the pools
			// emptied before re-rendering at the new size.
			DestroyAllRtt();
			ReRenderAllInstantly();
			m_lastTextureQualitySettings = QualitySettings.masterTextureLimit;
		}

		// Rtt can be lost in some case
		// Example: when Android users put the app in background, they may lost all allocated RenderTexture (see RenderTexture.IsCreated())
		if (IsRttLost()) {
			Debug.LogWarningFormat("[CardRttManager] lost Rtt, force recreate; frame: {0}", Time.frameCount);
			// Cleared before re-rendering so IsRttLost stays false until a new texture has been
			// rendered.
			m_lastRenderedRtt = null;
			ReRenderAllInstantly();
		}

		// Cards are handled in queue order, at most m_maxRenderByFrame per frame; a value of 0 or
		// less never drains the queue.
		if (m_waitingList.Count == 0) { return; }

		// We limit the Rtt per frame to avoid a framerate spike
		for (int i = 0; i < m_maxRenderByFrame; ++i) {
			if (m_waitingList.Count > 0) {
				// A card that stopped using Rtt while queued gets its texture cleared instead of
				// rendered.
				if (!m_waitingList[0].IsUsingRtt) {
					m_waitingList[0].ApplyRttTexture(null, Vector2.zero);
				} else {
					Render(m_waitingList[0]);
				}
				m_waitingList.RemoveAt(0);
			}
		}
	}

	/// <summary>
	/// Renders every visible front in the same frame, ignoring the per-frame limit, and drops the
	/// queue since each card is handled here.
	/// </summary>
	private void ReRenderAllInstantly()
	{
		m_waitingList.Clear();
		for (int i = 0, n = m_cards.Count; i < n; i++)
		{
			if (m_cards[i].IsFrontRttVisible) {
				if (!m_cards[i].IsUsingRtt) {
					m_cards[i].ApplyRttTexture(null, Vector2.zero);
				} else {
					Render(m_cards[i]);
				}
			}
		}
	}

	/// <summary>
	/// Only the most recently rendered texture is probed; when it is no longer created the others
	/// are assumed lost too.
	/// </summary>
	private bool IsRttLost() {
		if (m_lastRenderedRtt == null) { return false; }
		return !m_lastRenderedRtt.IsCreated();
	}
	
	public void SetDisplayMode(DisplayMode mode)
	{
		// Setting the current mode again does nothing, so cards are not re-enabled twice.
		if (m_mode == mode) { return; }

		DisplayMode previousMode = m_mode;
		m_mode = mode;
		switch (m_mode)
		{
			case DisplayMode.None:
				for (int i = 0, n = m_cards.Count; i < n; i++) {
					m_cards[i].SetRttEnable(false);
				}
				m_waitingList.Clear();
				DestroyAllRtt();
				break;

			case DisplayMode.ExeptInfinites:
			case DisplayMode.All:
				m_waitingList.Clear();
				// Coming from None the cards had Rtt disabled and must enable it; between the two
				// other modes each card only re-evaluates whether it uses Rtt.
				if (previousMode == DisplayMode.None) {
					for (int i = 0, n = m_cards.Count; i < n; i++) {
						m_cards[i].SetRttEnable(true);
					}
				} else {
					for (int i = 0, n = m_cards.Count; i < n; i++) {
						m_cards[i].UpdateUseRttState(CardView.RttReason.ModeChanged);
					}
				}		
				break;
		}
	}

	public bool AddCreatedCard(CardView cardView) {
		// Duplicates are refused with false so a card is never tracked twice.
		if (m_cards.Contains(cardView)) {
			Debug.LogErrorFormat("[CardRttManager] trying to add a card twice: {0}", cardView.name);
			return false;
		}

		if (Mode != DisplayMode.None) {
			cardView.SetRttEnable(true); 
		}
		m_cards.Add(cardView);

		return true;
	}

	public bool RemoveDestroyedCard(CardView cardView) {
		if (!m_cards.Contains(cardView)) {
			Debug.LogErrorFormat("[CardRttManager] trying to remove non added card: {0}", cardView.name);
			return false;
		}

		cardView.SetRttEnable(false);
		m_cards.Remove(cardView);

		// The last card leaving frees every pooled texture, not just its own.
		if (m_cards.Count == 0) {
			DestroyAllRtt();
		}
		
		return true;
	}
	
	public bool AddToRenderQueue(CardView card) {
		// In mission screen (camp, victory, defeat), cards don't have card so we exit
		if (card.TradingCard == null) { return false; }

		// A card queued twice is rendered once; false tells the caller it was already waiting.
		if (!m_waitingList.Contains(card)) {
			m_waitingList.Add(card);
			return true;
		}

		return false;
	}

	public bool RemoveFromRenderQueue(CardView card) {
		return m_waitingList.Remove(card);
	}

	public void ReleaseRenderTexture(CardView card) {
		if (card.Rtt != null) {
			// Cards share RenderTexture so each RenderTextures are stored in a Stack with the size for it's CardType as key
			m_cardsForRender[card.TradingCard.CardType].rttPool.ReleaseItem(card.Rtt);
			
			// To remove the edge, we make the RenderTexture entierly transparent when Release
			card.Rtt.DiscardContents();

			// We must remove the RenderTexture reference or the clear will clean the RenderTexture and we loose our transparent content
			card.RttRenderImage.texture = null;
		}
	}

	private void Render(CardView cardView)
	{
		// Render reads TradingCard data and the pool by CardType, so a card without an instance
		// cannot be rendered.
		if (cardView.CardInstance == null) {
			Debug.LogWarningFormat("[CardImposterManager] cannot Rtt, card has no cardInstance: {0}", cardView.gameObject.name);
			return;
		}
				
		// Get the right card prefab and necessary variable for Rtt (textureSize and cardSize)
		CardForRender cardForRender = GetCardToRender(cardView);
		CardViewRttableDisplay card = cardForRender.cardRttableDisplay;

		// Setup card
		card.SetCardInstance(cardView.TradingCard);
		card.SetDescription(cardView.Description);
		card.SetActionPoints(cardView.Ap, cardView.TradingCard.CardData);

		// The cast assumes CardType.Summon always carries SummonCardData.
		if (cardView.TradingCard.CardType == CardType.Summon) {
			SummonCardData summonCard = (SummonCardData) cardView.TradingCard.CardData;
			card.SetMovementPoints(cardView.Mp, summonCard);
			card.SetAttackPoints(cardView.At, summonCard);
			card.SetLifePoints(cardView.Hp, summonCard);
			card.SetSilenced(cardView.IsSilenced);
			card.SetFamilies(cardView.Families);
		}

		// Display Card
		cardForRender.setVisible(true);

		// Refresh RenderTexture
		m_lastRenderedRtt = cardView.Rtt;
		if (m_lastRenderedRtt == null) {
			bool newlyCreated;
			m_lastRenderedRtt = cardForRender.rttPool.GetFreeItem(out newlyCreated);
		}

		// A pooled texture may have been lost in the background, so it is recreated before the
		// camera writes to it.
		if (!m_lastRenderedRtt.IsCreated()) 
		{
			m_lastRenderedRtt.Create();
			Debug.LogFormat("[CardRttManager] Render texture is not in created state, re-create it: {0}", m_lastRenderedRtt.name);
		}

		// Render card
		m_camera.targetTexture = m_lastRenderedRtt;
		m_camera.Render();
		m_camera.targetTexture = null;

		// Apply texture
		cardView.ApplyRttTexture(m_lastRenderedRtt, cardForRender.size);

		// The display is hidden again at once because one display per CardType is shared by every
		// card of that type.
		cardForRender.setVisible(false);

		card.DisposeImagesRef();
    }

	/// <summary>
	/// Return associated cardRttableDisplay, if not exist create it, instantiate it and store Ref
	/// </summary>
	/// <param name="card"></param>
	/// <returns></returns>
	private CardForRender GetCardToRender(CardView card) {
		CardInstance cardInstance = card.CardInstance;

		CardForRender cardForRender;
		// If card not exist create it
		if (!m_cardsForRender.TryGetValue(cardInstance.TradingCard.CardType, out cardForRender)) 
		{
			CardView cardPrefab = OmgMain.PrefabFactory.GetCardPrefab(cardInstance.TradingCard.CardType);
			CardViewRttableDisplay cardRttableDisplayRef = cardPrefab.RttableDisplay;

			CardViewRttableDisplay cardRttableDisplayInstance = (CardViewRttableDisplay) Instantiate(
				cardRttableDisplayRef, m_canvas.transform, false
				);

			cardRttableDisplayInstance.gameObject.layer = Layer;

			Bounds bounds = (cardRttableDisplayInstance.transform as RectTransform).getChildrenLocalBounds();
			
			// Get local center of the local card bounds
			Vector3 offset = -Vector3.Scale(bounds.center, cardRttableDisplayInstance.transform.lossyScale);
			
			// Take bound with of 1st card and resize it and it's children
			Vector3 cardSize = new Vector2(Mathf.CeilToInt(bounds.size.x), Mathf.CeilToInt(bounds.size.y));

			// Width follows the card's aspect ratio so the texture is not stretched.
			float ratio = cardSize.x / cardSize.y;
			Vector3 textureSize = new Vector2((int)(m_textureSize * ratio), m_textureSize);
			
			// Save at half size to reduce aliasing effect, so a TextureSize of 100 means 50x50 in scene
			float cardScale = textureSize.y / cardSize.y;
			cardRttableDisplayInstance.transform.localScale = new Vector3(cardScale, cardScale, cardScale);

			// Apply offset and Resize
			cardRttableDisplayInstance.transform.localPosition = new Vector3(offset.x, offset.y, 0) * cardScale;

			// Resize normal materials in the same way than shadow materials
			// Exclude Shadow component Graphic Parent gameObject where text and decoration live
			var materialGraphics = cardRttableDisplayInstance.gameObject.GetComponentsInChildren<Graphic>(true);
			for (int i = 0; i < materialGraphics.Length; ++i) {
				if (materialGraphics[i].gameObject != cardRttableDisplayInstance.Shadow.gameObject) {
					materialGraphics[i].material = m_material;
				} else {
					materialGraphics[i].material = m_shadowMaterial;
				}
			}

			// Each Shadow gets its own material copy because colour, distance and scale differ per
			// shadow.
			var shadows = cardRttableDisplayInstance.gameObject.GetComponentsInChildren<Shadow>(true);
			for (int i = 0; i < shadows.Length; ++i)
			{
				Shadow s = shadows[i];
				Material m = new Material(m_textShadowMaterial);
				m.name = m_textShadowMaterial.name + "_" + i;

				m.SetColor(_ShadowColor, s.effectColor);
				m.SetFloat(_ShadowX, s.effectDistance.x);
				m.SetFloat(_ShadowY, s.effectDistance.y);
				
				// The scale factor lets the shader apply shadow distance in the enlarged space of
				// the display.
				m.SetVector(_ShadowWorldScaleFactor, Vector3.one * cardScale);
				
				s.gameObject.GetComponent<Graphic>().material = m;

				// Because Unity shadow addition make Rtt an empty rrectangle we destroy it
				// and add their properties directly to the material
				Destroy(s);
			}
			
			cardForRender = new CardForRender();
			cardForRender.cardRttableDisplay	= cardRttableDisplayInstance;
			cardForRender.canvasGroup			= cardRttableDisplayInstance.gameObject.AddComponent<CanvasGroup>();
			cardForRender.size					= cardSize;

			cardForRender.rttPool = new ObjectPool<RenderTexture>();
			// Captures this CardType's textureSize; CreateRtt still reads the quality setting each
			// time a texture is made.
			cardForRender.rttPool.CreateItem = () => { return CreateRtt((int) textureSize.x, (int) textureSize.y); };
			
			cardForRender.setVisible(false);

			m_cardsForRender.Add(cardInstance.TradingCard.CardType, cardForRender);

			Debug.LogFormat("[CardRttManager] Create card for render: {0}", cardInstance.TradingCard.CardType);
		}
		
		// Redundant lookup after creation; the TryGetValue result is already the same entry.
		cardForRender = m_cardsForRender[cardInstance.TradingCard.CardType];
		
		return cardForRender;
	}

	private void Setup() {
		// Create a specific Camera that only render layer "CardRtt" and clear background to transparent
		GameObject cameraContainer = new GameObject("CardImposterCamera");
		m_camera = cameraContainer.AddComponent<Camera>();
		m_camera.transform.SetParent(this.transform, false);
		// Kept inactive so it only renders through the explicit Render call.
		m_camera.gameObject.SetActive(false);

		m_camera.orthographic = true;
		m_camera.clearFlags = CameraClearFlags.SolidColor;
		// Alpha 0 background keeps the area around the card transparent in the texture.
		m_camera.backgroundColor = new Color(1,1,1,0);

		// Set all rendering, camera, shadow stuffs as non existent
		m_camera.renderingPath = RenderingPath.UsePlayerSettings;
		m_camera.depthTextureMode = DepthTextureMode.None;
		m_camera.useOcclusionCulling = false;
		m_camera.hdr = false;

		// Activate only the bit for the specified layer, Layer = LayerID not BitMask
		m_camera.cullingMask = 1 << Layer;
		m_camera.gameObject.layer = Layer;

		// Half okay for perfect square
		m_camera.orthographicSize = m_textureSize / 2f;

		// Display the card on a Canvas, we use homemade worldCam because there 
		GameObject canvasContainer = new GameObject("CardImposterCanvas");
		m_canvas = canvasContainer.AddComponent<Canvas>();
		m_canvas.transform.SetParent(this.transform, false);
		// Places the canvas 100 units in front of the camera, inside its default clip range.
		m_canvas.transform.localPosition = Vector3.forward * 100;

		m_canvas.renderMode = RenderMode.WorldSpace;
		m_canvas.worldCamera = m_camera;
		m_canvas.gameObject.layer = Layer;

		// CardImposter are not inside layout, but we don't want a viewport scaled canvas
		m_canvas.transform.localScale = Vector3.one;
	}

	private RenderTexture CreateRtt(int width, int height) {
	
		// We don't want to consume more RAM when the DeviceQuality is low!
		// For now QualityLevel is applied to the width and height, but we could create rtt
		// at a quality less than the actual game quality setting
		float qualityPercent = 1f / (QualitySettings.masterTextureLimit + 1);
		width = Mathf.RoundToInt(qualityPercent * width);
		height = Mathf.RoundToInt(qualityPercent * height);

		// Create a RenderTexture with correct size with no depth (no stencil) and ARGB32 color format
		RenderTexture rtt = new RenderTexture(width, height, 0, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Default);
		
		rtt.name = "Rtt " + m_rttCount;
		rtt.generateMips = false;
		rtt.useMipMap = false;
		// Keeps the texture from being freed by unused asset unloading while cards still show it.
		rtt.hideFlags = HideFlags.DontUnloadUnusedAsset;

		rtt.Create();

		m_rttCount++;

		return rtt;
	}

	private void DestroyAllRtt()
	{
		Debug.Log("[CardRttManager] destroy all Rtt");

		for (int i = 0, n = m_cards.Count; i < n; i++) {
			if (m_cards[i].Rtt != null) {
				// To remove the edge, we make the RenderTexture entierly transparent before Release
				m_cards[i].Rtt.DiscardContents();
				// References are cleared so the card images no longer point at textures about to
				// be destroyed.
				m_cards[i].RttRenderImage.texture = null;
				m_cards[i].RttRenderImage.gameObject.SetActive(false);
			}
		}

		foreach (KeyValuePair<CardType, CardForRender> entry in m_cardsForRender) {
			ObjectPool<RenderTexture> pool = entry.Value.rttPool;
			// Everything is returned to the free list first so every texture, in use or not, is
			// released and destroyed.
			pool.ReleaseAllItem();

			for (int i = 0; i < pool.FreeList.Count; ++i)
			{
				pool.FreeList[i].Release();
				Destroy(pool.FreeList[i]);
			}
			pool.FreeList.Clear();
		}

		// Counter only names textures; restarting it can reuse names after a rebuild.
		m_rttCount = 0;
		m_lastRenderedRtt = null;
	}

}
