/*
 * Drives each part of the game through the example's scenes by playing the engine and the player:
 * Cena resets what outlives a scene and builds it, Toca and Clica stand in for contacts and
 * clicks, and each is followed by at least one Engine.Frame so the scripts react. Every test
 * shares the engine's static scene list, clock, PlayerPrefs and Console.Out. For that reason the
 * tests run one at a time and begin with Cena. Pagina captures what the scripts print for the
 * hosting page so it can be checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each part of the game through the example's scenes, driven as the engine and the player would.
public class Jogos
{
	// A new player's machine (free edition unless antes says otherwise), then scene n's first frame.
	static void Cena(int n, Action antes = null)
	{
		// Engine.Load empties only the object list, so saved values and the scripts' statics carry
		// over from the last test unless they are reset here.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("free", 1);
		// A test that reaches zero lives leaves timeScale at 0, and with that value each later
		// frame would add no time.
		Time.timeScale = 1;
		pause.pausado = false;
		controle.disparos = 0;
		Reset.reset = false;
		daveScript.ligaTempo = false;
		// antes runs after the reset and before the build, so what it writes is already in place
		// when the first frame runs Awake and Start.
		antes?.Invoke();
		Engine.builder = Cenas.Monta;
		Engine.Load(n);
		Engine.Frame();
	}

	/// <summary>
	/// Find sees only active objects in the scene, so a missing or inactive name throws here
	/// instead of returning null.
	/// </summary>
	static T Acha<T>(string nome) where T : Component => (T)GameObject.Find(nome).transform.GetComponent(typeof(T));

	static void Toca(string nome)
	{
		Cenas.Toca(nome);
		Engine.Frame();
	}

	// OnMouseDown, then OnMouseUp after the frame.
	static void Clica(string nome)
	{
		// The object is held across the frame, so OnMouseUp still reaches it even if the frame
		// deactivates it. SendMessage does not check activeSelf.
		GameObject botao = GameObject.Find(nome);
		botao.SendMessage("OnMouseDown");
		Engine.Frame();
		botao.SendMessage("OnMouseUp");
	}

	/// <summary>
	/// The same answer from the page that the example's "page" command sends.
	/// </summary>
	static void Despausa() => GameObject.Find("c").SendMessage("Despausar", "");

	/// <summary>
	/// Unlike GameObject.Find, this also counts inactive objects.
	/// </summary>
	static List<GameObject> Todos(string nome) => Engine.objects.FindAll(o => o.name == nome);

	static string Pagina(Action acao)
	{
		TextWriter antes = Console.Out;
		StringWriter pagina = new StringWriter();
		Console.SetOut(pagina);
		try
		{
			acao();
		}
		finally
		{
			// Console.Out is put back in the finally block, so a failing action cannot leave later
			// output captured.
			Console.SetOut(antes);
		}
		return pagina.ToString();
	}

	/// <summary>
	/// A lock built directly into the running scene. Its scripts start on the next Engine.Frame, so
	/// each check first runs a frame.
	/// </summary>
	static GameObject Cadeado5()
	{
		GameObject cadeado = new GameObject("cadeado_fase5");
		cadeado.AddComponent<cadeado_fase>().num_fase = 5;
		return cadeado;
	}

	[Fact]
	public void Key_L_unlocks_every_level()
	{
		Cena(0);
		GameObject antes = Cadeado5();
		Engine.Frame();
		Assert.Contains(antes, Engine.objects);
		// The key counts as down only during this one frame.
		Engine.Frame("l");
		Assert.Equal(60, PlayerPrefs.GetInt("fases"));
		GameObject depois = Cadeado5();
		Engine.Frame();
		Assert.DoesNotContain(depois, Engine.objects);
	}

	[Fact]
	public void Menu_stores_the_edition()
	{
		Cena(0);
		Assert.Equal(1, PlayerPrefs.GetInt("free"));
		// The rebuilt menu starts with free = true again, and the flag is changed before its first
		// frame runs.
		Engine.Load(0);
		Acha<controle_inicial>("controle_inicial").free = false;
		Engine.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("free"));
	}

	/// <summary>
	/// totalEstrelas adds the stars of levels 1 to fases - 1. fases 4 with code 1 gives 3 × 1 = 3
	/// stars, which is under 6. fases 3 with code 4 gives 2 × 3 = 6 stars, but only 3 levels. fases
	/// 4 with code 4 gives 9 stars and 4 levels, so only that case removes the lock.
	/// </summary>
	[Theory]
	[InlineData(4, 1, true)]
	[InlineData(3, 4, true)]
	[InlineData(4, 4, false)]
	public void World_lock_goes_once_stars_and_levels_reach_it(int fases, int codigo, bool fica)
	{
		Cena(0, () =>
		{
			PlayerPrefs.SetInt("fases", fases);
			for (int fase = 1; fase <= 3; fase++)
				PlayerPrefs.SetInt(fase.ToString("D3"), codigo);
		});
		Assert.Equal(fica, GameObject.Find("cadeado_mundo2") != null);
	}

	[Fact]
	public void Star_counts_follow_the_stored_codes()
	{
		Cena(0, () =>
		{
			PlayerPrefs.SetInt("fases", 5);
			int[] codigos = { 4, 3, 2, 1, 4 };
			for (int fase = 1; fase <= 5; fase++)
				PlayerPrefs.SetInt(fase.ToString("D3"), codigos[fase - 1]);
		});
		Assert.Equal("7/9", Acha<TextMesh>("contEstrelas").text);
		// Levels 1 to 4 have codes 4, 3, 2 and 1, which give 3 + 2 + 2 + 1 = 8. Level 5 is left
		// out because fases is 5.
		Assert.Equal(8, totalEstrelas.total);
	}

	[Fact]
	public void Free_edition_shows_a_life_icon_a_life_and_stops_at_none_the_paid_one_neither()
	{
		Cena(1);
		GameObject[] icones = Acha<controle>("controle").display_vidas;
		controle.vidas = 1;
		Engine.Frame();
		Assert.Equal(new[] { true, false, false }, Array.ConvertAll(icones, i => i.activeSelf));
		controle.vidas = 0;
		Engine.Frame();
		Assert.Equal(0, Time.timeScale);
		Assert.False(pause.tempo);
		Assert.NotNull(GameObject.Find("telaAnuncio"));

		// Cena sets timeScale back to 1 after the stop in the free edition, and here the paid
		// edition must keep it.
		Cena(1, () => PlayerPrefs.SetInt("free", 0));
		icones = Acha<controle>("controle").display_vidas;
		controle.vidas = 0;
		Engine.Frame();
		Assert.All(icones, i => Assert.False(i.activeSelf));
		Assert.Equal(1, Time.timeScale);
		Assert.True(pause.tempo);
		Assert.Null(GameObject.Find("telaAnuncio"));
	}

	[Fact]
	public void Ad_screen_click_adds_lives_calls_the_page_and_pauses_until_it_answers()
	{
		Cena(1);
		controle.vidas = 0;
		Engine.Frame();
		string pagina = Pagina(() => Clica("telaAnuncio"));
		Assert.Equal(3, controle.vidas);
		Assert.Contains("page: ShowBanner()", pagina);
		Assert.Contains("page: SayHello(", pagina);
		Assert.Equal(1, Time.timeScale);
		Assert.False(pause.tempo);
		Despausa();
		Engine.Frame();
		// pause.Update sets tempo again only once pausado is cleared, and timeScale is still 1.
		Assert.True(pause.tempo);
	}

	[Fact]
	public void Escape_pauses_then_returns_to_the_menu()
	{
		Cena(1);
		Engine.Frame("escape");
		Assert.False(pause.tempo);
		Engine.Frame("escape");
		Assert.Equal(0, Application.loadedLevel);
		Assert.NotNull(GameObject.Find("controle_inicial"));
	}

	[Fact]
	public void Cannon_takes_the_player_turns_and_fires_a_new_one_along_its_up()
	{
		Cena(1);
		GameObject dave = Cenas.Jogador();
		Transform canhao1 = GameObject.Find("canhao1").transform;
		Toca("canhao1");
		Assert.DoesNotContain(dave, Engine.objects);
		Assert.Same(canhao1, SmoothFollow2D.target);
		// Each frame moves the camera 6% of the way (deltaTime 0.02 × 3) toward the cannon at x 5,
		// so it ends between the two positions.
		Assert.InRange(Camera.main.transform.position.x, 0.1f, 4.9f);
		Assert.Equal(canhao1.position, GameObject.Find("SpawnPoint").transform.position);
		Assert.NotNull(GameObject.Find("fumaca_azul(Clone)"));
		Engine.Frame("space");
		Assert.True(canhao1.up.x > 0);
		GameObject bola = Cenas.Jogador();
		// The new copy starts with no velocity, and the stub's AddForce only adds, so the result
		// is exactly up × forcaDisparo 500.
		Assert.Equal(canhao1.up * 500, bola.rigidbody.velocity);
		Assert.Equal(1, controle.disparos);
		Engine.Frame();
		Assert.Same(bola.transform, SmoothFollow2D.target);
	}

	[Fact]
	public void Checkpoint_shot_counts_in_controle_not_in_the_cannon()
	{
		Cena(1);
		Toca("canhao1");
		Engine.Frame("space");
		// 0.5 s is 25 frames before the player copy touches the cannon again.
		Cenas.Espera(0.5f);
		Toca("canhao1");
		Clica("dispara");
		// Reads the cannon's private estado field by reflection to get at the cannon's own count.
		Canhao estado = (Canhao)typeof(canhao).GetField("estado", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Acha<canhao>("canhao1"));
		Assert.Equal(2, controle.disparos);
		Assert.Equal(1, estado.disparos);
	}

	[Fact]
	public void Invisible_cannon_gives_its_bonus_once_fires_by_its_fuse_and_ends_specially()
	{
		Cena(1);
		Renderer imagem = (Renderer)Acha<canhao>("canhao2").canhaoImg1.GetComponent(typeof(Renderer));
		Assert.Equal(0.01f, imagem.material.color.a);
		float inicio = tempo.startTime;
		Toca("canhao2");
		Assert.Equal(1, imagem.material.color.a);
		// startTime moves on by 10 after the first touch, and the second touch must leave it
		// there.
		Assert.Equal(inicio + 10, tempo.startTime);
		// 1.1 s is past the fuse of 1 s set in Cenas.
		Cenas.Espera(1.1f);
		Assert.Equal(1, controle.disparos);
		Assert.NotNull(GameObject.Find("bolhas(Clone)"));
		Cenas.Espera(0.5f);
		Toca("canhao2");
		Assert.Equal(inicio + 10, tempo.startTime);
		// Fired by hand before its fuse: the fuse then fires nothing.
		Engine.Frame("space");
		Cenas.Espera(1.1f);
		Assert.Equal(2, controle.disparos);
		Assert.Single(Todos("dave(Clone)"));
		Toca("meta");
		Assert.NotNull(GameObject.Find("tela_fim_especial(Clone)"));
	}

	[Fact]
	public void Reset_sends_the_player_back_for_a_life_only_while_the_game_runs()
	{
		Cena(1);
		Toca("canhao1");
		Engine.Frame("space");
		Engine.Frame();
		GameObject bola = Cenas.Jogador();
		bola.transform.position = new Vector3(3, 3, 0);
		// Escape pauses the game, so the first reset click must not cost a life.
		Engine.Frame("escape");
		Clica("botaoReset");
		Assert.Equal(3, controle.vidas);
		Despausa();
		Clica("botaoReset");
		Assert.Equal(2, controle.vidas);
		Assert.Equal(GameObject.Find("SpawnPoint").transform.position, bola.transform.position);
		Assert.Null(GameObject.Find("botaoReset"));
		Cenas.Espera(0.5f);
		Toca("canhao1");
		Engine.Frame("space");
		Engine.Frame();
		Engine.Frame("left alt");
		Assert.Equal(1, controle.vidas);
	}

	[Fact]
	public void Goal_ends_the_level_stops_the_clock_and_unlocks_the_next()
	{
		Cena(1);
		Toca("meta");
		Assert.NotNull(GameObject.Find("telaFinal(Clone)"));
		Assert.False(tempo.contaTempo);
		Assert.Equal(2, PlayerPrefs.GetInt("fases"));
	}

	// Records: 3 shots and 1:30.
	[Theory]
	[InlineData(4, 91, 0, 1)]
	[InlineData(3, 91, 0, 2)]
	[InlineData(4, 90, 0, 3)]
	[InlineData(3, 90, 0, 4)]
	[InlineData(4, 91, 4, 4)]
	[InlineData(4, 90, 2, 4)]
	public void Star_code_from_shots_and_time_against_the_records(int disparos, int segundos, int guardado, int codigo)
	{
		Cena(1, () => PlayerPrefs.SetInt("001", guardado));
		controle.disparos = disparos;
		// The 0.5 s margin keeps the whole-second count off a boundary: after the next frame,
		// (int)(Time.time - startTime) is 91 or 90, so 91 reads as 1:31 against the record of
		// 1:30.
		tempo.startTime = Time.time - segundos - 0.5f;
		Engine.Frame();
		Toca("meta");
		Assert.Equal(codigo, PlayerPrefs.GetInt("001"));
	}

	[Fact]
	public void Clock_counts_from_the_first_frame_the_game_runs()
	{
		Cena(1, () => pause.pausado = true);
		// Paused, the game never runs, so tempo never starts its clock.
		Cenas.Espera(5);
		Assert.False(tempo.contaTempo);
		Despausa();
		// 62.5 s is 3125 frames. The clock starts on the first frame that runs, so the count is 62
		// s, which is 1:02.
		Cenas.Espera(62.5f);
		Assert.Equal(1, tempo.minutos);
		Assert.Equal(2, tempo.segundos);
	}

	[Fact]
	public void Extinguisher_display_shows_the_charge_once_recharged()
	{
		Cena(1);
		SpriteRenderer display = Acha<SpriteRenderer>("carga_extintor");
		Assert.Null(display.sprite);
		Toca("canhao1");
		Assert.Equal("carga10", display.sprite.name);
	}

	[Fact]
	public void Timed_switch_turns_itself_off_an_untimed_one_waits_for_the_next_hit()
	{
		Cena(1);
		Toca("botao");
		Assert.Null(GameObject.Find("bloqueio"));
		// 3.7 s is past the switch's 3 s.
		Cenas.Espera(3.7f);
		Assert.NotNull(GameObject.Find("bloqueio"));

		Cena(1);
		Acha<botao>("botao").temporizado = false;
		Toca("botao");
		Cenas.Espera(4);
		Assert.Null(GameObject.Find("bloqueio"));
		Toca("botao");
		Assert.NotNull(GameObject.Find("bloqueio"));
	}

	[Fact]
	public void Turret_fires_every_2_to_4_seconds_and_each_laser_goes_after_5()
	{
		Cena(1);
		// The turret has already fired on the first frame.
		GameObject primeiro = GameObject.Find("laser(Clone)");
		Cenas.Espera(2);
		Assert.Single(Todos("laser(Clone)"));
		Cenas.Espera(2.2f);
		Assert.Equal(2, Todos("laser(Clone)").Count);
		Cenas.Espera(1);
		Assert.DoesNotContain(primeiro, Engine.objects);
	}

	[Fact]
	public void Meteors_start_at_a_random_height_pushed_along_minus_right()
	{
		Cena(1);
		GameObject meteoro = GameObject.Find("meteoro(Clone)");
		// The spawner sits at height 0 with distancia 5, and velocidade 100 to 200 sets the speed.
		Assert.InRange(meteoro.transform.position.y, -5, 5);
		Assert.InRange(meteoro.rigidbody.velocity.x, -200, -100);
		Assert.Equal(0, meteoro.rigidbody.velocity.y);
	}

	[Fact]
	public void Clouds_start_at_a_random_height()
	{
		Cena(1);
		// The spawner sits at height 8 with distancia 3, so 5 to 11.
		Assert.InRange(GameObject.Find("nuvem(Clone)").transform.position.y, 5, 11);
	}

	[Fact]
	public void Self_destroying_object_goes_after_its_time()
	{
		Cena(1);
		GameObject objeto = GameObject.Find("autodestruir");
		// The object was built with tempo 3, so at 2.9 s it is still in the scene and by 3.1 s it
		// has gone.
		Cenas.Espera(2.9f);
		Assert.Contains(objeto, Engine.objects);
		Cenas.Espera(0.2f);
		Assert.DoesNotContain(objeto, Engine.objects);
	}

	[Fact]
	public void Sorting_layer_is_set()
	{
		Cena(1);
		Assert.Equal("Frente", Acha<Renderer>("b").sortingLayerName);
	}

	[Fact]
	public void External_ad_click_calls_the_page()
	{
		Cena(1);
		Assert.Contains("page: SayHello(", Pagina(() => Clica("anucio_externo")));
	}

	[Fact]
	public void Link_click_opens_it_through_the_page()
	{
		Cena(1);
		Assert.Contains("page: window.open(", Pagina(() => Clica("carrega_web")));
	}
}
