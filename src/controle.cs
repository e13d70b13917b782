/*
 * Per-level controller whose static fields are shared with other scripts. Start resets lives to 3,
 * hides botaoReset, copies the record fields into recTempo and recDisparos, and reads the free
 * flag. Update tracks screen size and handles Escape; in free mode it stops time and shows
 * telaAnuncio when lives run out and mirrors lives in display_vidas. When fim is set it shows an
 * end screen, unlocks the next level and grades the run into save.estrelas.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class controle : MonoBehaviour
{
	static controle()
	{
		controle.fim = false;
		controle.fim_especial = false;
		controle.disparos = 0;
		controle.largura = 0;
		controle.altura = 0;
		controle.daveEspecial = false;
		controle.anula_extintor = false;
	}
	[NonSerialized]public static bool fim;
	[NonSerialized]public static bool fim_especial;
	[NonSerialized]public static int disparos;
	[NonSerialized]public static float largura;
	[NonSerialized]public static float altura;
	[NonSerialized]public static GameObject botaoReset;
	[NonSerialized]public static int[] recTempo;
	[NonSerialized]public static int recDisparos;
	[NonSerialized]public static bool daveEspecial;
	[NonSerialized]public static bool anula_extintor;
	[NonSerialized]public static int vidas;
	public int[] recordTempo;
	public int recordDisparos;
	public GameObject telaFinal;
	public GameObject tela_fim_especial;
	public GameObject telaAnuncio;
	public GameObject[] display_vidas;
	public AudioClip somAplausos;
	public GUIStyle texto;
	bool stats;
	bool free;
	public controle()
	{
		this.stats = false;
		this.free = false;
	}
	public virtual void Start()
	{
		// A missing key reads as 0, so free stays false unless the stored value is 1.
		if (PlayerPrefs.GetInt("free") == 1)
		{
			this.free = true;
		}
		else if (PlayerPrefs.GetInt("free") == 0)
		{
			this.free = false;
		}
		pause.tempo = false;
		controle.vidas = 3;
		this.telaAnuncio.SetActive(false);
		tempo.contaTempo = false;
		controle.botaoReset = GameObject.Find("botaoReset");
		controle.daveEspecial = false;
		controle.botaoReset.SetActive(false);
		controle.recTempo = this.recordTempo;
		controle.recDisparos = this.recordDisparos;
	}
	public virtual void Update()
	{
		controle.largura = Screen.width;
		controle.altura = Screen.height;
		// The first Escape sets pause.pausado, and a second press while it is set loads scene 0.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (!pause.pausado)
			{
				pause.pausado = true;
			}
			else
			{
				Application.LoadLevel(0);
			}
		}
		if (this.free)
		{
			// In free mode pause.tempo is rewritten every frame from the life count, so it returns
			// to true while lives remain even if cleared elsewhere.
			if (controle.vidas <= 0)
			{
				Time.timeScale = 0;
				this.telaAnuncio.SetActive(true);
				pause.tempo = false;
			}
			else
			{
				Time.timeScale = 1;
				this.telaAnuncio.SetActive(false);
				pause.tempo = true;
			}
			// Counts outside 0 to 3, such as 6 after adiciona_vida adds three, match no branch and
			// leave the display as it was.
			if (controle.vidas == 0)
			{
				this.display_vidas[0].SetActive(false);
				this.display_vidas[1].SetActive(false);
				this.display_vidas[2].SetActive(false);
			}
			else if (controle.vidas == 1)
			{
				this.display_vidas[0].SetActive(true);
				this.display_vidas[1].SetActive(false);
				this.display_vidas[2].SetActive(false);
			}
			else if (controle.vidas == 2)
			{
				this.display_vidas[0].SetActive(true);
				this.display_vidas[1].SetActive(true);
				this.display_vidas[2].SetActive(false);
			}
			else if (controle.vidas == 3)
			{
				this.display_vidas[0].SetActive(true);
				this.display_vidas[1].SetActive(true);
				this.display_vidas[2].SetActive(true);
			}
		}
		else
		{
			this.display_vidas[0].SetActive(false);
			this.display_vidas[1].SetActive(false);
			this.display_vidas[2].SetActive(false);
		}
		if (controle.fim)
		{
			GameObject tela=null;
			((Component)this).audio.PlayOneShot(this.somAplausos);
			tempo.contaTempo = false;
			this.stats = true;
			// fim is cleared at once, so the end sequence runs for a single frame.
			controle.fim = false;
			if (controle.fim_especial)
			{
				tela = ((GameObject)UnityEngine.Object.Instantiate(this.tela_fim_especial, Camera.main.transform.position + new Vector3(0, 0, 5), new Quaternion(0, 0, 0, 0)));
				tela.transform.parent = ((Component)this).transform;
				controle.fim_especial = false;
			}
			else
			{
				UnityEngine.Object.Instantiate(this.telaFinal, Camera.main.transform.position + new Vector3(0, -3, 5), new Quaternion(0, 0, 0, 0));
			}
			// Unlocks the next level only if saved progress has not passed it: finishing level 4
			// with fases 4 saves 5.
			if (PlayerPrefs.GetInt("fases") <= Application.loadedLevel)
			{
				save.fases = Application.loadedLevel + 1;
				save.salvaFase = true;
			}
			// acimaDoTempo is true when the time exceeds the record minutes:seconds and
			// dentroDoTempo is its exact complement; with a 1:30 record, 1:31 is above and 1:30 is
			// within.
			bool acimaDoTempo = tempo.minutos >= controle.recTempo[0] && tempo.segundos > controle.recTempo[1] || tempo.minutos > controle.recTempo[0];
			bool dentroDoTempo = tempo.minutos < controle.recTempo[0] || tempo.minutos == controle.recTempo[0] && tempo.segundos <= controle.recTempo[1];
			// Grade 1 means over both records, 2 shots within but time over, 3 time within but
			// shots over, 4 both within; the checks on the saved grade keep a better one, so a
			// saved 2 and a run within time but over shots gives 4, and if no branch matches
			// save.estrelas keeps its previous value.
			if (controle.disparos > this.recordDisparos
				&& PlayerPrefs.GetInt(Application.loadedLevel.ToString("D3")) != 4
				&& PlayerPrefs.GetInt(Application.loadedLevel.ToString("D3")) != 2
				&& acimaDoTempo
				&& PlayerPrefs.GetInt(Application.loadedLevel.ToString("D3")) != 3)
			{
				save.estrelas = 1;
			}
			else if (controle.disparos <= this.recordDisparos
				&& acimaDoTempo
				&& PlayerPrefs.GetInt(Application.loadedLevel.ToString("D3")) != 3
				&& PlayerPrefs.GetInt(Application.loadedLevel.ToString("D3")) != 4)
			{
				save.estrelas = 2;
			}
			else if (controle.disparos > this.recordDisparos
				&& PlayerPrefs.GetInt(Application.loadedLevel.ToString("D3")) != 2
				&& PlayerPrefs.GetInt(Application.loadedLevel.ToString("D3")) != 4
				&& dentroDoTempo)
			{
				save.estrelas = 3;
			}
			else if ((controle.disparos <= this.recordDisparos || PlayerPrefs.GetInt(Application.loadedLevel.ToString("D3")) == 2)
				&& (dentroDoTempo || PlayerPrefs.GetInt(Application.loadedLevel.ToString("D3")) == 3))
			{
				save.estrelas = 4;
			}
			save.salvaPontos = true;
		}
	}
	public virtual void OnGUI()
	{
	}
}
