/*
 * Implements an on-screen touch joystick. Start sizes and places a square pad from pixel or
 * screen-percentage settings, or, with dinamikKonumlandir, defers placement until a finger lands.
 * Update claims a single finger by its fingerId and follows it until that finger leaves
 * Input.touches, then clears sonuc and fades a dynamic pad out. JoystickKimildat turns the finger
 * position into sonuc, which has length up to 1 and is positive for up and right; KameraHareket
 * and KupHareket read sonuc every frame. OnGUI draws the knob at joystickGorunumRect with the
 * faded alpha.
 */
using UnityEngine;

public enum HareketModu
{
	XveY,
	SadeceX,
	SadeceY,
}

public enum ReferansNoktasi
{
	SolAlt,
	SolUst,
	SagAlt,
	SagUst,
}

[System.Serializable]
public class Joystick : MonoBehaviour
{
	public Texture2D joystickTexture;
	public int id;
	public int joystickEbat=128;
	public int hareketAlaniYaricap=128;
	/// <summary>
	/// These hold the size and radius actually used at runtime, resolved once in Start from the
	/// pixel or percentage settings.
	/// </summary>
	private int joystickEbatUsage;
	private int hareketAlaniYaricapUsage;
	public float joystickEbatYuzde=15;
	public float hareketAlaniYaricapYuzde=15;
	
	public HareketModu hareketEkseni;
	public ReferansNoktasi referansNoktasi;
	public bool yuzdeSistemiKullanEbat;
	public bool yuzdeEbatYatayMi;
	public bool dinamikKonumlandir;
	
	public bool yuzdeSistemiKullanUzaklik=true;
	public int yatayBoslukPixel=128;
	public int dikeyBoslukPixel=128;
	public float yatayBoslukYuzde=15;
	public float dikeyBoslukYuzde=15;
	
	/// <summary>
	/// joystickRect is the pad's resting rect in GUI coordinates, where y grows downward from the
	/// top, and touches are tested against it. joystickGorunumRect is where the knob is drawn, and
	/// JoystickKimildat moves it.
	/// </summary>
	public Rect joystickRect;
	private Rect joystickGorunumRect;
	
	private Vector2 merkezNoktasi;
	
	[HideInInspector]
	public Vector2 sonuc= Vector2.zero;
	private float gorunurluk=1;
	
	/// <summary>
	/// A value of -1 means no finger owns the joystick; otherwise this holds the owning touch's
	/// fingerId.
	/// </summary>
	private int parmakId=-1;
	
	public void Start()
	{
		if (!dinamikKonumlandir) {
			int ebat = 0;
			int hareketAlaniYaricap_ = 0;
			
			if (yuzdeSistemiKullanEbat)
				if (yuzdeEbatYatayMi) {
				// With percentages, a 15% setting on a 1080 wide screen gives a 162 pixel
				// joystick.
				ebat = (int)(Screen.width * joystickEbatYuzde / 100);
				hareketAlaniYaricap_ = (int)(Screen.width * hareketAlaniYaricapYuzde / 100);
			}
				else {
				// Height-based percentages keep the pad the same fraction of the screen in both
				// orientations.
				ebat = (int)(Screen.height * joystickEbatYuzde / 100);
				hareketAlaniYaricap_ = (int)(Screen.height * hareketAlaniYaricapYuzde / 100);
			}
			else {
				ebat = joystickEbat;
				hareketAlaniYaricap_ = hareketAlaniYaricap;
			}
			
			int yatayBosluk_ = 0;
			int dikeyBosluk_ = 0;
			
			if (yuzdeSistemiKullanUzaklik) {
				yatayBosluk_ = (int)(Screen.width * yatayBoslukYuzde / 100);
				dikeyBosluk_ = (int)(Screen.height * dikeyBoslukYuzde / 100);
			}
			else {
				yatayBosluk_ = yatayBoslukPixel;
				dikeyBosluk_ = dikeyBoslukPixel;
			}
			
			// Example on a 1920x1080 screen with 15% spacing and a 162 pixel pad at SolAlt: x =
			// 288 and y = 1080 - 162 - 162 = 756. The final else covers SagUst.
			if (referansNoktasi == ReferansNoktasi.SolAlt)
				joystickRect = new Rect(yatayBosluk_, Screen.height - dikeyBosluk_ - ebat, ebat, ebat);
			else if (referansNoktasi == ReferansNoktasi.SolUst)
				joystickRect = new Rect(yatayBosluk_, dikeyBosluk_, ebat, ebat);
			else if (referansNoktasi == ReferansNoktasi.SagAlt)
				joystickRect = new Rect(Screen.width - yatayBosluk_ - ebat, Screen.height - dikeyBosluk_ - ebat, ebat, ebat);
			else
				joystickRect = new Rect(Screen.width - yatayBosluk_ - ebat, dikeyBosluk_, ebat, ebat);
			
			joystickGorunumRect = joystickRect;
			// ebat / 2 is integer division, so for an odd size the centre is rounded down.
			merkezNoktasi = new Vector2(joystickRect.x + ebat / 2, joystickRect.y + ebat / 2);
			joystickEbatUsage = ebat;
			
			hareketAlaniYaricapUsage = hareketAlaniYaricap_;
		}
		else {
			// Dynamic mode uses only the pixel sizes, and the rect is built at the first touch.
			joystickEbatUsage = joystickEbat;
			hareketAlaniYaricapUsage = hareketAlaniYaricap;
			gorunurluk = 1;
			joystickGorunumRect = new Rect();
		}
	}
	
	public void Update()
	{
		bool dokunuluyor = false;
		
		// A finger can claim the joystick only in its Began phase. Once a finger is claimed, all
		// other touches are ignored.
		foreach (Touch dokunma in Input.touches) {
			if (parmakId == -1) {
				if (dokunma.phase == TouchPhase.Began) {// Joystick işaretlendiyse.
					if (dinamikKonumlandir) {// Dokunulan noktaya Joystick'i konumlandır. Buda sadece dinanik konum etkinse geçerlidir.
						// Touch y is flipped into GUI space here, although only x decides which
						// half of the screen a pad may appear on.
						if (JoystickOlusturulsunMu(new Vector2(dokunma.position.x, Screen.height - dokunma.position.y))) {
							parmakId = dokunma.fingerId;
							dokunuluyor = true;
							
							// The pad is centred on the touch point, and its centre becomes the
							// stick's zero position.
							joystickRect = new Rect((dokunma.position.x) - joystickEbatUsage / 2, Screen.height - dokunma.position.y - joystickEbatUsage / 2, joystickEbatUsage, joystickEbatUsage);
							joystickGorunumRect = joystickRect;
							merkezNoktasi = new Vector2(dokunma.position.x, joystickRect.y + joystickEbatUsage / 2);
						}
					}
					else if (joystickRect.Contains(new Vector2(dokunma.position.x, Screen.height - dokunma.position.y))) {
						parmakId = dokunma.fingerId;
						// On a fixed pad, the first contact already deflects the knob.
						JoystickKimildat(dokunma.position);
						dokunuluyor = true;
					}
				}
			}
			else if (parmakId == dokunma.fingerId) {
				// Any phase of the owning finger keeps ownership, but only Moved updates sonuc, so
				// a stationary finger holds its last value.
				dokunuluyor = true;
				
				if (dokunma.phase == TouchPhase.Moved)
					JoystickKimildat(dokunma.position);
			}
		}
		
		// The joystick is released once the owning finger no longer appears in Input.touches.
		if (!dokunuluyor) {
			parmakId = -1;
			sonuc = Vector2.zero;
			joystickGorunumRect = joystickRect;
			if (dinamikKonumlandir) {
				// Alpha changes by 5 per second, so a dynamic pad fades fully in or out in 0.2 s;
				// fixed pads stay opaque.
				gorunurluk -= Time.deltaTime * 5;
				if (gorunurluk < 0)
					gorunurluk = 0;
			}
		}
		else {
			if (dinamikKonumlandir) {
				gorunurluk += Time.deltaTime * 5;
				if (gorunurluk > 1)
					gorunurluk = 1;
			}
		}
	}
	
	public void JoystickKimildat(Vector2 pozisyon)
	{
		// SadeceX pins y to the centre, which is already in GUI space. Otherwise the touch y is
		// flipped from bottom-up to top-down.
		if (hareketEkseni == HareketModu.SadeceX)
			pozisyon.y = merkezNoktasi.y;
		else
			pozisyon.y = Screen.height - pozisyon.y;
		
		if (hareketEkseni == HareketModu.SadeceY)
			pozisyon.x = merkezNoktasi.x;
		
		// The knob is clamped to the movement radius. Example: centre (200,800), radius 128, touch
		// at (400,800) gives distance 200, which is clamped to (328,800), so sonuc.x = 1.
		if (Vector2.Distance(pozisyon, merkezNoktasi) > hareketAlaniYaricapUsage) {
			Vector2 yon = (pozisyon - merkezNoktasi).normalized;
			pozisyon = merkezNoktasi + yon * hareketAlaniYaricapUsage;
		}
		
		joystickGorunumRect.x = pozisyon.x - joystickEbatUsage / 2;
		joystickGorunumRect.y = pozisyon.y - joystickEbatUsage / 2;
		// The y term is negated because GUI y grows downward, so dragging up gives a positive
		// sonuc.y.
		sonuc = new Vector2((pozisyon.x - merkezNoktasi.x) / hareketAlaniYaricapUsage, -(pozisyon.y - merkezNoktasi.y) / hareketAlaniYaricapUsage);
	}
	
	public bool JoystickOlusturulsunMu(Vector2 pozisyon)
	{
		// id 0 accepts the left half and id 1 the right half, both strictly; any other id, or a
		// touch exactly at the midpoint, creates nothing.
		return id == 0 ? pozisyon.x < Screen.width / 2 : id == 1 && pozisyon.x > Screen.width / 2;
	}
	
	public void OnGUI()
	{
		Color color = GUI.color;
		color.a = gorunurluk;
		GUI.color = color;
		GUI.DrawTexture(joystickGorunumRect, joystickTexture);
		// Alpha is reset to 1 after drawing so that later GUI drawing is not faded.
		color = GUI.color;
		color.a = 1;
		GUI.color = color;
	}
}
