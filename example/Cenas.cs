// The engine's part: builds the scenes as Unity loads them (scene 0 the menu, any other one level
// layout) and makes the contacts that its physics would. Art and sounds are blank placeholders.
using UnityEngine;

public static class Cenas
{
	/// <summary>
	/// Program and the tests pass this to Engine.builder, and Engine.Load calls it after emptying
	/// the scene and setting loadedLevel. Any index other than 0, negatives included, builds the
	/// same level, so Load(2) gives the layout of Load(1).
	/// </summary>
	public static void Monta(int cena)
	{
		if (cena == 0)
			Menu();
		else
			Fase();
	}

	// The player object: the active one tagged "Player".
	public static GameObject Jogador() => Engine.objects.Find(o => o.activeSelf && o.tag == "Player");

	// Frames for that many seconds of the fixed step.
	public static void Espera(float segundos)
	{
		// The time is rounded to whole frames: 0.5 s / 0.02 gives 25 frames, and 0 or a negative
		// time gives none. Each frame adds step × timeScale to the clock, so with timeScale 0
		// frames still run but no time passes.
		for (int i = (int)System.Math.Round(segundos / Engine.step); i > 0; i--)
			Engine.Frame();
	}

	// The player object and the other one each get OnTriggerEnter and OnCollisionEnter.
	public static void Toca(string nome)
	{
		GameObject jogador = Jogador();
		GameObject outro = GameObject.Find(nome);
		// An inactive player or target gets no contact at all. This happens, for example, while a
		// cannon holds the player.
		if (jogador == null || outro == null)
			return;
		// Both directions are sent, player first, so scripts on either side see the other object's
		// collider.
		Contato(jogador, outro);
		Contato(outro, jogador);
	}

	static void Contato(GameObject a, GameObject b)
	{
		// This is null when b has no Collider, and that null is what the scripts receive.
		Collider colisor = (Collider)b.transform.GetComponent(typeof(Collider));
		a.SendMessage("OnTriggerEnter", colisor);
		// Each component that has a public method of that name is called through reflection.
		// Components without one are skipped.
		a.SendMessage("OnCollisionEnter", new Collision { collider = colisor });
	}

	/// <summary>
	/// Fields set here are in place before the first frame runs Awake and Start, because
	/// AddComponent does not call either one.
	/// </summary>
	static void Menu()
	{
		new GameObject("controle_inicial").AddComponent<controle_inicial>().free = true;
		GameObject s = new GameObject("save");
		s.AddComponent<LibraFases>();
		s.AddComponent<save>();
		new GameObject("totalEstrelas").AddComponent<totalEstrelas>();
		new GameObject("cadeado_fase2").AddComponent<cadeado_fase>().num_fase = 2;
		new GameObject("cadeado_fase3").AddComponent<cadeado_fase>().num_fase = 3;
		cadeado_mundos mundo = new GameObject("cadeado_mundo2").AddComponent<cadeado_mundos>();
		// totalEstrelas counts the stars of levels before fases. With fases 4 and code 4 on levels
		// 1 to 3, that is 9 stars, which meets both thresholds.
		mundo.estrelas_para_liberar = 6;
		mundo.fases_para_liberar = 4;
		GameObject texto = new GameObject("contEstrelas");
		texto.AddComponent<TextMesh>();
		contEstrelas contador = texto.AddComponent<contEstrelas>();
		contador.primeira_fase = 1;
		contador.ultima_fase = 4;
		// The tests expect "7/9" for codes 4, 3, 2 and 1 on levels 1 to 4.
		contador.texto_adicional = "/9";
	}

	/// <summary>
	/// controle, pause, save, tempo and extintor share one object and pass state to each other
	/// through their statics.
	/// </summary>
	static void Fase()
	{
		GameObject central = Objeto("controle");
		central.AddComponent<AudioSource>();
		controle ctl = central.AddComponent<controle>();
		central.AddComponent<pause>();
		central.AddComponent<save>();
		central.AddComponent<tempo>();
		central.AddComponent<extintor>();
		// A record of 1:30, read next to the 3-shot record.
		ctl.recordTempo = new[] { 1, 30 };
		ctl.recordDisparos = 3;
		ctl.telaFinal = Objeto("telaFinal", 0, 0, true);
		ctl.tela_fim_especial = Objeto("tela_fim_especial", 0, 0, true);
		// Inactive until there are no lives, so adiciona_vida's Awake (the boos) runs when it shows.
		ctl.telaAnuncio = Objeto("telaAnuncio");
		ctl.telaAnuncio.SetActive(false);
		ctl.telaAnuncio.AddComponent<AudioSource>();
		ctl.telaAnuncio.AddComponent<adiciona_vida>().somVaias = new AudioClip();
		ctl.display_vidas = new[] { Objeto("vida1"), Objeto("vida2"), Objeto("vida3") };
		ctl.somAplausos = new AudioClip();
		ctl.texto = new GUIStyle();

		GameObject camera = Objeto("Main Camera", 0, 0);
		camera.transform.position.z = -10;
		// Camera.main finds the camera by this tag, and the object also needs its Camera
		// component.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		// Engine.Frame runs every Start before any Update, so daveScript.Start sets the target
		// before this first Update reads it.
		camera.AddComponent<SmoothFollow2D>();
		Objeto("botaoReset").AddComponent<Reset>();
		Objeto("dispara").AddComponent<dispara>();
		// daveScript's reset moves the player here, and the checkpoint cannon moves this point to
		// itself.
		Objeto("SpawnPoint");
		GameObject dave = MontaJogador(true);
		// The prefab copy stays out of the scene and is what the cannons copy. The second copy is
		// the player that Jogador finds.
		MontaJogador(false);

		canhao checkPoint = MontaCanhao("canhao1", 5, 0, dave);
		checkPoint.checkPoint = true;
		checkPoint.recarga_extintor = true;
		canhao bonus = MontaCanhao("canhao2", 10, 3, dave);
		bonus.invisivel = true;
		bonus.pavil = true;
		bonus.tempoPavil = 1;
		bonus.dispara_bolhas = true;
		GameObject meta = Objeto("meta", 15, 0);
		meta.tag = "Finish";
		// Contato passes this Collider to daveScript.OnTriggerEnter, which reads the Finish tag
		// through it.
		meta.AddComponent<Collider>();

		GameObject chave = Objeto("botao", 8, -2);
		chave.AddComponent<AudioSource>();
		chave.AddComponent<Collider>();
		botao interruptor = chave.AddComponent<botao>();
		interruptor.bloqueio = Objeto("bloqueio", 9, -2);
		interruptor.temporizado = true;
		// The tests expect bloqueio to leave the scene at a hit and to return after 3 s.
		interruptor.tempo = 3;
		interruptor.som = new AudioClip();
		interruptor.buzzer = new AudioClip();

		GameObject et = Objeto("ET", 12, 5);
		et.AddComponent<Animator>();
		et.AddComponent<AudioSource>();
		ET torre = et.AddComponent<ET>();
		torre.cano = et;
		// A prefab, so the turret's copies are named "laser(Clone)".
		torre.laser = Objeto("laser", 0, 0, true);
		torre.laser.AddComponent<Rigidbody>();
		torre.som = new AudioClip();

		cria_meteoros meteoros = Objeto("meteoros", 20, 0).AddComponent<cria_meteoros>();
		meteoros.meteoros = new[] { Objeto("meteoro", 0, 0, true) };
		meteoros.meteoros[0].AddComponent<Rigidbody>();
		// The tests expect a push between 100 and 200 along minus right, from a height within
		// distancia 5 of this spawner.
		meteoros.velocidade = new Vector2(100, 200);
		meteoros.distancia = 5;
		meteoros.intervalo = new Vector2(1, 3);
		cria_nuvens nuvens = Objeto("nuvens", 20, 8).AddComponent<cria_nuvens>();
		nuvens.nuvens = new[] { Objeto("nuvem", 0, 0, true) };
		nuvens.distancia = 3;
		// From y 8 with distancia 3, the tests expect heights from 5 to 11.
		nuvens.intervalo = new Vector2(2, 4);

		Objeto("autodestruir").AddComponent<autodestruir>().tempo = 3;
		GameObject fundo = Objeto("b");
		fundo.AddComponent<Renderer>();
		fundo.AddComponent<b>().layer = "Frente";
		Objeto("anucio_externo").AddComponent<anucio_externo>();
		Objeto("carrega_web").AddComponent<carrega_web>();
		Objeto("c").AddComponent<c>();
		GameObject display = Objeto("carga_extintor");
		display.AddComponent<SpriteRenderer>();
		carga_extintor carga = display.AddComponent<carga_extintor>();
		carga.cargas_extintor = new Sprite[10];
		for (int i = 0; i < carga.cargas_extintor.Length; i++)
			carga.cargas_extintor[i] = new Sprite { name = "carga" + (i + 1) };
	}

	/// <summary>
	/// A prefab is not in Engine.objects, so Find and Jogador never return it.
	/// </summary>
	static GameObject Objeto(string nome, float x = 0, float y = 0, bool prefab = false)
	{
		GameObject o = new GameObject(nome, prefab);
		o.transform.position = new Vector3(x, y, 0);
		return o;
	}

	static GameObject MontaJogador(bool prefab)
	{
		GameObject dave = Objeto("dave", 0, 0, prefab);
		// Jogador finds the player by this tag, and the cannon's copies keep it.
		dave.tag = "Player";
		dave.AddComponent<Rigidbody>();
		dave.AddComponent<Collider>();
		dave.AddComponent<daveScript>();
		return dave;
	}

	// A cannon that is its own boca, with three image renderers kept as art out of the scene.
	static canhao MontaCanhao(string nome, float x, float y, GameObject dave)
	{
		GameObject g = Objeto(nome, x, y);
		g.AddComponent<Animator>();
		g.AddComponent<AudioSource>();
		g.AddComponent<Collider>();
		canhao k = g.AddComponent<canhao>();
		k.canhaoImg1 = Objeto(nome + "_img1", x, y, true).AddComponent<Renderer>().transform;
		k.canhaoImg2 = Objeto(nome + "_img2", x, y, true).AddComponent<Renderer>().transform;
		k.canhaoImg3 = Objeto(nome + "_img3", x, y, true).AddComponent<Renderer>().transform;
		k.dave = dave;
		// The cannon is its own boca, so shots start from the cannon object.
		k.boca = g;
		k.velocidade = 90;
		// The tests expect a shot's velocity to equal the cannon's up × 500.
		k.forcaDisparo = 500;
		k.fumaca_azul = Objeto("fumaca_azul", 0, 0, true);
		k.bonusTempo = Objeto("bonusTempo", 0, 0, true);
		// Prefabs the cannon copies, found as "fumaca_azul(Clone)" and "bolhas(Clone)".
		k.bolhas = Objeto("bolhas", 0, 0, true);
		k.somDisparo = new AudioClip();
		k.somEntrada = new AudioClip();
		k.somEspecial = new AudioClip();
		return k;
	}
}
