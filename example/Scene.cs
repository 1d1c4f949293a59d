// The host's part, done in Unity by the scene: creates the objects with the names the scripts look
// up, puts the scripts on them, fills their public fields, and plays the frames from typed lines.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
    public Ball_Movement ball;
    public Rigidbody[] pins = new Rigidbody[10];
    public GameObject arrow, mainCamera;
    public Game game;
    public PinMarkup pinMarkup;
    PushButton pushButton;
    static readonly Dictionary<string, int> buttons = new Dictionary<string, int> { ["StartButton"] = 1, ["HelpButton"] = 2, ["posQuit"] = 3, ["negQuit"] = 4 };
    // The spots of PinCleaner.ResetPins.
    static readonly float[,] spots = { { -0.321f, 89.103f }, { -1.281f, 90.61f }, { 0.629f, 90.592995f }, { -2.241f, 92.132996f }, { -0.321f, 92.05299f },
        { 1.579f, 92.05299f }, { -3.181f, 93.62299f }, { -1.261f, 93.62299f }, { 0.629f, 93.62299f }, { 2.5489998f, 93.62299f } };

    public Scene()
    {
        Engine.Reset();
        GameObject player1 = Make("Player 1"), player2 = Make("Player 2");
        foreach ((GameObject board, string player) in new[] { (player1, "p1"), (player2, "p2") })
        {
            for (int i = 1; i <= 21; i++) Label(player + "t" + i, board);
            for (int i = 1; i <= 10; i++) Label(player + "Sum" + i, board);
        }
        Text tooltip = Label("tooltip");
        Label("Player 1 wins", null, "Player 1 wins!");
        Label("Player 2 wins", null, "Player 2 wins!");
        Label("Players 1 2 win", null, "A tie: players 1 and 2 win!");
        Text helpText = Label("helpText", null, "Place, turn and tilt the arrow with the mouse, space between steps. Hold Z to push the ball, space to drop it before the foul line.");
        Text quitPrompt = Label("quitPrompt", null, "Quit the game?");
        RawImage helpBack = Make("helpBack").AddComponent<RawImage>();

        GameObject ballObject = Make("Ball", null, new Vector3(0f, 2.5f, -138.41f));
        Body(ballObject, new Vector3(1f, 1f, 1f));
        ballObject.AddComponent<AudioSource>().clip = new AudioClip { name = "pin hit" };
        ballObject.AddComponent<AudioSource>().clip = new AudioClip { name = "roll" };
        ball = ballObject.AddComponent<Ball_Movement>();
        for (int i = 0; i < 10; i++)
        {
            GameObject pin = Make("Pin" + (i + 1), null, new Vector3(spots[i, 0], 2.5f, spots[i, 1]));
            pin.tag = "Pin";
            pins[i] = Body(pin, new Vector3(0.5f, 1f, 0.5f));
        }
        // The lane's top, at y 2, holds ball and pins at y 2.5; it runs from the approach through
        // the pit to the wall.
        Box("Lane", new Vector3(0f, 1.5f, -25f), new Vector3(10f, 1f, 250f), false);
        Box("Wall", new Vector3(0f, 7f, 105f), new Vector3(10f, 10f, 10f), false);
        // Triggers: the approach up to the foul line at z -110; the pin deck, which the ball leaves
        // into the pit at z 96; the sides of lane, deck and pit; the lane past the foul line.
        FoulBoundary foul = Box("Foul Line", new Vector3(0f, 10f, -130f), new Vector3(10f, 20f, 40f), true).AddComponent<FoulBoundary>();
        foul.bm = ball;
        FoulBoundary deck = Box("Pin Deck", new Vector3(0f, 10f, 91f), new Vector3(10f, 20f, 10f), true).AddComponent<FoulBoundary>();
        deck.boundaryCode = 1;
        deck.bm = ball;
        Box("Sides", new Vector3(0f, 10f, -22.5f), new Vector3(10f, 20f, 255f), true).AddComponent<ResetBoundary>().bm = ball;
        Box("Lane Sound", new Vector3(0f, 10f, -12.5f), new Vector3(10f, 20f, 195f), true).AddComponent<BallAudioRoll>().ball = ball;

        mainCamera = Make("Main Camera", null, new Vector3(0f, 6f, -150f));
        Camera main = mainCamera.AddComponent<Camera>(), menu = Make("Menu Camera").AddComponent<Camera>();
        Camera arrowCam = Make("Arrow Camera").AddComponent<Camera>(), pinsCamera = Make("Pins Camera").AddComponent<Camera>();
        main.enabled = arrowCam.enabled = pinsCamera.enabled = false;
        CameraMovement cm = mainCamera.AddComponent<CameraMovement>();
        cm.player = ballObject;

        arrow = Make("Arrow", null, new Vector3(0f, 2.7f, -116f));
        arrow.AddComponent<Renderer>();
        arrowScript asc = arrow.AddComponent<arrowScript>();
        asc.arrow = arrow;
        asc.main = main;
        asc.arrowCam = arrowCam;
        asc.bm = ball;

        GameObject cleaner = Make("Pin Cleaner", null, new Vector3(0f, 4f, 85f));
        cleaner.AddComponent<Renderer>();
        PinCleaner pc = cleaner.AddComponent<PinCleaner>();
        pc.pc = cleaner;
        pc.mainCamera = main;
        pc.pinsCamera = pinsCamera;

        GameObject markers = Make("markers");
        pinMarkup = Make("PinMarkup").AddComponent<PinMarkup>();
        pinMarkup.pinChecked = new Texture { name = "pinChecked" };
        pinMarkup.pinUnchecked = new Texture { name = "pinUnchecked" };
        for (int i = 1; i <= 10; i++)
        {
            GameObject image = Make("ImageOnPanel" + i, markers);
            image.AddComponent<RawImage>();
            typeof(PinMarkup).GetField("ImageOnPanel" + i).SetValue(pinMarkup, image);
            typeof(PinMarkup).GetField("rb" + i).SetValue(pinMarkup, pins[i - 1]);
            typeof(PinCleaner).GetField("rb" + i).SetValue(pc, pins[i - 1]);
        }

        game = Make("Game").AddComponent<Game>();
        MenuScript ms = Make("MenuScript").AddComponent<MenuScript>();
        pushButton = Make("PushButton").AddComponent<PushButton>();
        pushButton.ms = ms;
        game.asc = asc;
        game.pc = pc;
        game.pm = pinMarkup;
        game.ms = ms;
        pc.g = game;
        ball.game = game;
        ball.cm = cm;
        ball.pm = pinMarkup;
        ms.menuCamera = menu;
        ms.mainCamera = main;
        ms.g = game;
        ms.StartButton = Make("StartButton").AddComponent<Button>();
        ms.HelpButton = Make("HelpButton").AddComponent<Button>();
        ms.posQuit = Make("posQuit").AddComponent<Button>();
        ms.negQuit = Make("negQuit").AddComponent<Button>();
        ms.helpText = helpText;
        ms.quitPrompt = quitPrompt;
        ms.player1 = player1;
        ms.player2 = player2;
        ms.tooltip = tooltip.gameObject;
        ms.markers = markers;
        ms.helpBack = helpBack;
    }

    static GameObject Make(string name, GameObject parent = null, Vector3 position = new Vector3())
    {
        var o = new GameObject(name);
        o.transform.parent = parent?.transform;
        o.transform.position = position;
        return o;
    }

    static Text Label(string name, GameObject parent = null, string text = "")
    {
        Text label = Make(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    static Rigidbody Body(GameObject o, Vector3 size)
    {
        o.AddComponent<Collider>().size = size;
        o.AddComponent<Renderer>();
        return o.AddComponent<Rigidbody>();
    }

    static GameObject Box(string name, Vector3 center, Vector3 size, bool isTrigger)
    {
        GameObject o = Make(name, null, center);
        Collider box = o.AddComponent<Collider>();
        box.size = size;
        box.isTrigger = isTrigger;
        return o;
    }

    // Plays one typed line: click NAME, press KEY, hold KEY N, mouse DX DY or wait N. Returns false
    // for a line it does not know.
    public bool Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.Length > 0 ? words[0] : "")
        {
            case "click" when words.Length == 2:
                // As the scene's Button.onClick would, for a button on screen.
                if (GameObject.Find(words[1])?.GetComponent<Button>() != null) pushButton.ClickEvent(buttons[words[1]]);
                Engine.Frame();
                return true;
            case "press" when words.Length == 2:
                Engine.Frame(words[1], words[1]);
                return true;
            case "hold" when words.Length == 3 && int.TryParse(words[2], out int held):
                for (int i = 0; i < held && !Engine.quit; i++) Engine.Frame(i == 0 ? words[1] : null, words[1]);
                return true;
            case "mouse" when words.Length == 3 && float.TryParse(words[1], out float dx) && float.TryParse(words[2], out float dy):
                Engine.Frame(null, null, dx, dy);
                return true;
            case "wait" when words.Length == 2 && int.TryParse(words[1], out int frames):
                for (int i = 0; i < frames && !Engine.quit; i++) Engine.Frame();
                return true;
        }
        return false;
    }
}
