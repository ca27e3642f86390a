// The start: plays the engine's part. It builds the game scene as the scene file would, loads it
// through the stand-in's player loop and turns each input line into a tap or a button click.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the scene objects that BuildScene creates and that Play and Show read later, so Launch has
/// to run before either of them, or these fields are still null.
/// </summary>
public static class ExampleGame
{
    static GamesceneController gamescene;
    static MoveBtnController moveBtns;
    static CommentController comment;
    static TutDlgController tutDlg;
    static GameObject closeBtn;

    public static void Main()
    {
        Launch();
        Console.WriteLine(Show());
        string line;
        // The loop ends when ReadLine returns null at the end of input, and after each line the
        // screen is printed again.
        while ((line = Console.ReadLine()) != null)
        {
            Play(line);
            Console.WriteLine(Show());
        }
    }

    // Loads the scene (Awake) and runs its first frame (Start).
    public static void Launch()
    {
        PlayerLoop.Load(BuildScene);
        PlayerLoop.Frame();
    }

    static void BuildScene()
    {
        new GameObject("Main Camera").AddComponent<Camera>();
        new GameObject("FlagController").AddComponent<FlagController>();
        var sound = new GameObject("SoundController");
        sound.AddComponent<AudioSource>();
        sound.AddComponent<SoundController>().seClips = new[] { new AudioClip { name = "drum-japanese2" } };

        var itemBoxes = new GameObject("ItemBoxes");
        itemBoxes.AddComponent<EscapeItem>();
        var items = itemBoxes.AddComponent<ItemController>();
        // Four boxes, ItemBox0 to ItemBox3, are made children of ItemBoxes. The EscapeItem sits on
        // the same object as ItemController, because initialSetup finds it through GetComponent.
        items.itemBoxes = Enumerable.Range(0, 4).Select(i => Child(itemBoxes, "ItemBox" + i).AddComponent<ItemBoxController>()).ToArray();
        // Each box needs an Image, since ItemController.initialSetup writes itemImage.sprite on
        // every box.
        foreach (var box in items.itemBoxes) { box.itemImage = box.gameObject.AddComponent<Image>(); }

        var moveBtn = new GameObject("MoveBtn");
        moveBtns = moveBtn.AddComponent<MoveBtnController>();
        moveBtns.leftBtn = Child(moveBtn, "left");
        moveBtns.centerBtn = Child(moveBtn, "center");
        moveBtns.rightBtn = Child(moveBtn, "right");

        comment = new GameObject("CommentArea").AddComponent<CommentController>();
        comment.comText = comment.gameObject.AddComponent<Text>();
        tutDlg = new GameObject("TutDlg").AddComponent<TutDlgController>();
        // The dialog starts hidden, so Show reports it as closed.
        tutDlg.gameObject.SetActive(false);
        // CloseBtn is a child of the hidden dialog, so its activeInHierarchy stays false and
        // "close" is ignored until the dialog is shown.
        closeBtn = Child(tutDlg.gameObject, "CloseBtn");

        gamescene = new GameObject("GameScene").AddComponent<GamesceneController>();
        tutDlg.gamesceneController = gamescene;
        gamescene.tutDlg = tutDlg;
        gamescene.comController = comment;
        gamescene.talkDlgController = new GameObject("TalkArea").AddComponent<TalkDlgController>();
        gamescene.hintDlg = new GameObject("HintDlg");
        // Gimmicks: name, world x, y, width, height and comment. Move targets: left, center, right (-1: none).
        gamescene.places = new[]
        {
            Place("Entrance", -1, -1, 1, ("Scroll", -5f, 2f, 0.8f, 3f, "A hanging scroll. The ink has faded."),
                ("Drum", 4.9f, -2f, 1f, 2f, "A big drum. Something rattles inside.")),
            Place("Kitchen", 0, 2, -1, ("Kettle", 0f, 0f, 2f, 2f, "An iron kettle. It is empty."),
                ("Shelf", 0f, 5f, 4f, 1.5f, "Dumplings on a shelf, out of reach.")),
            Place("Garden", 1, -1, -1, ("Well", 0f, -4f, 3f, 2f, "An old well. A rope hangs into the dark.")),
        };
    }

    /// <summary>
    /// Place reads the static moveBtns and comment, so it works only after BuildScene has set them,
    /// which is why the places are built last. For Kitchen (0, 2, -1), setMoveBtns would show only
    /// left and center, because it shows a button only for a target of 0 or more.
    /// </summary>
    static GameObject Place(string _name, int _left, int _center, int _right, params (string name, float x, float y, float width, float height, string comment)[] _gimmicks)
    {
        var place = new GameObject(_name).AddComponent<PlaceController>();
        (place.leftMovePlaceNo, place.centerMovePlaceNo, place.rightMovePlaceNo) = (_left, _center, _right);
        place.moveBtnController = moveBtns;
        place.comController = comment;
        // Both arrays come from the same list in the same order, so comments[i] belongs to
        // gimmicks[i].
        place.comments = _gimmicks.Select(g => g.comment).ToArray();
        place.gimmicks = _gimmicks.Select(g =>
        {
            var gimmick = Child(place.gameObject, g.name);
            gimmick.transform.position = new Vector3(g.x, g.y, 0);
            // OverlapPoint counts a point as a hit when it lies within half the size of the
            // position. The Drum at (4.9, -2) with size 1 by 2 covers x from 4.4 to 5.4 and y from
            // -3 to -1.
            gimmick.AddComponent<BoxCollider2D>().size = new Vector2(g.width, g.height);
            return gimmick;
        }).ToArray();
        return place.gameObject;
    }

    static GameObject Child(GameObject _parent, string _name)
    {
        var child = new GameObject(_name);
        child.transform.parent = _parent.transform;
        return child;
    }

    // One input line: "x y" taps there (press, then release a frame later), "x1 y1 x2 y2" presses at
    // the first point and releases at the second, "left", "center", "right" and "close" click that
    // button while it is shown.
    public static void Play(string _line)
    {
        // A word that does not parse becomes NaN, so "3 abc" gives [3, NaN] and the check below
        // rejects the whole line. The invariant culture reads "4.9" the same in any locale.
        float[] at = _line.Split(' ', StringSplitOptions.RemoveEmptyEntries)
            .Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : float.NaN).ToArray();
        if (_line == "left") { Click(moveBtns.leftBtn, gamescene.LeftBtnTapped); }
        else if (_line == "center") { Click(moveBtns.centerBtn, gamescene.CenterBtnTapped); }
        else if (_line == "right") { Click(moveBtns.rightBtn, gamescene.RightBtnTapped); }
        else if (_line == "close") { Click(closeBtn, tutDlg.closeTutDlg); }
        else if ((at.Length == 2 || at.Length == 4) && !at.Any(float.IsNaN))
        {
            // Press and release get a frame each, because each lasts only the next frame. With two
            // numbers, at[Length-2] and at[Length-1] are the pressed point again. "1 2 3 4"
            // presses at (1, 2) and releases at (3, 4).
            Input.Press(at[0], at[1]);
            PlayerLoop.Frame();
            Input.Release(at[at.Length - 2], at[at.Length - 1]);
            PlayerLoop.Frame();
        }
        else { Console.WriteLine("input: x y | x1 y1 x2 y2 | left | center | right | close"); }
    }

    static void Click(GameObject _button, Action _onClick)
    {
        // For a hidden button the handler is skipped, but a frame still runs.
        if (_button.activeInHierarchy) { _onClick(); }
        PlayerLoop.Frame();
    }

    // What the screen shows: the place, the move buttons, the open comment and the tutorial.
    public static string Show()
    {
        // Every active place is listed, joined by commas.
        string shown = "place: " + string.Join(",", gamescene.places.Where(p => p.activeSelf).Select(p => p.name));
        // activeInHierarchy also leaves out a button whose parent is hidden.
        shown += " | buttons:" + string.Concat(new[] { moveBtns.leftBtn, moveBtns.centerBtn, moveBtns.rightBtn }.Where(b => b.activeInHierarchy).Select(b => " " + b.name));
        // The comment text is added only while CommentArea is active.
        if (comment.gameObject.activeSelf) { shown += " | comment: " + comment.comText.text; }
        return shown + " | tutorial: " + (tutDlg.gameObject.activeSelf ? "open" : "closed");
    }
}
