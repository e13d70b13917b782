// The start: does the engine's part. It builds the menu (free edition), then plays one typed line
// a frame and prints the status after each; the page's calls print as they come.
using System;
using System.Linq;
using UnityEngine;

Engine.builder = Cenas.Monta;
Engine.Load(0);
Engine.Frame();
Console.WriteLine(Estado());
GameObject clicado = null;
string linha;
while ((linha = Console.ReadLine()) != null)
{
	string[] partes = linha.Trim().Split(' ', 2);
	string arg = partes.Length > 1 ? partes[1] : "";
	// A click's button comes up on the frame after it.
	clicado?.SendMessage("OnMouseUp");
	clicado = null;
	switch (partes[0])
	{
		case "key":
			Engine.Frame(arg);
			break;
		case "click":
			clicado = GameObject.Find(arg);
			clicado?.SendMessage("OnMouseDown");
			Engine.Frame();
			break;
		case "touch":
			Cenas.Toca(arg);
			Engine.Frame();
			break;
		case "page":
			GameObject.Find("c")?.SendMessage("Despausar", "");
			Engine.Frame();
			break;
		case "wait":
			Cenas.Espera(float.Parse(arg));
			break;
		case "load":
			Engine.Load(int.Parse(arg));
			Engine.Frame();
			break;
		default:
			Console.WriteLine("commands: key NAME, click OBJECT, touch OBJECT, page, wait SECONDS, load N");
			continue;
	}
	Console.WriteLine(Estado());
}

static string Estado()
{
	GameObject jogador = Cenas.Jogador();
	TextMesh contador = (TextMesh)GameObject.Find("contEstrelas")?.transform.GetComponent(typeof(TextMesh));
	SpriteRenderer display = (SpriteRenderer)GameObject.Find("carga_extintor")?.transform.GetComponent(typeof(SpriteRenderer));
	var ativos = Engine.objects.Where(o => o.activeSelf).GroupBy(o => o.name)
		.Select(g => g.Count() > 1 ? g.Key + " x" + g.Count() : g.Key);
	return $"scene {Application.loadedLevel} | lives {controle.vidas} | tempo {pause.tempo} pausado {pause.pausado}"
		+ $" | shots {controle.disparos} | clock {tempo.minutos}:{tempo.segundos:00} | fases {PlayerPrefs.GetInt("fases")}"
		+ $" | code {PlayerPrefs.GetInt(Application.loadedLevel.ToString("D3"))} | stars {totalEstrelas.total}"
		+ $" | counter {contador?.text} | extinguisher {display?.sprite?.name}"
		+ $" | player {jogador?.transform.position} v {jogador?.rigidbody.velocity}"
		+ $" | camera {Camera.main?.transform.position}" + $" | active: {string.Join(", ", ativos)}";
}
