// Stand-in for the 2D Toolkit (tk2d) plug-in: sprites, sprite animators, buttons and the tk2d
// camera only hold state, nothing is drawn. A tk2dButton's click is wired to a handler by the
// scene, so the host calls that handler itself. Written from what the scripts in src/ call.
using UnityEngine;

public class tk2dSprite : Component
{
    public Color color = Color.white;
    /// <summary>The sprite last set by SetSprite (null: the one the scene gave it).</summary>
    public string spriteName;

    public void SetSprite(string name) { spriteName = name; }
}

public class tk2dSpriteAnimator : Component
{
    /// <summary>The clip Play() starts, as the scene would set it.</summary>
    public string defaultClip = "default";
    /// <summary>The clip playing (null when stopped).</summary>
    public string playing;

    public void Play() { playing = defaultClip; }
    public void Stop() { playing = null; }
}

public class tk2dButton : MonoBehaviour { }

public class tk2dCameraResolutionOverride
{
    public enum AutoScaleMode { None, StretchToFit }

    public AutoScaleMode autoScaleMode = AutoScaleMode.None;
}

public class tk2dCamera : Behaviour
{
    readonly tk2dCameraResolutionOverride resolutionOverride = new tk2dCameraResolutionOverride();

    public tk2dCameraResolutionOverride CurrentResolutionOverride { get { return resolutionOverride; } }
}
