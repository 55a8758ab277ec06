// The host's part of the game: the four scenes, built from the names the scripts look up, with
// the components they use, the inspector values they need and start positions that agree with
// the scripts' own moves. Build indices follow the scripts' LoadLevel calls.
using Headless;
using UnityEngine;
using static Build;

public static class Scenes
{
    /// <summary>
    /// Scenes are registered in this order, so each one's build index is its position: 0 preloader,
    /// 1 menu, 2 main, 3 loading. A given seed gives the same Random sequence on every run.
    /// </summary>
    public static Player Start(int? seed = null)
    {
        var player = new Player(seed);
        player.AddScene("preloader", Splash);
        player.AddScene("menu", Menu);
        player.AddScene("main", Game);
        player.AddScene("loading", Loading);
        // Load(0) builds the splash and calls Awake on it at once. Start waits until the first
        // Step.
        player.Load(0);
        return player;
    }

    // Scene 0: the fading wall, and the objects that live for the whole run.
    static void Splash()
    {
        // Each scene builder makes its own camera first, tagged MainCamera, which Camera.main
        // looks for. Commands and Player.InView both read that camera.
        MainCamera();
        Shape("Wall", 0, 0, -50);
        // These two get no permanent script, unlike the five services below.
        Object("Preloader", 0, 0, 0).AddComponent<preloader>();
        Object("GameSettings", 0, 0, 0).AddComponent<GameSettings>();
        Service<DataSender>("DataSender");
        Service<AdBanner>("AdBanner");
        Service<AdFull>("AdFull");
        Service<Leaderboard>("Leaderboard");
        Service<NoAds>("NoAds");
    }

    /// <summary>
    /// A bare object at the origin carrying T, then permanent. Load calls Awake object by object in
    /// component order, so T's Awake runs before permanent's.
    /// </summary>
    static void Service<T>(string name) where T : MonoBehaviour, new()
    {
        var o = Object(name, 0, 0, 0);
        o.AddComponent<T>();
        o.AddComponent<permanent>();
    }

    // The 35 challenges in chain order: the names of their cell objects and their labels.
    static readonly string[,] challengeCells =
    {
        { "GetaStar", "GET A STAR" }, { "Score10", "SCORE 10" }, { "Destroy50Red", "DESTROY 50 RED" },
        { "GetDoublePoints", "GET DOUBLE POINTS" }, { "Play5Games", "PLAY 5 GAMES" }, { "Destroy50Squares", "DESTROY 50 SQUARES" },
        { "GetReverse", "GET REVERSE" }, { "ReachLevel5", "REACH LEVEL 5" }, { "Destroy25InSlow", "DESTROY 25 IN SLOW" },
        { "GetExtraLife", "GET EXTRA LIFE" }, { "Score30", "SCORE 30" }, { "Destroy50Blue", "DESTROY 50 BLUE" },
        { "Get5Stars", "GET 5 STARS" }, { "Play10Games", "PLAY 10 GAMES" }, { "Destroy50Circles", "DESTROY 50 CIRCLES" },
        { "GetSlow", "GET SLOW" }, { "ReachLevel7", "REACH LEVEL 7" }, { "Destroy25Master", "DESTROY 25 IN MASTER" },
        { "GetNoStar", "GET NO STARS" }, { "Score50", "SCORE 50" }, { "Destroy100", "DESTROY 100" },
        { "GetMaster", "GET MASTER" }, { "ReachLevel8", "REACH LEVEL 8" }, { "Destroy50Yellow", "DESTROY 50 YELLOW" },
        { "Get3Stars", "GET 3 STARS IN 1 GAME" }, { "Score60", "SCORE 60" }, { "Destroy50Triangles", "DESTROY 50 TRIANGLES" },
        { "GetReverse2", "GET REVERSE TWICE" }, { "ReachLevel9", "REACH LEVEL 9" }, { "Destroy25Reverse", "DESTROY 25 IN REVERSE" },
        { "Score75", "SCORE 75" }, { "Destroy500", "DESTROY 500" }, { "ReachLevel10", "REACH LEVEL 10" },
        { "ExtraLife3", "GET 3 EXTRA LIVES" }, { "Score100", "SCORE 100" },
    };

    /// <summary>
    /// Each row name gives a label and a value text named "stats" + row + "txt", such as
    /// "statsbesttxt". The rows are placed 18 units apart, going down from y -213.
    /// </summary>
    static readonly string[] statRows =
    {
        "best", "average", "games", "destroyed", "circle", "square", "triangle", "red", "blue", "yellow", "star", "challenges", "maxlevel",
    };

    // Scene 1: screens side by side, the camera slides between them: home (0, 0), options
    // (200, 0), challenges (400, 0), stats (0, -328), thanks (0, -660), social (200, -328).
    static void Menu()
    {
        MainCamera();
        // The camera is found by name right after it is made, so the four bars can become its
        // children and move with it as it slides between screens.
        var camera = GameObject.Find("Main Camera").transform;
        Shape("Top Bar", 0, 0, 0, camera).AddComponent<testePositionCam>();
        Shape("Down Bar", 0, 0, 0, camera);
        Shape("Left Bar", 0, 0, 0, camera);
        Shape("Right Bar", 0, 0, 0, camera);
        var menu = Object("Menu", 0, 0, 0);
        menu.AddComponent<MainMenu>();
        menu.AddComponent<ButtonsMenu>();
        // At z -90 the wall lies between the camera at z -100 and everything else in the menu.
        Shape("Wall", 0, 0, -90).AddComponent<fadeMenu>();
        // 70, 55, 186 out of 255 is about (0.27, 0.22, 0.73), the colour given to the challenge
        // cells and the colour-2 pieces.
        var background = Shape("Menu Background", 200, -330, 800).AddComponent<colorTo>();
        (background.c1, background.c2, background.c3) = (70, 55, 186);
        Sound("Click");
        Sound("MusicMenu").AddComponent<sfxManager>();

        // Starts with empty text; customText is given its two words.
        var best = Text("Text Best", "", 0, 95, 0).AddComponent<customText>();
        (best.text1, best.text2) = ("BEST", "SCORE");
        Text("Text Number Score", "-", 0, 60, 0);
        // Each button's tag is the value its handler checks. Home-screen buttons sit 40 to 50
        // units apart around (0, 0).
        Button("Text Play Anim", "play", "PLAY", 0, 0, 0).AddComponent<Animator>();
        Button("Options Button", "options", "OPTIONS", 0, -50, 0);
        Button("Stats Button", "stats", "STATS", 0, -90, 0);

        // The view spans ±160 vertically (orthographicSize) and ±90 across (720/1280 × 160). So
        // the banner at y 800 is off screen until something moves it.
        var banner = Shape("Remove Ads Banner", 0, 800, -20).transform;
        banner.gameObject.AddComponent<askRemoveAds>();
        Text("helloText", "", 0, 70, -1, banner);
        Text("askText", "", 0, 10, -1, banner);
        // Both answer buttons start with empty labels, so Look shows them only as tap lines until
        // their text is set.
        Button("removeText", "noads", "", -40, -80, -1, banner);
        Button("laterText", "adslater", "", 40, -80, -1, banner);

        var sound = Button("Sound Button", "sound", "SOUND", 200, 40, 0);
        // Both textures are blank. Their names only show up in the texture field of "show NAME".
        var icon = sound.AddComponent<ChangeTexture>();
        (icon.textureDefault, icon.textureSecondary) = (Blank("sound on"), Blank("sound off"));
        sound.AddComponent<checkSoundIcon>();
        Button("Achievements Button", "achievements", "CHALLENGES", 200, 0, 0);
        Button("Facebook Button", "facebook", "SOCIAL", 200, -40, 0);
        Button("Back Main Button", "backmain", "BACK", 200, -120, 0);

        // Cell i sits at local y 60 − 32i under Cells at y 76. Cell 1 is at world y 136, cell 10
        // at −152 and cell 35 at −952. With the camera at (400, 0), only the first ten are in
        // view; the rest have to be dragged up.
        var cells = Object("Cells", 400, 76, 0).transform;
        cells.gameObject.AddComponent<challenges>();
        for (int i = 0; i < challengeCells.GetLength(0); i++)
        {
            string key = challengeCells[i, 0], label = challengeCells[i, 1];
            var cell = Object("Cell " + (i + 1), 0, 60 - 32 * i, 0, cells).transform;
            // Each cell's four parts are named from its key, such as GetaStarColor, GetaStarIcon,
            // textGetaStarBlack and textGetaStar. The two label copies differ only in z, 4 and 0.
            Shape(key + "Color", 0, 0, 3, cell, new Color(0.27f, 0.22f, 0.73f));
            Shape(key + "Icon", -70, 0, 0, cell, new Color(1, 1, 1, 0.3f));
            Text("text" + key + "Black", label, 10, 0, 4, cell);
            Text("text" + key, label, 10, 0, 0, cell);
        }
        var swipe = Object("Swipe Challenges", 400, 0, 450);
        // Drag is handed the Cells object as its target; the two Seta shapes ride along as
        // children of this object.
        swipe.AddComponent<Drag>().targetItem = cells.gameObject;
        Shape("SetaUpCH", 0, 140, 500, swipe.transform);
        Shape("SetaDownCH", 0, -140, 192, swipe.transform);
        // x 340 is 60 right of the challenges centre at 400, inside the 90 half-width.
        Button("Back2 Button", "back2", "BACK", 340, 140, -5);

        var stats = Text("Stats Title", "STATS", 0, -188, 0).AddComponent<TranslateText>();
        (stats.englishText, stats.portugueseText) = ("STATS", "ESTATISTICAS");
        // Rows run from y −213 down to −213 − 18 × 12 = −429, all inside the stats screen's −488
        // to −168 band around −328.
        for (int i = 0; i < statRows.Length; i++)
        {
            Text("Label " + statRows[i], statRows[i].ToUpper(), -40, -213 - 18 * i, 0);
            Text("stats" + statRows[i] + "txt", "0", 40, -213 - 18 * i, 0);
        }
        Button("Thanks Button", "thanks", "THANKS", -45, -468, 0);
        Button("Back Stats Button", "backstats", "BACK", 45, -468, 0);

        Text("Thanks Title", "THANKS", 0, -540, 0);
        Text("namethanks1", "Alex R. Sample", 0, -620, 0);
        Text("namethanks2", "Jamie Placeholder", 0, -660, 0);
        Text("namethanks3", "Robin Example", 0, -700, 0).AddComponent<thanks>();
        // Three BACK buttons share the tag backstats, on the stats, thanks and social screens, so
        // one handler serves them all.
        Button("Back Thanks Button", "backstats", "BACK", 0, -790, 0);

        Button("Twitter Button", "twitter", "TWITTER", 200, -308, 0);
        Button("Back Social Button", "backstats", "BACK", 200, -458, 0);
    }

    /// <summary>
    /// Colour 1 gets (1, 0.22, 0), colour 2 the cell colour, and any other value (3 here) gets (1,
    /// 0.8, 0). Prefab removes the tree from the live list while the scene is being built. The
    /// template's Movement therefore never gets Awake, Start or Update, and only clones made
    /// through Player.Clone run.
    /// </summary>
    static Transform Piece(string name, int color, int shape)
    {
        var o = Shape(name, 0, 0, 0, null, color == 1 ? new Color(1, 0.22f, 0) : color == 2 ? new Color(0.27f, 0.22f, 0.73f) : new Color(1, 0.8f, 0));
        o.tag = "piece";
        o.layer = 10;
        o.AddComponent<BoxCollider>().size = new Vector3(20, 20, 1);
        o.AddComponent<Animator>();
        var movement = o.AddComponent<Movement>();
        (movement.color, movement.shape) = (color, shape);
        return Player.Prefab(o).transform;
    }

    // Scene 2, "main": the round. Panels wait off-screen (or behind the camera) until the
    // scripts move them in.
    static void Game()
    {
        MainCamera();
        // The header's children are the score and level texts and a pause button with a small 20 ×
        // 20 collider.
        var header = Object("Header", 0, 0, 0).transform;
        header.gameObject.AddComponent<positionHeader>();
        Text("contador", "0", -60, 0, 0, header);
        Text("leveltxt", "1", 50, 0, 0, header);
        Button("Pause Button", "pause", "II", 75, 0, -5, header, 20, 20);
        Shape("Lower Bar", 0, 0, 0);
        Object("Manager", 0, 0, 0).AddComponent<GameManager>();
        Object("Buttons", 0, 0, 0).AddComponent<button>();

        // Nine templates, one for each colour code 1–3 and shape code 1–3, with min and max set to
        // −60 and 60.
        var creator = Object("Creator", 0, 0, 0).AddComponent<Creator>();
        creator.RedCircle = Piece("Red Circle", 1, 1);
        creator.RedSquare = Piece("Red Square", 1, 2);
        creator.RedTriangle = Piece("Red Triangle", 1, 3);
        creator.BlueCircle = Piece("Blue Circle", 2, 1);
        creator.BlueSquare = Piece("Blue Square", 2, 2);
        creator.BlueTriangle = Piece("Blue Triangle", 2, 3);
        creator.YellowCircle = Piece("Yellow Circle", 3, 1);
        creator.YellowSquare = Piece("Yellow Square", 3, 2);
        creator.YellowTriangle = Piece("Yellow Triangle", 3, 3);
        (creator.min, creator.max) = (-60, 60);

        // At y 350 the star starts above the view. It shares layer 10 with the pieces and is
        // flagged dummy.
        var star = Shape("Star", 0, 350, 0);
        star.layer = 10;
        star.AddComponent<BoxCollider>().size = new Vector3(24, 24, 1);
        star.AddComponent<Star>().dummy = true;
        // As a child at local z −300, the border lies at world z −300, behind the camera at −100,
        // so InView always rejects it.
        Shape("border", 0, 0, -300, star.transform);

        Object("Music", 0, 0, 0).AddComponent<loader>();
        foreach (var name in new[] { "GameMusic", "SoundPiece", "SoundPieceWrong", "SoundStar", "SoundBest", "SoundMission", "Click" })
            Sound(name);

        // The rule text carries its own AudioSource next to r.
        var rule = Text("Rule", "", 0, 105, 5);
        rule.AddComponent<AudioSource>();
        rule.AddComponent<r>();
        Shape("back color", 0, 105, 6);
        var skin = Shape("Background", 0, 0, 700).AddComponent<backgroundskin>();
        (skin.defaultTexture, skin.invertTexture, skin.slowTexture, skin.doubleTexture, skin.sameTexture) =
            (Blank("background"), Blank("background reverse"), Blank("background slow"), Blank("background double"), Blank("background same rule"));
        // Setting the default texture now makes "show Background" report "background" before any
        // script runs.
        skin.renderer.material.mainTexture = skin.defaultTexture;
        Shape("Background 2", 0, 0, 1500).AddComponent<CrazyBack>();
        Shape("RightShadow", 80, -282, 2);
        Shape("LeftShadow", -80, -282, 2);
        Shape("ExtraLifeBars", 0, -150, -200);

        // At x 600 the tutorial panel is far to the right of the ±90 view.
        var tutorial = Shape("Faixa Tutorial", 600, 0, -30).transform;
        Shape("Tutorial Star", 0, 50, -1, tutorial).AddComponent<TutorialStar>();
        // The five texts are at world z −330, behind the camera, so Look omits them until they are
        // moved.
        Text("Slowtxt", "SLOW MOTION", 0, 10, -300, tutorial);
        Text("Reversetxt", "REVERSE", 0, 10, -300, tutorial);
        Text("Doubletxt", "DOUBLE POINTS", 0, 10, -300, tutorial);
        Text("Sametxt", "SAME RULE", 0, 10, -300, tutorial);
        Text("Extralifetxt", "EXTRA LIFE", 0, 10, -300, tutorial);
        // The OK button's 180 × 140 collider covers most of the panel.
        Button("Tutorial Button", "tutorial", "OK", 0, -30, -2, tutorial, 180, 140);

        // A 180 × 320 collider matches the whole view (2 × 90 by 2 × 160), which lets it cover the
        // screen once it is moved in from x −350.
        Shape("Dark Backscreen", -350, 0, -40, null, new Color(0, 0, 0, 0.6f)).AddComponent<BoxCollider>().size = new Vector3(180, 320, 1);

        // At y 320 the pause menu waits above the top edge at 160.
        var pause = Shape("Pause Menu", 0, 320, -50).transform;
        Text("bestscorepause", "0", 0, 40, -1, pause);
        Button("Resume Button", "resume", "RESUME", 0, 0, -1, pause);
        Button("Go Menu Button", "gomenu", "MENU", 0, -30, -1, pause);
        var sound = Button("Pause Sound Button", "sound", "SOUND", 0, -60, -1, pause);
        var icon = sound.AddComponent<ChangeTexture>();
        (icon.textureDefault, icon.textureSecondary) = (Blank("sound on"), Blank("sound off"));
        sound.AddComponent<checkSoundIcon>();

        // At y −205 the mission strip waits below the bottom edge at −160.
        var faixa = Object("Faixa Missions", 0, -205, -55).transform;
        faixa.gameObject.AddComponent<Missions>();
        Text("challengetxt", "", 10, 0, -1, faixa);
        Shape("BackChallenge", 0, 0, 1, faixa);
        Shape("BackIconChallenge", -70, 0, -1, faixa);
        Shape("IconChallenge", -70, 0, -2, faixa, new Color(1, 1, 1, 0.5f));
        // At z −300 this text is behind the camera.
        Text("Rate Faixa", "RATE THE GAME", 0, -130, -300);

        // The panel starts above the view. Its two buttons sit a further 300 to the left, and
        // their labels are separate child texts.
        var gameOver = Shape("GameOver", 0, 320, -60).transform;
        gameOver.gameObject.AddComponent<GameOver>();
        Text("Text New Best Score 1", "", 0, 100, -1, gameOver);
        Text("Text New Best Score 2", "", 0, 85, -1, gameOver);
        Text("Text Score", "SCORE", -50, 60, -1, gameOver);
        Text("currentscoretxt", "0", 40, 60, -1, gameOver);
        Text("Text Your Best", "BEST", -50, 30, -1, gameOver);
        Text("bestscoretxt", "0", 40, 30, -1, gameOver);
        Text("Text Average", "AVERAGE", -50, 0, -1, gameOver);
        Text("averagetxt", "0", 40, 0, -1, gameOver);
        Shape("arrowAverage", 60, 0, -1, gameOver);
        // Zero scale leaves the medal invisible until something grows it.
        Shape("scaleMedal", 65, 30, -100, gameOver).transform.localScale = new Vector3(0, 0, 1);
        var again = Button("Game Over Play Again", "restart", "", -300, -50, -1, gameOver).transform;
        Text("TextPlay", "PLAY", -15, 0, -1, again);
        Text("TextAgain", "AGAIN", 15, 0, -1, again);
        var toMenu = Button("Game Over Menu", "menu", "", -300, -90, -1, gameOver).transform;
        Text("TextMenu", "MENU", 0, 0, -1, toMenu);

        // At y 800 the rate panel is far above the view.
        var rate = Shape("Rate", 0, 800, -70);
        rate.AddComponent<StoreReview>();
        Text("Rate Text", "", 0, 30, -1, rate.transform).AddComponent<textRate>();
        Button("Rate Button", "rate", "RATE", -40, -60, -1, rate.transform);
        Button("Later Button", "later", "LATER", 40, -60, -1, rate.transform);
    }

    // Scene 3: the next challenge over a spinner, then the level saved in "levelToLoad".
    static void Loading()
    {
        MainCamera();
        // Four blank frames are given to the spinner, and the first is shown at once.
        var spinner = Shape("Spinner", 0, -60, 0).AddComponent<loading>();
        (spinner.textura0, spinner.textura1, spinner.textura2, spinner.textura3) =
            (Blank("spinner 0"), Blank("spinner 1"), Blank("spinner 2"), Blank("spinner 3"));
        spinner.renderer.material.mainTexture = spinner.textura0;
        Text("textNextChallenge", "NEXT CHALLENGE", 0, 90, 0);
        Text("textLoadingChallenge", "", 0, 40, 0);
        // Three identical quads, all at z 1500.
        for (int i = 1; i <= 3; i++)
            Shape("Quad " + i, 0, 40, 1500);
        Object("Ads", 0, 0, 0).AddComponent<checkAds>();
    }
}
