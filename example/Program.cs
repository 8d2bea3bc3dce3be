// The start: builds one scene in code, wired as the editor would, then plays the engine's part
// with the stand-in's player loop: frames, contacts, clicks, an animation event and gizmo draws.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// Each call makes a new GameObject, which the stub registers with PlayerLoop and gives a Transform
// as its first component, then adds T. A behaviour's Awake has already run when this returns, so
// Game.Instance is set as soon as the Game object is added.
T Add<T>(string name, Transform parent = null) where T : Component, new()
{
    GameObject gameObject = new GameObject(name);
    // Setting parent appends the object to the parent's child list in call order, and GetChild and
    // foreach over a Transform read that order below.
    gameObject.transform.parent = parent;
    return gameObject.AddComponent<T>();
}
// Steps whole 0.1-second frames, with the count being seconds / 0.1 rounded: Seconds(4.9f) runs 49
// frames and Seconds(0.5f) runs 5. Each frame advances Time.time, runs Update and any due Invoke
// calls, and steps every coroutine once.
void Seconds(float seconds)
{
    for (int i = 0; i < Math.Round(seconds / 0.1f); i++)
        PlayerLoop.Frame(0.1f);
}
void Say(string line) => Console.WriteLine("> " + line);

// The scene.
Game game = Add<Game>("Game");
game.track = game.gameObject.AddComponent<Track>();
Running running = game.gameObject.AddComponent<Running>();
Character character = Add<Character>("Character");
CharacterController controller = character.gameObject.AddComponent<CharacterController>();
// The controller starts disabled, so the flag printed after the CheckFly contact and after 4.9 and
// 5.1 seconds shows any change the zone scripts make to it.
controller.enabled = false;
// All the zone scripts share this one child of the Character, so a single SendMessage on it
// reaches every one of them.
GameObject sensor = new GameObject("Sensor");
sensor.transform.parent = character.transform;
sensor.AddComponent<AddGravity>();
sensor.AddComponent<CommonGravity>();
sensor.AddComponent<MinGravity>();
sensor.AddComponent<CheckFly>();
sensor.AddComponent<JustToEasy>();
sensor.AddComponent<MoreSpeed>();
sensor.AddComponent<SpeedLock>();
sensor.AddComponent<Zen>();
sensor.AddComponent<Reversal>();
sensor.AddComponent<ReReversal>();
RandomTrain randomTrain = sensor.AddComponent<RandomTrain>();
Dictionary<string, Collider> zones = new Dictionary<string, Collider>();
// There is one Collider per zone. The objects differ only in name and tag, so the tag is all that
// tells the zones apart to a script that is handed the collider.
foreach (string tag in new[] { "HighGravity", "CommonGravity", "LowGravity", "CheckFly", "JustToEasy", "MoreSpeed", "SpeedLock", "Zen", "Reversal", "ReReversal", "RandomTrain" })
{
    zones[tag] = Add<Collider>(tag + "Zone");
    zones[tag].gameObject.tag = tag;
}
Random2 trains = Add<Random2>("Trains");
trains._gameScript = randomTrain;
for (int i = 1; i <= 3; i++)
    Add<Collider>("Train" + i, trains.transform);
CoinPlaceholder placeholder = Add<CoinPlaceholder>("CoinPlaceholder");
placeholder.transform.position = new Vector3(0f, 1f, 50f);

Light sun = Add<Light>("Sun");
LightChange lightChange = sun.gameObject.AddComponent<LightChange>();
// The Material stub ignores SetColor for properties it was not created with, so the skybox must
// list _Tint here for any tint change to show in the printed values.
RenderSettings.skybox = new Material("_Tint");

Button Wire(string name, UnityEngine.Events.UnityAction onClick)
{
    Button button = Add<Button>(name);
    button.onClick.AddListener(onClick);
    return button;
}
CameraFOV cameraFOV = Add<CameraFOV>("CameraFOV");
cameraFOV.game = game.gameObject;
cameraFOV.buttonText = Add<Text>("CameraFOVLabel");
Button fovButton = Wire("CameraFOVButton", cameraFOV.OnButtonClick);
LightButton lightButton = Add<LightButton>("LightButton");
lightButton.directionalLightObject = sun.gameObject;
lightButton.buttonText = Add<Text>("LightLabel");
Button lightButtonClick = Wire("LightButtonClick", lightButton.OnButtonClick);

MusicButton musicButton = Add<MusicButton>("MusicButton");
Button buttonD = Add<Button>("ButtonD");
AudioSource musicSource = Add<AudioSource>("MusicPlayer");
// SetField also reaches private [SerializeField] fields, searching the class and then its bases.
// It throws MissingFieldException when no field has the name, so a renamed field fails right here.
PlayerLoop.SetField(musicButton, "buttonD", buttonD);
PlayerLoop.SetField(musicButton, "musicPlayer", musicSource.gameObject);
for (int i = 1; i <= 4; i++)
    PlayerLoop.SetField(musicButton, "newMusicClip" + i, new AudioClip { name = "music" + i });

TutorialButton tutorialButton = Add<TutorialButton>("TutorialButton");
tutorialButton.buttonText = Add<Text>("TutorialLabel");
tutorialButton.buttonToHide = Add<Button>("TutorialButtonToHide");
Button buttonA = Add<Button>("ButtonA");
Button buttonB = Add<Button>("ButtonB");
PlayerLoop.SetField(tutorialButton, "buttonA", buttonA);
PlayerLoop.SetField(tutorialButton, "buttonB", buttonB);
Button tutorialClick = Wire("TutorialClick", tutorialButton.OnButtonClick);

TrackChunk tutorialChunk = Add<TrackChunk>("TutorialChunk");
for (int i = 0; i < 4; i++)
    tutorialChunk.CheckPoints.Add(new TrackChunk.TrackCheckPoint());
FileButton fileButton = Add<FileButton>("FileButton");
fileButton.tutorialTrackChunk = tutorialChunk;
fileButton.buttonText = Add<Text>("FileLabel");
fileButton.buttonC = Add<Button>("ButtonC");
fileButton.buttonToHide = Add<Button>("FileButtonToHide");
Button fileClick = Wire("FileClick", fileButton.OnButtonClick);
CrewCollectButton crew = Add<CrewCollectButton>("CrewCollectButton");

JackColor jack = Add<JackColor>("Jack");
jack.targetMaterial = new Material("_Color");
jack.transitionDuration = 2f;
// GameObject.Find in this stub matches the exact name and only among active objects, so the name
// must be kept character for character.
MeshRenderer atlas = Add<MeshRenderer>("_UIDrawCall [GenericAtlas]");
Add<ShopUIOff>("ShopUIOff");
StopAnimation stopAnimation = Add<StopAnimation>("Animated");
stopAnimation.animator = stopAnimation.gameObject.AddComponent<Animator>();

CurveParent curve = Add<CurveParent>("Curve");
// The points lie at x = 0, 10 and 20. Position is world space in this stub, so each tangent sits 3
// right of and 3 above its point: (3,3,0), (13,3,0) and (23,3,0).
for (int i = 0; i < 3; i++)
{
    CurvePoint point = Add<CurvePoint>("CurvePoint" + i, curve.transform);
    point.transform.position = new Vector3(10f * i, 0f, 0f);
    Add<CurvePointTangent>("Tangent" + i, point.transform).transform.position = new Vector3(10f * i + 3f, 3f, 0f);
}

// The frames.
PlayerLoop.Frame(0.1f);
// ObservableBool raises OnChange only on an actual change, so this false-to-true set notifies each
// subscriber once.
game.isInGame.Value = true;
Say("run starts: isInGame true, tutorial's buttonToHide active " + tutorialButton.buttonToHide.gameObject.activeSelf + ", save file's " + fileButton.buttonToHide.gameObject.activeSelf);
Say("ShopUIOff: atlas MeshRenderer enabled " + atlas.enabled);

foreach (string tag in new[] { "HighGravity", "CommonGravity", "LowGravity" })
{
    // The zone's collider is passed as the argument to OnTriggerEnter on every MonoBehaviour of
    // the sensor. A matching method that takes no parameter is called without it.
    sensor.SendMessage("OnTriggerEnter", zones[tag]);
    Say(tag + " zone: gravity " + character.gravity);
}
sensor.SendMessage("OnTriggerStay", zones["HighGravity"]);
Say("staying in HighGravity zone: gravity " + character.gravity);
sensor.SendMessage("OnTriggerEnter", zones["CheckFly"]);
Say("CheckFly zone: gravity " + character.gravity + ", z " + character.z + ", CharacterController enabled " + controller.enabled);
Seconds(4.9f);
Say("4.9 s later: CharacterController enabled " + controller.enabled);
Seconds(0.2f);
Say("5.1 s later: CharacterController enabled " + controller.enabled);

foreach (string tag in new[] { "JustToEasy", "MoreSpeed", "SpeedLock", "Zen" })
{
    sensor.SendMessage("OnTriggerEnter", zones[tag]);
    Say(tag + " zone: speed " + game.speed.min + " to " + game.speed.max);
}
foreach (string tag in new[] { "Reversal", "ReReversal" })
{
    sensor.SendMessage("OnTriggerEnter", zones[tag]);
    Say(tag + " zone: reversal " + game.reversal);
}

sensor.SendMessage("OnTriggerEnter", zones["RandomTrain"]);
Say("RandomTrain zone: random " + randomTrain.random);
// One frame after the contact, so the listing below comes after a round of Update calls.
PlayerLoop.Frame(0.1f);
// Names the active Train children in child order. Iterating a Transform walks a copy of its child
// list.
string Shown()
{
    List<string> shown = new List<string>();
    foreach (Transform train in trains.transform)
        if (train.gameObject.activeSelf)
            shown.Add(train.gameObject.name);
    return string.Join(", ", shown);
}
Say("Random2 next frame: shows " + Shown() + ", random " + randomTrain.random);
Seconds(1.1f);
Say("Random2 1.1 s later: shows " + Shown() + ", random " + randomTrain.random);
List<GameObject> toVisit = new List<GameObject>();
trains.PerformSelection(toVisit);
Say("Random2.PerformSelection: list holds " + toVisit[0].name);

TrackObject placeholderTrack = placeholder.GetComponent<TrackObject>();
placeholderTrack.Activate();
Transform coin = placeholder.transform.GetChild(0);
Say("CoinPlaceholder activated: " + coin.gameObject.name + " now under " + coin.parent.gameObject.name + " at " + coin.position);
// Deactivating twice checks that the coin goes back to the pool only once. CoinPool keeps free
// coins on a stack, so had the coin been pushed twice, the second GetCoin would return it again
// and the last value would print False. The two GetCoin calls run left to right as the string is
// built.
placeholderTrack.Deactivate();
placeholderTrack.Deactivate();
Say("CoinPlaceholder deactivated twice: the pool gives that coin back " + (CoinPool.Instance.GetCoin() == coin) + ", and then a new one " + (CoinPool.Instance.GetCoin() != coin));

for (int i = 0; i < 2; i++)
{
    fovButton.onClick.Invoke();
    Say("wide view click: cameraFOV " + running.cameraFOV + ", label " + cameraFOV.buttonText.text);
}

// Time.time is the sum of all the 0.1-second frames so far, printed to one decimal.
Say("light preset " + lightChange.openlight + " after " + Time.time.ToString("F1") + " s: tint " + RenderSettings.skybox.GetColor("_Tint"));
for (int i = 0; i < 5; i++)
{
    // Each click is followed by a frame, so the printed colours come after a round of Update calls
    // with the new preset.
    lightButtonClick.onClick.Invoke();
    PlayerLoop.Frame(0.1f);
    Say("light click: openlight " + lightChange.openlight + ", label " + lightButton.buttonText.text + ", skybox tint " + RenderSettings.skybox.GetColor("_Tint") + ", sun " + sun.color + ", ambient " + RenderSettings.ambientLight);
}

for (int i = 0; i < 4; i++)
{
    buttonD.onClick.Invoke();
    Say("music click: playing " + musicSource.clip.name);
}

for (int i = 0; i < 2; i++)
{
    tutorialClick.onClick.Invoke();
    Say("tutorial click: track.tutorial " + game.track.tutorial + ", tutorialCompleted " + PlayerInfo.Instance.tutorialCompleted + ", label " + tutorialButton.buttonText.text);
}
for (int i = 0; i < 2; i++)
{
    buttonA.onClick.Invoke();
    Say("buttonA click: buttonB active " + buttonB.gameObject.activeSelf);
}

for (int i = 0; i < 2; i++)
{
    fileButton.buttonC.onClick.Invoke();
    Say("buttonC click: tutorial checkpoints " + tutorialChunk.CheckPoints.Count);
}
for (int i = 0; i < 2; i++)
{
    fileClick.onClick.Invoke();
    Say("save file click: label " + fileButton.buttonText.text);
}
// SendMessage calls OnClick by reflection on every MonoBehaviour of the object, private methods
// included.
crew.gameObject.SendMessage("OnClick");
Say("crew collect clicked");

game.isInGame.Value = false;
Say("run ends: tutorial's buttonToHide active " + tutorialButton.buttonToHide.gameObject.activeSelf + ", save file's " + fileButton.buttonToHide.gameObject.activeSelf);

// Six samples half a second apart (5 frames each) span 3 seconds, more than the 2-second
// transitionDuration set above.
for (int i = 0; i < 6; i++)
{
    Say("jack colour at " + Time.time.ToString("F1") + " s: " + jack.targetMaterial.color);
    Seconds(0.5f);
}

stopAnimation.gameObject.SendMessage("OnStopAnimationEvent");
Say("animation event OnStopAnimationEvent: Animator enabled " + stopAnimation.animator.enabled);

curve.gameObject.SendMessage("OnDrawGizmos");
// Gizmos.lines is one static list that gathers every DrawLine since it was last cleared, each with
// the Gizmos.color current at that call. It is cleared below so the tangent's line is read from
// index 0.
var lines = Gizmos.lines;
Say("curve gizmos: " + lines.Count + " lines in " + lines[0].color + ", from " + lines[0].from + " through " + lines[9].to + " to " + lines[lines.Count - 1].to + ", a quarter way " + lines[2].to);
lines.Clear();
// Children keep the order they were parented in, so this is Tangent1 under CurvePoint1: the point
// is at (10,0,0) and the tangent at (13,3,0).
curve.transform.GetChild(1).GetChild(0).gameObject.SendMessage("OnDrawGizmosSelected");
Say("tangent selected: handle line " + lines[0].from + " to " + lines[0].to);

// StartCoroutine runs the first step at once, and each of the five frames of Seconds(0.5f) then
// runs one more step, which outlasts the 0.4 seconds given.
running.StartCoroutine(pTween.To(0.4f, running.cameraFOV, 90f, value => Say("pTween.To: cameraFOV " + value)));
Seconds(0.5f);
Say("pMath: Bell(0.25) " + pMath.Bell(0.25f) + ", Lerp(0, 10, 5, 100, 200) " + pMath.Lerp(0, 10, 5, 100, 200) + ", Square(2.7) " + pMath.Square(2.7f));

Sensors.Accelerometer.raw(out Sensors.AccelData sample);
Say("accelerometer: init " + Sensors.Accelerometer.init() + ", raw " + sample.x + ", " + sample.y + ", " + sample.z);
