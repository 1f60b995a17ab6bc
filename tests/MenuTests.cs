/*
 * Covers the menus and screens outside play: the hero colour editor (Cores), the sound switches
 * (Audio with AudioOnOff), the pause menu (BotaoMenu), the end and credit screens, and the ads
 * (Anuncio, AdsRecompensado). Helpers build each one with the Image, Text and Renderer parts it
 * writes to. The tests steer them through PlayerPrefs keys such as Idioma, Vida and the ad
 * counters, then read the same keys back.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Cena
{
	/// <summary>
	/// A renderer with the given number of fresh materials, so the editor can colour them by index.
	/// </summary>
	static GameObject Modelo(string nome, int materiais)
	{
		var o = new GameObject(nome);
		o.AddComponent<Renderer>().materials = new Material[materiais];
		for (int i = 0; i < materiais; i++) o.renderer.materials[i] = new Material();
		return o;
	}

	/// <summary>
	/// The colour editor with the three body models (a head with five materials, arms and legs with
	/// two each), the three colour buttons and the two menu texts.
	/// </summary>
	static Cores Editor(string nome)
	{
		var o = new GameObject(nome);
		o.AddComponent<AudioSource>();
		var cores = o.AddComponent<Cores>();
		cores.Cabeca = Modelo("Cabeca", 5);
		cores.Braco = Modelo("Braco", 2);
		cores.Perna = Modelo("Perna", 2);
		cores.ButaoHead = new GameObject("ButaoHead").AddComponent<Image>();
		cores.ButaoLiga = new GameObject("ButaoLiga").AddComponent<Image>();
		cores.ButaoPonta = new GameObject("ButaoPonta").AddComponent<Image>();
		cores.Avancartext = new GameObject("Avancar").AddComponent<Text>();
		cores.Voltartext = new GameObject("Voltar").AddComponent<Text>();
		return cores;
	}

	[Fact]
	public void J15_EditorDeCoresDoHeroi()
	{
		PlayerPrefs.SetString("Idioma", "Ingles");
		var cores = Editor("EditHero");
		var face = Modelo("Tela", 2).AddComponent<Face>();
		Engine.Step(1f / 60);
		Assert.Equal("  Next", cores.Avancartext.text);
		Assert.Equal("  Back", cores.Voltartext.text);

		// Each press moves a saved colour index: two HeadP give blue, one ABPp gives black and
		// three Pontasp give cyan, applied to the models, the face and the button on the next
		// step.
		cores.HeadP();
		cores.HeadP();
		cores.ABPp();
		cores.Pontasp();
		cores.Pontasp();
		cores.Pontasp();
		Assert.True(cores.GetComponent<AudioSource>().isPlaying);
		Engine.Step(1f / 60);
		Assert.Equal(Color.blue, cores.Cabeca.renderer.materials[1].color);
		Assert.Equal(Color.blue, cores.ButaoHead.color);
		foreach (var material in new[] { cores.Braco.renderer.materials[1], cores.Perna.renderer.materials[1], cores.Cabeca.renderer.materials[3], face.renderer.materials[1] })
			Assert.Equal(Color.black, material.color);
		Assert.Equal(Color.black, cores.ButaoLiga.color);
		foreach (var material in new[] { cores.Braco.renderer.materials[0], cores.Perna.renderer.materials[0], cores.Cabeca.renderer.materials[4] })
			Assert.Equal(Color.cyan, material.color);
		Assert.Equal(Color.cyan, cores.ButaoPonta.color);

		// Avancar starts a new game: Level1 is saved and loaded, the score goes to 0, lives to
		// one, and the minute count is cleared.
		Statiscas.Minutos = 3;
		PlayerPrefs.SetInt("Pontuacao", 500);
		cores.Avancar();
		Assert.Equal("Level1", PlayerPrefs.GetString("Level"));
		Assert.Equal(0, PlayerPrefs.GetInt("Pontuacao"));
		Assert.Equal(1, PlayerPrefs.GetInt("Vida"));
		Assert.Equal(0, Statiscas.Minutos);
		Assert.Equal("Level1", Application.loadedLevelName);
		cores.Voltar();
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void CoresDaVoltaDe9A1EDe0A9()
	{
		var cores = Editor("EditHero");
		PlayerPrefs.SetInt("Head", 9);
		cores.HeadP();
		// Going up, 9 wraps to 1; going down from an unset index gives 9.
		Assert.Equal(1, PlayerPrefs.GetInt("Head"));
		cores.ABPn();
		Assert.Equal(9, PlayerPrefs.GetInt("ABP"));

		// In a level the hero's model takes the saved colours once, at Start.
		var heroi = Editor("Heroi");
		Engine.Step(1f / 60);
		Assert.Equal(Color.black, heroi.Cabeca.renderer.materials[1].color);
		Assert.Equal(Color.yellow, heroi.Braco.renderer.materials[1].color);
		// A change made after Start is not picked up, so the hero keeps black.
		PlayerPrefs.SetInt("Head", 2);
		Engine.Step(1f / 60);
		Assert.Equal(Color.black, heroi.Cabeca.renderer.materials[1].color);
		Assert.Equal("", heroi.Avancartext.text);
	}

	[Fact]
	public void J16_ConfiguracaoDeSom()
	{
		var audio = new GameObject("Audio").AddComponent<Audio>();
		audio.EfeitoSonoro = new GameObject("EfeitoSonoro").AddComponent<Image>();
		audio.SomOnOff = new GameObject("SomOnOff").AddComponent<Image>();
		audio.Volume = new Sprite();
		audio.mute = new Sprite();
		audio.MusicaON = new Sprite();
		audio.MusicaOFF = new Sprite();
		var efeito = new GameObject("Explosao");
		efeito.AddComponent<AudioSource>();
		efeito.AddComponent<AudioOnOff>();
		var fundo = new GameObject("SomDeFundo");
		fundo.AddComponent<AudioSource>();
		fundo.AddComponent<AudioOnOff>();
		Engine.Step(1f / 60);
		Assert.False(efeito.GetComponent<AudioSource>().mute);
		Assert.Same(audio.Volume, audio.EfeitoSonoro.sprite);
		Assert.Same(audio.MusicaON, audio.SomOnOff.sprite);

		// EfeitosSonoros saves 1 and mutes the effect source but not the background; the
		// AudioOnOff scripts apply the setting on a step, so each check follows a Step.
		audio.EfeitosSonoros();
		Engine.Step(1f / 60);
		Assert.Equal(1, PlayerPrefs.GetInt("EfeitosSonoros"));
		Assert.True(efeito.GetComponent<AudioSource>().mute);
		Assert.False(fundo.GetComponent<AudioSource>().mute);
		Assert.Same(audio.mute, audio.EfeitoSonoro.sprite);

		// Musica mutes the background, and a second EfeitosSonoros turns the effects back on.
		audio.Musica();
		audio.EfeitosSonoros();
		Engine.Step(1f / 60);
		Assert.False(efeito.GetComponent<AudioSource>().mute);
		Assert.True(fundo.GetComponent<AudioSource>().mute);
		Assert.Same(audio.MusicaOFF, audio.SomOnOff.sprite);
	}

	static GameObject Botao(string nome)
	{
		var o = new GameObject(nome);
		o.AddComponent<Text>();
		return o;
	}

	/// <summary>
	/// The pause button with its three sub-buttons, each holding a Text that the language code
	/// writes to.
	/// </summary>
	static BotaoMenu Pausa()
	{
		var o = Botao("Menu");
		o.AddComponent<AudioSource>();
		var menu = o.AddComponent<BotaoMenu>();
		menu.BotaoCamera = Botao("Camera");
		menu.BotaoVoltar = Botao("Voltar");
		menu.BotaoMenuPrincipal = Botao("MenuPrincipal");
		return menu;
	}

	[Fact]
	public void J17_MenuDePausa()
	{
		// With PrimeiraJogada set, the menu must not open by itself.
		PlayerPrefs.SetInt("PrimeiraJogada", 1);
		PlayerPrefs.SetString("Idioma", "Ingles");
		var menu = Pausa();
		Engine.Step(1f / 60);
		Assert.False(menu.BotaoVoltar.activeSelf);
		Assert.Equal("Move Camera", menu.BotaoCamera.GetComponent<Text>().text);

		// Menu pauses with timeScale 0 and shows the sub-buttons; Voltar and MenuPrincipal set it
		// back to 1, which matters because timeScale carries into the next scene.
		menu.Menu();
		Assert.Equal(0f, Time.timeScale);
		Assert.True(menu.BotaoCamera.activeSelf && menu.BotaoVoltar.activeSelf && menu.BotaoMenuPrincipal.activeSelf);
		menu.Cameras();
		Assert.Equal(1, PlayerPrefs.GetInt("Camera"));
		Assert.Equal("Fixed Camera", menu.BotaoCamera.GetComponent<Text>().text);
		menu.Voltar();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(menu.BotaoMenuPrincipal.activeSelf);

		menu.Menu();
		menu.MenuPrincipal();
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void MenuAbreNaPrimeiraJogada()
	{
		var menu = Pausa();
		// On a first game the menu opens itself a little after 2.9 s, paused, without the
		// main-menu button.
		Engine.Run(2.9f);
		Assert.Equal(1, PlayerPrefs.GetInt("PrimeiraJogada"));
		Assert.False(menu.BotaoCamera.activeSelf);
		Engine.Run(0.2f);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(menu.BotaoCamera.activeSelf && menu.BotaoVoltar.activeSelf);
		Assert.False(menu.BotaoMenuPrincipal.activeSelf);
	}

	[Fact]
	public void TextosSeguemOIdioma()
	{
		PlayerPrefs.SetString("Idioma", "Portugues");
		PlayerPrefs.SetInt("PrimeiraJogada", 1);
		PlayerPrefs.SetInt("Camera", 1);
		var menu = Pausa();
		var cores = Editor("EditHero");
		var heroi = Heroi(0, 0);
		heroi.Portugues = new Sprite();
		var oferta = Oferta();
		Engine.Step(1f / 60);
		// Checks the Portuguese texts for the pause menu and the editor, the Portugues death
		// sprite, and the offer text with its ten-second count.
		Assert.Equal(" Config", menu.GetComponent<Text>().text);
		Assert.Equal("Voltar", menu.BotaoVoltar.GetComponent<Text>().text);
		Assert.Equal("Menu Principal", menu.BotaoMenuPrincipal.GetComponent<Text>().text);
		Assert.Equal("Camera Parada", menu.BotaoCamera.GetComponent<Text>().text);
		Assert.Equal("Avançar", cores.Avancartext.text);
		Assert.Same(heroi.Portugues, heroi.PlayerDeah.sprite);
		Assert.Equal("Pressione aqui e ganhe vida assintindo a um video(10)", oferta.GetComponentInChildren<Text>().text);
	}

	[Fact]
	public void J18_TelasFinais()
	{
		PlayerPrefs.SetString("Idioma", "Ingles");
		var fim = new GameObject("FimGame").AddComponent<FimGame>();
		fim.TelaFinalGame = fim.gameObject.AddComponent<Image>();
		fim.Ingles = new Sprite();
		// The end screen shows the English sprite and loads Menu about two seconds in; the credits
		// do the same after about five.
		Engine.Run(1.9f);
		Assert.Same(fim.Ingles, fim.TelaFinalGame.sprite);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("Menu", Application.loadedLevelName);

		Engine.Reset();
		var creditos = new GameObject("Creditos").AddComponent<Creditos>();
		creditos.Parabenizacao = creditos.gameObject.AddComponent<Image>();
		creditos.Ingles = new Sprite();
		Engine.Run(4.9f);
		Assert.Same(creditos.Ingles, creditos.Parabenizacao.sprite);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	/// <summary>
	/// The life offer with its button, image and text switched off; AdsRecompensado turns them on
	/// when Vida is 0.
	/// </summary>
	static AdsRecompensado Oferta()
	{
		var o = new GameObject("Oferta");
		o.AddComponent<Button>().enabled = false;
		o.AddComponent<Image>().enabled = false;
		var texto = new GameObject("Texto");
		texto.AddComponent<Text>().enabled = false;
		texto.transform.parent = o.transform;
		return o.AddComponent<AdsRecompensado>();
	}

	[Fact]
	public void J19_Anuncios()
	{
		PlayerPrefs.SetInt("Vida", 1);
		PlayerPrefs.SetInt("AnuncioRound", 2);
		new GameObject("Anuncio").AddComponent<Anuncio>();
		// With one life and a round counter of 2, a normal ad is shown: AnuncioNormal counts it
		// and the round counter returns to 0.
		Engine.Run(0.6f);
		Assert.Equal(1, PlayerPrefs.GetInt("AnuncioNormal"));
		Assert.Equal(0, PlayerPrefs.GetInt("AnuncioRound"));

		Engine.Reset();
		PlayerPrefs.SetInt("Vida", 0);
		var oferta = Oferta();
		Engine.Step(1f / 60);
		Assert.True(oferta.GetComponent<Button>().enabled && oferta.GetComponent<Image>().enabled);
		Assert.True(oferta.GetComponentInChildren<Text>().enabled);
		Engine.Run(1);
		// The count starts at 10 and drops by one each second.
		Assert.Equal("(9)", oferta.GetComponentInChildren<Text>().text);
		// A shown ad gives one life, counts it in AnuncioRecompensado and removes the offer on the
		// next step.
		oferta.OnShow();
		Assert.Equal(1, PlayerPrefs.GetInt("Vida"));
		Assert.Equal(1, PlayerPrefs.GetInt("AnuncioRecompensado"));
		Engine.Step(1f / 60);
		Assert.True(oferta == null);
	}

	[Fact]
	public void AnuncioACadaTerceiraRodadaComVidas()
	{
		// With a life and round 0, the count only advances; with no life the count stays put and
		// no ad shows.
		foreach (var (vida, rodada, depois, anuncios) in new[] { (1, 0, 1, 0), (0, 2, 2, 0) })
		{
			Engine.Reset();
			PlayerPrefs.SetInt("Vida", vida);
			PlayerPrefs.SetInt("AnuncioRound", rodada);
			new GameObject("Anuncio").AddComponent<Anuncio>();
			Engine.Run(1);
			Assert.Equal(depois, PlayerPrefs.GetInt("AnuncioRound"));
			Assert.Equal(anuncios, PlayerPrefs.GetInt("AnuncioNormal"));
		}
	}

	[Fact]
	public void OfertaDeVidaResultadosEContagem()
	{
		PlayerPrefs.SetInt("Vida", 0);
		// A skipped ad keeps the offer up, and a failed one removes it without giving a life. Left
		// alone, the offer goes after about ten seconds, and with a life it removes itself at
		// once.
		Engine.AdResult = ShowResult.Skipped;
		var oferta = Oferta();
		Engine.Step(1f / 60);
		oferta.OnShow();
		Engine.Step(1f / 60);
		Assert.False(oferta == null);
		Engine.AdResult = ShowResult.Failed;
		oferta.OnShow();
		Engine.Step(1f / 60);
		Assert.True(oferta == null);
		Assert.Equal(0, PlayerPrefs.GetInt("Vida"));

		oferta = Oferta();
		Engine.Run(9.9f);
		Assert.False(oferta == null);
		Engine.Run(0.2f);
		Assert.True(oferta == null);

		PlayerPrefs.SetInt("Vida", 1);
		oferta = Oferta();
		Engine.Step(1f / 60);
		Assert.True(oferta == null);
	}
}
