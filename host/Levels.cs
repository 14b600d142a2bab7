/*
 * Builds one playable level, with index 9 to 12, on top of the shared helpers Obj, Make, Label and
 * Set. It adds the sounds, then the Player with its walker, camera and plate of fluid balls, then
 * the six touch buttons and the tilt control. Next come coins, obstacles, and either an endless
 * checkpoint or a fixed finish with an easter egg. Last come the bubble generators and the UI.
 * Script fields are wired directly, and through Set by name where a field may be private.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level scenes, 9 to 12: the road runs along +z from the Player at the origin. The camera
/// rides with the Player, so a tap at screen (x, y) hits what lies ahead at that x and y: coins at
/// x 2, y 1, the bubbles at (-2, 3) and (2, 3), the easter egg at (-3, 1). The six touch buttons
/// lie far off at screen pixels (see Buttons).
/// </summary>
public static partial class Scenes
{
    /// <summary>
    /// Masks are one bit per layer, so CoinLayer 8 gives 1 &lt;&lt; 8 = 256 and EggLayer 11 gives
    /// 2048.
    /// </summary>
    public const int CoinLayer = 8, BubbleLayer1 = 9, BubbleLayer2 = 10, EggLayer = 11;
    /// <summary>
    /// The finish at z 70 lies past every obstacle, the last of which sits at z 23, and past the
    /// egg at z 20.
    /// </summary>
    public const float FinishZ = 70f, EggZ = 20f;

    /// <summary> The six touch buttons in CheckGui's order: name, its component, the one that a bubble swaps in, rectangle. </summary>
    public static readonly (string name, Type own, Type swap, Rect rect)[] Buttons =
    {
        ("LeftTilt", typeof(GUIControllerLeft), typeof(GUIControllerRight), new Rect(0, 400, 200, 200)),
        ("RightTilt", typeof(GUIControllerRight), typeof(GUIControllerLeft), new Rect(1000, 400, 200, 200)),
        ("LeftTiltAngleUp", typeof(GUIControllerLeft1), typeof(GUIControllerRight2), new Rect(0, 700, 200, 200)),
        ("LeftTiltAngleDown", typeof(GUIControllerLeft2), typeof(GUIControllerRight1), new Rect(0, 100, 200, 200)),
        ("RightTiltAngleUp", typeof(GUIControllerRight1), typeof(GUIControllerLeft2), new Rect(1000, 700, 200, 200)),
        ("RightTiltAngleDown", typeof(GUIControllerRight2), typeof(GUIControllerLeft1), new Rect(1000, 100, 200, 200)),
    };

    /// <summary>
    /// The position is set after parenting, as a world position. Fluid balls therefore pass zero
    /// here and set their local position afterwards.
    /// </summary>
    static GameObject Box(string name, Vector3 position, Vector3 size, bool trigger, int layer = 0, Transform parent = null)
    {
        var go = Obj(name, parent);
        go.transform.position = position;
        go.layer = layer;
        var box = go.AddComponent<Collider>();
        box.size = size;
        box.isTrigger = trigger;
        return go;
    }

    /// <summary>
    /// The AudioSource goes on before the script, so the script finds it on the same object.
    /// </summary>
    static void Sound(string name, Type script)
    {
        var go = Obj(name);
        go.AddComponent<AudioSource>();
        go.AddComponent(script);
    }

    /// <summary>
    /// Index 9 is the endless map, which gets a checkpoint generator. Indices 10 to 12 get a fixed
    /// finish line and an easter egg. Any other index builds a level with the subway's finish and
    /// egg.
    /// </summary>
    static void Level(int index)
    {
        // Sounds and scenery first: PauseButtonManager pauses what has started playing before it.
        Sound("GameplayMusic", typeof(GameplayMusic1));
        if (index == 9) Sound("Endless1Sound", typeof(Endless1Sound));
        if (index == 10)
        {
            Sound("CitySound", typeof(CitySound));
            foreach (var walker in new[] { typeof(HumanWalk1), typeof(HumanWalk2), typeof(HumanWalk3) })
            {
                var human = Obj(walker.Name);
                human.AddComponent<Animator>();
                human.AddComponent(walker);
            }
        }
        if (index == 11) Sound("JungleSound", typeof(JungleSound));
        if (index == 12)
        {
            foreach (var sound in new[] { typeof(SubwaySound1), typeof(SubwaySound2), typeof(SubwaySound3), typeof(SubwaySound4) })
                Sound(sound.Name, sound);
            var train = Make<TrainStart>("Train");
            train.targetft = Obj("TrainTarget").transform;
            // The train's target waits 50 units down the road from the Player's start.
            train.targetft.position = new Vector3(0, 0, 50);
            train.FullTrain = Obj("FullTrain", train.transform);
        }
        var covers = Make<gCoverChange>("gCoverChange");
        // Gives gCoverChange five children, gCover0 to gCover4.
        for (int i = 0; i < 5; i++) Obj("gCover" + i, covers.transform);
        Make<MeshRenderer>("replacementgCover").gameObject.AddComponent<replacementgCover>();
        Make<MeshRenderer>("waterLow").gameObject.AddComponent<waterLow>();

        // The walker, its target, the camera and the plate.
        var coinParticle = Engine.Prefab(Make<CoinTouchParticle>("CoinParticle").gameObject);
        var player = Obj("Player", null, "Player");
        var body = player.AddComponent<CharacterController>();
        // With center (0, 1, 0) and size (1, 2, 1), the Player's box spans x -0.5 to 0.5 and y 0
        // to 2, standing on the ground at the origin.
        body.center = new Vector3(0, 1, 0);
        body.size = new Vector3(1, 2, 1);
        var target = Make<Waypoitmovement>("Target");
        // The walker's target starts half a unit ahead of the Player.
        target.transform.position = new Vector3(0, 0, 0.5f);
        var walk = player.AddComponent<Mywalking>();
        walk.targetPos = target.transform;
        walk.transform2 = player.transform;
        walk.controller = body;
        var pickUp = player.AddComponent<CoinsPickUp>();
        pickUp.layermask = 1 << CoinLayer;
        pickUp.PickUpParticle = coinParticle;
        var magnet = Make<CoinSphereOverL>("egoSphereCoinMagnet", player.transform);
        magnet.CoinsTouchMask = 1 << CoinLayer;
        magnet.PickUpParticle = coinParticle;
        // The magnet starts inactive.
        magnet.gameObject.SetActive(false);
        // The camera rides as a child of the Player. A tap at (2, 1) casts a ray from (2, 1, 0)
        // along +z, and Raycast returns the coin box at z 4, whose near face is z 3.5, before any
        // farther coin.
        Make<Camera>("Main Camera", player.transform, "MainCamera");

        var plate = Obj("Plate", player.transform, "Plate");
        // Places the plate 1.5 above and 0.5 ahead of the Player.
        plate.transform.localPosition = new Vector3(0, 1.5f, 0.5f);
        var plateBody = plate.AddComponent<Rigidbody>();
        plate.AddComponent<MeshRenderer>();
        plate.AddComponent<CheckPlateColor>();
        Make<MeshRenderer>("PlateMiddle", plate.transform);
        Make<MeshRenderer>("PlateBottom", plate.transform);
        var fluid = Engine.Prefab(Make<MeshRenderer>("Fluid").gameObject);
        // Lays 45 balls in a 9 by 5 grid. i % 9 - 4 runs from -4 to 4 and i / 9 - 2 from -2 to 2,
        // in steps of 0.1. For ball 13, x is (4 - 4) * 0.1 = 0 and z is (1 - 2) * 0.1 = -0.1. Each
        // ball has its own Rigidbody, and all of them share one Fluid prefab.
        for (int i = 0; i < 45; i++)
        {
            var ball = Box("Fluidball", Vector3.zero, new Vector3(0.1f, 0.1f, 0.1f), false, 0, plate.transform);
            ball.tag = "Fluidball";
            ball.transform.localPosition = new Vector3((i % 9 - 4) * 0.1f, 0.1f, (i / 9 - 2) * 0.1f);
            ball.AddComponent<Rigidbody>();
            ball.AddComponent<BallFluidSpawn>().fluidprefab = fluid;
        }
        // A trigger box 1.5 by 1 by 1.5, placed after the plate's local position is set so that it
        // sits on the plate. The small non-trigger balls inside it pair with it in Physics.Step.
        var detector = Box("FluidDetector", plate.transform.position, new Vector3(1.5f, 1f, 1.5f), true, 0, plate.transform)
            .AddComponent<FluidDetecPlayerM>();

        // Controls: the six touch buttons and the tilt control.
        var gui = Make<CheckGui>("GUIController", null, "GUIController");
        gui.LastTruePlate = plateBody;
        // Each button object carries both controllers, each with a torque of 50. The swapped one
        // starts disabled, so only one controller per button acts.
        foreach (var (name, own, swap, rect) in Buttons)
        {
            var button = Make<GUITexture>(name, gui.transform);
            button.pixelInset = rect;
            // Set finds the field by name, private ones included. A name that no field has makes
            // GetField return null, and the call then fails.
            Set(button.gameObject.AddComponent(own), "torque", 50f);
            var swapped = (Behaviour)button.gameObject.AddComponent(swap);
            Set(swapped, "torque", 50f);
            swapped.enabled = false;
        }
        var tilt = Make<CheckAccel>("CheckAccel");
        tilt.LastTruePlate = plateBody;
        var effects = Obj("AccelEffects", tilt.transform, "AccelEffects");
        effects.AddComponent<Controller2Accelerometer>();
        effects.AddComponent<Controller3Gyroscope>();
        // The two controls that reverse the tilt start disabled, while the accelerometer and
        // gyroscope controls start enabled.
        effects.AddComponent<Cntrl2AccelEffectAngles>().enabled = false;
        effects.AddComponent<Cntrl2AccelEffectLeftRight>().enabled = false;

        // Coins, obstacles, the end of the road.
        for (int z = 4; z <= 100; z += 4) Box("Coin", new Vector3(2, 1, z), new Vector3(1, 1, 1), false, CoinLayer);
        var obstacles = new[] { typeof(ObstacleDetectionLow1), typeof(ObstacleDetectionLow2), typeof(ObstacleDetectionMedium1),
            typeof(ObstacleDetectionMedium2), typeof(ObstacleDetectionUltra1), typeof(ObstacleDetectionUltra2) };
        for (int i = 0; i < obstacles.Length; i++)
            Box(obstacles[i].Name, new Vector3(0, 1, 3 + 4 * i), new Vector3(4, 4, 0.5f), true).AddComponent(obstacles[i]);
        if (index == 9)
        {
            // The ground generator gets a single Ground prefab.
            Make<GroundGenerator>("GroundGenerator").groundPrefabs = new[] { Engine.Prefab(Obj("Ground")) };
            var checkPoint = Box("CheckPoint", Vector3.zero, new Vector3(10, 4, 1), true);
            // Lifting the center to y 1 makes the 4-high box span y -1 to 3, covering the Player's
            // y 0 to 2.
            checkPoint.GetComponent<Collider>().center = new Vector3(0, 1, 0);
            checkPoint.AddComponent<CheckPointBroadCaster>();
            Make<CheckPointGenerator>("CheckPointGenerator").CheckPointPrefab = new[] { Engine.Prefab(checkPoint) };
            Label("CheckPointMark").text = "checkpoint";
        }
        else
        {
            // Picks the level's finish script by index: 10 city, 11 forest, any other index
            // subway.
            var finish = index == 10 ? typeof(CityCheckPBroadcaster) : index == 11 ? typeof(ForestCheckPBroadcaster) : typeof(SubwayCheckPBroadcaster);
            Box(finish.Name, new Vector3(0, 1, FinishZ), new Vector3(10, 4, 1), true).AddComponent(finish);
            var egg = index == 10 ? typeof(eeCityTouchBroadcaster) : index == 11 ? typeof(eeForestTouchBroadcaster) : typeof(eeSubwayTouchBroadcaster);
            var item = Box("EasterEggItem", new Vector3(-3, 1, EggZ), new Vector3(1, 1, 1), false, EggLayer);
            // The mask field's name follows the index: 10 gives "layermask3", 11 "layermask4", 12
            // "layermask5". Its value is the egg layer's bit, 2048.
            Set(item.AddComponent(egg), "layermask" + (index - 7), (LayerMask)(1 << EggLayer));
        }

        // Bubbles: CheckBubbles rides with the Player; its children 3 and 4 spawn them.
        var bubbles = Make<CheckBubbles>("CheckBubbles", player.transform);
        // Bubbles0 to Bubbles2 are added first, so the two generators become CheckBubbles' fourth
        // and fifth children.
        for (int i = 0; i < 3; i++) Obj("Bubbles" + i, bubbles.transform);
        var effectPrefabs = new[] { typeof(BubblePositiveEffectDoubleCoin), typeof(BubblePositiveEffectDoubleMeter),
            typeof(BubblePositiveEffectFreezFluid), typeof(BubblePositiveEffectMagnet), typeof(BubbleNegativeEffectEmpty),
            typeof(BubbleNegativeEffectAnglesMessUp), typeof(BubbleNegativeEffectLeftRightMessUp), typeof(BubbleNegativeEffectStunt) }
            .Select(t => { var go = Obj(t.Name); go.AddComponent(t); return Engine.Prefab(go); }).ToArray();
        var bubbleParticle = Engine.Prefab(Make<BubbleTouchParticle>("BubbleParticle").gameObject);
        foreach (var (x, layer) in new[] { (-2f, BubbleLayer1), (2f, BubbleLayer2) })
        {
            var generator = Make<BubblesGenerator>("BubblesGenerator" + layer, bubbles.transform);
            generator.transform.localPosition = new Vector3(x, 3, 4);
            // Each generator's bubble prefab is a plain 1 by 1 by 1 box on that generator's layer.
            // Its layermask2 is that layer's bit alone: 512 for layer 9, 1024 for layer 10.
            generator.bubbleprefab = Engine.Prefab(Box("Bubble", Vector3.zero, new Vector3(1, 1, 1), false, layer));
            generator.layermask2 = 1 << layer;
            generator.BPickUpParticle = bubbleParticle;
            generator.target = plate.transform;
            generator.gameObject.AddComponent<BubbleReceiver>().BubblesEffectsPrefabs = effectPrefabs;
        }

        // The level's UI: labels, HUD, pause, end and confirm menus, countdown, the egg message.
        var labels = Make<forMapsOne>("forMapsOne");
        var hud = Make<UpdateUI>("UpdateUI");
        var pause = Make<PauseButtonManager>("PauseButtonManager");
        // The fluid detector reaches the pause manager through this field.
        detector.PBManager = pause;
        // Each in-game counter label goes to two places: to UpdateUI's field of the paired name,
        // and to the pause manager's field named like the label, as its GameObject. For example,
        // "coinsTextInGame" fills hud.coinsText and pause.coinsTextInGame.
        foreach (var (name, hudField) in new[] { ("coinsTextInGame", "coinsText"), ("metersTextInGame", "metersText"), ("letersTextInGame", "letersText") })
        {
            var text = Label(name);
            Set(hud, hudField, text);
            Set(pause, name, text.gameObject);
        }
        Set(hud, "letersJustTitle", Label("letersJustTitle"));
        var checkPoints = Label("CheckPText");
        Set(hud, "CheckPText", checkPoints);
        pause.CheckPmark2 = checkPoints.gameObject;
        // The pause button exists only as a named, empty object.
        Obj("PauseButton");

        // The pause menu's labels are children of one group object, so hiding the group hides them
        // all.
        var pauseMenu = Obj("PauseMenu").transform;
        labels.resume = Label("resume", pauseMenu);
        labels.locationsPause = Label("locationsPause", pauseMenu);
        labels.shop = Label("shop", pauseMenu);
        labels.startagainPause = Label("startagainPause", pauseMenu);
        labels.soundd = Label("soundd", pauseMenu);
        labels.audioo = Label("audioo", pauseMenu);
        pause.imageEasterEPause = Make<Image>("imageEasterEPause", pauseMenu);
        pause.EasterEggPause = Make<Image>("EasterEggPause", pauseMenu);

        var endMenu = Obj("EndGameMenu").transform;
        labels.locationsEndM = Label("locationsEndM", endMenu);
        labels.startagainEndM = Label("startagainEndM", endMenu);
        labels.metreswalked = Label("metreswalked", endMenu);
        labels.literscollected = Label("literscollected", endMenu);
        // The end menu's totals go only to UpdateUI, into fields of the same names.
        foreach (var name in new[] { "coinsTextAfter", "metersTextAfter", "letersTextAfter" }) Set(hud, name, Label(name, endMenu));
        pause.imageEasterEEndG = Make<Image>("imageEasterEEndG", endMenu);
        pause.EasterEggEnd = Make<Image>("EasterEggEnd", endMenu);

        var stars = Obj("StarsStoryPanel");
        pause.StarsStoryPanel = stars;
        pause.Star1 = Make<Image>("Star1", stars.transform);
        pause.Star2 = Make<Image>("Star2", stars.transform);
        pause.Star3 = Make<Image>("Star3", stars.transform);

        var sure = Obj("YouSureQ").transform;
        labels.usureQ = Label("usureQ", sure);
        labels.usureQno = Label("usureQno", sure);
        // The confirm dialog has two yes objects, each holding its own label.
        pause.yesForSA = Obj("yesForSA", sure);
        labels.usureQyes = Label("usureQyes", pause.yesForSA.transform);
        pause.yesForMM = Obj("yesForMM", sure);
        labels.usureQyesmm = Label("usureQyesmm", pause.yesForMM.transform);

        // The countdown's three stages are separate objects, each with one label.
        pause.CountReady = Obj("CountReady");
        labels.ready = Label("ready", pause.CountReady.transform);
        pause.CountSet = Obj("CountSet");
        labels.sett = Label("sett", pause.CountSet.transform);
        pause.CountWalk = Obj("CountWalk");
        labels.hold = Label("hold", pause.CountWalk.transform);

        // The easter-egg message is tagged eeMessage and reaches the pause manager as its
        // GameObject.
        var message = Make<Image>("eeMessage", null, "eeMessage");
        labels.eediscovered = Label("eediscovered", message.transform);
        pause.EasterMessage = message.gameObject;
    }
}
